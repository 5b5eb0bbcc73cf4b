// Stand-in for the Unity engine: objects, components and transforms, as far as src/ and the example use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class HeaderAttribute : Attribute
{
    public HeaderAttribute (string header)
    {
    }
}

public class Object
{
    internal static List<GameObject> live = new ();
    internal static List<(GameObject go, float due)> doomed = new ();

    public virtual string name { get; set; }

    static GameObject Owner (Object obj) => obj as GameObject ?? ((Component) obj).gameObject;

    /// <summary>
    /// Without a delay the object goes at once here, where Unity waits for the frame's end; a
    /// component passed in removes its whole GameObject.
    /// </summary>
    public static void Destroy (Object obj, float t = 0)
    {
        if (t > 0)
            doomed.Add ((Owner (obj), Time.time + t));
        else
            Owner (obj).Remove ();
    }

    /// <summary>
    /// The rotation is ignored here; Unity applies it to the copy.
    /// </summary>
    public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
    {
        int first = live.Count;
        GameObject copy = original.Copy (null);
        copy.name += "(Clone)";
        copy.activeSelf = true;
        copy.transform.position = position;
        foreach (GameObject g in live.Skip (first).ToList ())
            g.SendMessage ("Awake");
        return copy;
    }

    public static void DontDestroyOnLoad (Object target) => Owner (target).kept = true;

    public static T FindObjectOfType<T> () where T : Object => FindObjectsOfType<T> ().FirstOrDefault ();

    public static T[] FindObjectsOfType<T> () where T : Object
        => live.Where (g => g.activeInHierarchy).SelectMany (g => g.components.Prepend<Object> (g)).OfType<T> ().ToArray ();

    // Calls a message by name, public or not, as the engine does; an object without it ignores it.
    internal static void Send (Object target, string method, object value = null)
    {
        MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        m?.Invoke (target, m.GetParameters ().Select (p => Convert.ChangeType (value, p.ParameterType)).ToArray ());
    }

    internal Object Clone () => (Object) MemberwiseClone ();
}

public class GameObject : Object
{
    internal List<Component> components = new ();
    internal bool kept;
    public string tag = "Untagged";
    public bool activeSelf { get; internal set; } = true;
    public Transform transform { get; private set; }

    public GameObject (string name, params Type[] components)
    {
        this.name = name;
        live.Add (this);
        foreach (Type type in components.Contains (typeof (RectTransform)) ? components : components.Prepend (typeof (Transform)))
        {
            Component c = (Component) Activator.CreateInstance (type);
            c.gameObject = this;
            this.components.Add (c);
            transform = c as Transform ?? transform;
            if (activeInHierarchy)
                Send (c, "Awake");
        }
    }

    public bool activeInHierarchy => activeSelf && (transform?.parent?.gameObject.activeInHierarchy ?? true);

    public void SetActive (bool value) => activeSelf = value;

    public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

    public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

    public static GameObject Find (string name) => live.FirstOrDefault (g => g.name == name && g.activeInHierarchy);

    /// <summary>
    /// A message no component has passes silently here, while Unity's SendMessage by default logs
    /// an error for it.
    /// </summary>
    public void SendMessage (string methodName, object value = null)
    {
        foreach (Component c in components.ToList ())
            Send (c, methodName, value);
    }

    internal GameObject Copy (Transform parent)
    {
        GameObject copy = new GameObject (name) { tag = tag, activeSelf = activeSelf };
        // Clones keep references to the original's objects, where Unity's Instantiate points
        // references within the copied hierarchy at the copies.
        copy.components = components.Select (c => (Component) c.Clone ()).ToList ();
        copy.components.ForEach (c => c.gameObject = copy);
        copy.transform = copy.GetComponent<Transform> ();
        copy.transform.Reset (parent);
        foreach (Transform child in transform)
            child.gameObject.Copy (copy.transform);
        return copy;
    }

    internal void Remove ()
    {
        live.Remove (this);
        transform.parent = null;
        foreach (Transform child in transform)
            child.gameObject.Remove ();
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public override string name => gameObject.name;

    public T GetComponent<T> () => gameObject.GetComponent<T> ();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    public static void print (object message) => Console.WriteLine (message);

    public void InvokeRepeating (string methodName, float time, float repeatRate)
        => Time.repeats.Add ((this, methodName, Time.time + time, repeatRate));
}

public class Transform : Component, IEnumerable
{
    public Vector3 position;
    public Vector3 eulerAngles;
    List<Transform> children = new ();
    Transform up;

    public Transform parent
    {
        get => up;
        set
        {
            up?.children.Remove (this);
            (up = value)?.children.Add (this);
        }
    }

    internal void Reset (Transform parent)
    {
        children = new ();
        up = null;
        this.parent = parent;
    }

    /// <summary>
    /// Moves along the world axes, where Unity's Translate by default moves along the object's own
    /// rotated axes.
    /// </summary>
    public void Translate (Vector3 translation) => position += translation;

    public void Rotate (Vector3 eulers) => eulerAngles += eulers;

    public void SetAsLastSibling () => parent = up;

    public IEnumerator GetEnumerator () => children.ToList ().GetEnumerator ();
}

public class RectTransform : Transform
{
    public Vector2 anchoredPosition
    {
        get => new Vector2 (position.x, position.y);
        set => position = new Vector3 (value.x, value.y, position.z);
    }
}
