// Stand-in for the Unity engine: the frame, input, screen, values, bodies, camera and sound (printed as lines).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Time
{
    public static float timeScale = 1, deltaTime, time, fixedDeltaTime = 0.02f;
    internal static List<(MonoBehaviour by, string method, float next, float rate)> repeats = new ();
    static HashSet<MonoBehaviour> started = new ();

    // The host's call for one frame: Start and Update, then due invokes and destroys; then the button is up.
    public static void Frame (float length)
    {
        deltaTime = length * timeScale;
        time += deltaTime;
        MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour> ().Where (b => b.enabled).ToArray ();
        foreach (MonoBehaviour b in scripts.Where (started.Add))
            Object.Send (b, "Start");
        foreach (MonoBehaviour b in scripts)
            Object.Send (b, "Update");
        for (int i = 0; i < repeats.Count; i++)
            for (var r = repeats[i]; Object.live.Contains (r.by.gameObject) && r.next <= time; r.next += r.rate, repeats[i] = r)
                Object.Send (r.by, r.method);
        foreach (var d in Object.doomed.Where (d => d.due <= time).ToList ())
            d.go.Remove ();
        Object.doomed.RemoveAll (d => d.due <= time);
        Input.pressed = false;
    }
}

public class Input
{
    public static Vector3 mousePosition;
    public static bool pressed;

    /// <summary>
    /// Only button 0 is ever down here; Unity also reports buttons 1 and 2.
    /// </summary>
    public static bool GetMouseButtonDown (int button) => button == 0 && pressed;
}

public class Random
{
    static System.Random random = new ();

    /// <summary>
    /// NextDouble stays below 1, so the maximum is never returned here, though Unity's float Range
    /// can return it.
    /// </summary>
    public static float Range (float minInclusive, float maxInclusive) => minInclusive + (float) random.NextDouble () * (maxInclusive - minInclusive);

    public static int Range (int minInclusive, int maxExclusive) => random.Next (minInclusive, maxExclusive);
}

public class Screen
{
    public static int width = 1080, height = 1920;

    public static void SetResolution (int width, int height, bool fullscreen)
    {
        (Screen.width, Screen.height) = (width, height);
        Console.WriteLine ($"Screen {width} x {height}, full screen {fullscreen}");
    }
}

public class Application
{
    public static bool isPlaying = true;

    public static void Quit ()
    {
        Console.WriteLine ("quit");
        isPlaying = false;
    }
}

public struct Vector2 (float x, float y)
{
    public float x = x, y = y;
    public static Vector2 zero => new (0, 0);
    public static Vector2 up => new (0, 1);
    public static Vector2 operator + (Vector2 a, Vector2 b) => new (a.x + b.x, a.y + b.y);
    public static Vector2 operator * (Vector2 a, float d) => new (a.x * d, a.y * d);
    public override string ToString () => $"({x:F1}, {y:F1})";
}

public struct Vector3 (float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator - (Vector3 a, Vector3 b) => new (a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
}

public struct Quaternion
{
    /// <summary>
    /// A default value here, not Unity's identity rotation (0, 0, 0, 1).
    /// </summary>
    public static Quaternion identity;
}

public class Rigidbody2D : Component
{
    /// <summary>
    /// Nothing here moves a body by its velocity, where Unity's physics would.
    /// </summary>
    public Vector2 velocity;

    // Unity's default force mode on a mass of 1, over one fixed step.
    public void AddForce (Vector2 force) => velocity += force * Time.fixedDeltaTime;
}

public class Collider2D : Behaviour
{
}

public class Collision2D (GameObject other)
{
    public GameObject gameObject => other;
}

public class Camera : Behaviour
{
    public float orthographicSize = 5;

    /// <summary>
    /// The first Camera found, whatever its tag; Unity's gives the first enabled camera tagged
    /// MainCamera.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera> ();

    // The screen's centre at the camera; Screen.height pixels span 2 x orthographicSize.
    public Vector3 ScreenToWorldPoint (Vector3 position)
    {
        float unit = 2 * orthographicSize / Screen.height;
        Vector3 at = transform.position;
        return new (at.x + (position.x - Screen.width / 2f) * unit, at.y + (position.y - Screen.height / 2f) * unit, at.z + position.z);
    }
}

public class AudioClip : Object
{
    public AudioClip (string name) => this.name = name;
}

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public float volume = 1;

    public void Play ()
    {
        if (enabled)
            Console.WriteLine ($"{name} plays {clip.name} at volume {volume}");
    }

    public void PlayOneShot (AudioClip clip)
    {
        if (enabled)
            Console.WriteLine ($"{name} plays {clip.name} once");
    }
}
