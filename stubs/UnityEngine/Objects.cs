// Stand-in for the Unity engine: game objects, components, transforms and the frame loop. No rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public string name;
    public static T FindObjectOfType<T>() => SceneManager.Active<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;
    public static void print(object message) => Console.WriteLine(message);
}

/// <summary>
/// Belongs to the scene that is current when it is made, after the objects made before it.
/// </summary>
public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }
    internal readonly List<Component> components = new List<Component>();

    /// <summary>RectTransform among the types makes it a UI object.</summary>
    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        transform = (Transform)Add(types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
        foreach (var t in types.Where(t => t != typeof(RectTransform)))
            Add((Component)Activator.CreateInstance(t));
        SceneManager.objects.Add(this);
    }

    Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    internal IEnumerable<T> GetComponents<T>() => components.OfType<T>();
    public void SetActive(bool value) => activeSelf = value;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
    public static GameObject FindWithTag(string tag) => SceneManager.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
    /// <summary>Host only: any object of the current scene by name, active or not.</summary>
    public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.name == name);
}

/// <summary>
/// Rotations are Euler angles; a child's world rotation is its parent's plus its own, and scale
/// is left out of positions.
/// </summary>
public class Transform : Component
{
    public Vector3 localPosition;
    public Quaternion localRotation;
    public Vector3 localScale = new Vector3(1, 1, 1);
    public Transform parent { get; private set; }
    readonly List<Transform> children = new List<Transform>();

    /// <summary>Keeps the local values.</summary>
    public void SetParent(Transform p)
    {
        parent?.children.Remove(this);
        parent = p;
        p?.children.Add(this);
    }

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        set => localPosition = parent == null ? value : parent.rotation.Unturn(value - parent.position);
    }

    public Quaternion rotation
    {
        get => parent == null ? localRotation : Quaternion.Euler(parent.rotation.euler + localRotation.euler);
        set => localRotation = parent == null ? value : Quaternion.Euler(value.euler - parent.rotation.euler);
    }

    public Vector3 localEulerAngles
    {
        get => localRotation.eulerAngles;
        set => localRotation = Quaternion.Euler(value);
    }

    public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
    public void Translate(Vector3 v) => position += rotation * v;
    public void Rotate(float x, float y, float z) => localRotation = Quaternion.Euler(localRotation.euler + new Vector3(x, y, z));
}

public class RectTransform : Transform
{
    public Vector2 sizeDelta;

    /// <summary>Bottom-left, top-left, top-right, bottom-right of the rect centred on the position.</summary>
    public void GetWorldCorners(Vector3[] corners)
    {
        float w = sizeDelta.x / 2, h = sizeDelta.y / 2;
        var local = new[] { new Vector3(-w, -h, 0), new Vector3(-w, h, 0), new Vector3(w, h, 0), new Vector3(w, -h, 0) };
        for (int i = 0; i < 4; i++)
            corners[i] = position + rotation * local[i];
    }
}

/// <summary>
/// Host only: one frame of the current scene. Start for new behaviours, then FixedUpdate, then
/// Update, in creation order; then a pending scene load; then the one-frame input is cleared.
/// </summary>
public static class PlayerLoop
{
    public static void Frame()
    {
        var live = SceneManager.Active<MonoBehaviour>();
        foreach (var b in live.Where(b => !b.started))
        {
            b.started = true;
            Call(b, "Start");
        }
        EventSystems.EventSystem.Dispatch();
        foreach (var b in live)
            Call(b, "FixedUpdate");
        foreach (var b in live)
            Call(b, "Update");
        SceneManager.EndFrame();
        Input.EndFrame();
    }

    static void Call(MonoBehaviour b, string method)
    {
        if (b.enabled && b.gameObject.activeInHierarchy)
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
