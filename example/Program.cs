// The host's part of the engine: loads a scene, runs frames and turns input lines into a player's events.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each frame the host runs lasts 0.1 s of game time before timeScale, so "wait 2.5" runs
    /// round(2.5 / 0.1) = 25 frames and "wait 0.04" runs none.
    /// </summary>
    const float frame = 0.1f;
    /// <summary>
    /// The object the last "press" found, or null; "move" drags it and "release" sends it the up
    /// messages and clears it.
    /// </summary>
    static GameObject pressed;

    public static void Main (string[] args)
    {
        // Invariant culture makes float.Parse read "2.5" and "-12.5" with a dot and makes vectors
        // print with dots, as the tests expect.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        SceneManager.buildList = ["menu", "main", "needle", "sounds", "drag"];
        // A scene is built by the public static method of Scenes whose name matches exactly; a
        // name with no such method builds an empty scene.
        SceneManager.builder = scene => typeof (Scenes).GetMethod (scene)?.Invoke (null, null);
        SceneManager.LoadScene (args.FirstOrDefault () ?? "menu");
        // A zero-length frame gives the new scene's scripts their Start and first Update before
        // any input, so the load's status line shows their work.
        Time.Frame (0);
        Status ();
        // Input ends at end of stream or once Application.Quit clears isPlaying; a status line
        // follows every input, and the tests split the output on it.
        for (string line; Application.isPlaying && (line = Console.ReadLine ()) != null; Status ())
            Do (line, line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
    }

    static void Do (string line, string[] w)
    {
        switch (w.FirstOrDefault ())
        {
            case "tap":
                if (w.Length > 1)
                    Cursor (w[1], w[2]);
                // Frame clears the button at its end, so GetMouseButtonDown sees the tap for this
                // one frame only.
                Input.pressed = true;
                Time.Frame (frame);
                break;
            case "wait":
                for (int i = (int) Math.Round (float.Parse (w[1]) / frame); i > 0; i--)
                    Time.Frame (frame);
                break;
            case "hit" or "enter":
                Time.Frame (frame);
                // The last Rigidbody2D listed belongs to the newest object with one, such as the
                // latest needle clone rather than the target.
                GameObject body = GameObject.FindObjectsOfType<Rigidbody2D> ().LastOrDefault ()?.gameObject;
                // The other side is the first active object with the tag, never the body itself;
                // inactive prefabs are not listed, so a tag only a prefab has gives "nothing
                // tagged".
                GameObject other = GameObject.FindObjectsOfType<GameObject> ().FirstOrDefault (g => g.tag == w[1] && g != body);
                if (body == null || other == null)
                    Console.WriteLine ("nothing tagged " + w[1]);
                else if (w[0] == "hit")
                    body.SendMessage ("OnCollisionEnter2D", new Collision2D (other));
                else
                    body.SendMessage ("OnTriggerEnter2D", other.GetComponent<Collider2D> ());
                break;
            case "call":
                // Any fourth word goes as a string; Send converts it to the method's parameter
                // type, so "-12.5" reaches a float parameter.
                Named (w[1])?.SendMessage (w[2], w.ElementAtOrDefault (3));
                Time.Frame (frame);
                break;
            case "hover":
                Named (w[1])?.SendMessage ("OnMouseEnter");
                break;
            case "press":
                Cursor (w[2], w[3]);
                pressed = Named (w[1]);
                pressed?.SendMessage ("OnMouseDown");
                foreach (IPointerDownHandler h in pressed?.GetComponents<IPointerDownHandler> () ?? [])
                    h.OnPointerDown (new PointerEventData ());
                break;
            case "move":
                Vector3 from = Input.mousePosition;
                Cursor (w[1], w[2]);
                foreach (IDragHandler h in pressed?.GetComponents<IDragHandler> () ?? [])
                    h.OnDrag (new PointerEventData { delta = new Vector2 (Input.mousePosition.x - from.x, Input.mousePosition.y - from.y) });
                Time.Frame (frame);
                break;
            case "release":
                pressed?.SendMessage ("OnMouseUp");
                foreach (IPointerUpHandler h in pressed?.GetComponents<IPointerUpHandler> () ?? [])
                    h.OnPointerUp (new PointerEventData ());
                pressed = null;
                break;
            case "list":
                foreach (GameObject g in GameObject.FindObjectsOfType<GameObject> ().Where (g => g.transform.parent == null))
                    List (g.transform, "");
                break;
            default:
                Console.WriteLine ("unknown input: " + line);
                break;
        }
    }

    static void Cursor (string x, string y) => Input.mousePosition = new Vector3 (float.Parse (x), float.Parse (y), 0);

    static GameObject Named (string name)
    {
        GameObject g = GameObject.Find (name);
        if (g == null)
            Console.WriteLine ("nothing named " + name);
        return g;
    }

    static void List (Transform t, string indent)
    {
        Rigidbody2D body = t.GetComponent<Rigidbody2D> ();
        Console.WriteLine ($"{indent}{t.name} at {t.position} turned {t.eulerAngles.z:F1}" + (body != null ? " moving " + body.velocity : ""));
        foreach (Transform child in t)
            if (child.gameObject.activeSelf)
                List (child, indent + "  ");
    }

    static void Status ()
    {
        var parts = GameObject.FindObjectsOfType<Text> ().Select (t => t.name + " " + t.text).ToList ();
        if (GameObject.Find ("Ending") != null)
            parts.Add ("ending shown");
        if (Time.timeScale == 0)
            parts.Add ("paused");
        // TrimEnd drops the trailing space when there are no parts, so a scene with no Text prints
        // just "[menu]".
        Console.WriteLine ($"[{SceneManager.GetActiveScene ().name}] {string.Join (" | ", parts)}".TrimEnd ());
    }
}
