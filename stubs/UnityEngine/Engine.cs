// Stand-in for the Unity engine: input, cameras, ray casts against boxes, and the engine's services.
// Nothing is drawn: a screenshot is a blank image.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public enum KeyCode { W, A, S, D, LeftShift, LeftArrow, RightArrow, F12, Mouse0, Mouse1 }

/// <summary>
/// A press is "down" for one frame and held until released; axes are values the host sets.
/// Mouse buttons are the keys Mouse0 and Mouse1.
/// </summary>
public static class Input
{
    static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
    static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
    public static Vector3 mousePosition;

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
    public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
    public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;

    // Host only.
    public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
    public static void Release(KeyCode key) => held.Remove(key);
    public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    public static void Reset() { held.Clear(); down.Clear(); axes.Clear(); mousePosition = default; }
    internal static void EndFrame() => down.Clear();
}

public class Camera : Behaviour
{
    public float fieldOfView = 60, orthographicSize = 5;
    public bool orthographic;
    public int pixelWidth = 1920, pixelHeight = 1080;

    public static Camera main => allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera");
    public static Camera[] allCameras => SceneManager.Active<Camera>().Where(c => c.enabled).ToArray();

    /// <summary>The direction has depth 1 along the camera's forward axis.</summary>
    public Ray ScreenPointToRay(Vector3 p)
    {
        float w = pixelWidth, h = pixelHeight, t = (float)Math.Tan(fieldOfView * Math.PI / 360);
        return new Ray(transform.position, transform.rotation * new Vector3((2 * p.x / w - 1) * t * w / h, (2 * p.y / h - 1) * t, 1));
    }

    public Vector3 ScreenToWorldPoint(Vector3 p)
    {
        if (!orthographic)
        {
            var ray = ScreenPointToRay(p);
            return ray.origin + ray.direction * p.z;
        }
        float w = pixelWidth, h = pixelHeight, s = orthographicSize;
        return transform.position + transform.rotation * new Vector3((2 * p.x / w - 1) * s * w / h, (2 * p.y / h - 1) * s, p.z);
    }
}

public struct Ray
{
    public Vector3 origin, direction;
    public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
}

public struct RaycastHit
{
    public Collider collider;
}

/// <summary>An axis-aligned box centred on its object, sized by its localScale.</summary>
public class Collider : Component { }

public static class Physics
{
    /// <summary>The nearest collider of an active object that the ray meets.</summary>
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        hit = default;
        float best = float.MaxValue;
        foreach (var c in SceneManager.Active<Collider>())
        {
            float t = Distance(ray, c.transform.position, c.transform.localScale);
            if (t < best)
            {
                best = t;
                hit.collider = c;
            }
        }
        return hit.collider != null;
    }

    static float Distance(Ray ray, Vector3 centre, Vector3 size)
    {
        float near = 0, far = float.MaxValue;
        for (int i = 0; i < 3; i++)
        {
            float o = ray.origin[i] - centre[i], d = ray.direction[i], h = size[i] / 2;
            if (d == 0)
            {
                if (Math.Abs(o) > h)
                    return float.MaxValue;
                continue;
            }
            float t1 = (-h - o) / d, t2 = (h - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
        }
        return near <= far ? near : float.MaxValue;
    }
}

public class Renderer : Component
{
    public Material sharedMaterial;
}

public class Material : Object { }

public class Sprite : Object { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    /// <summary>Set by the host: the folder that stands for Assets.</summary>
    public static string dataPath = Directory.GetCurrentDirectory();
    /// <summary>Host only: set by Quit, which the host obeys.</summary>
    public static bool quitRequested { get; private set; }
    public static void Quit() => quitRequested = true;
}

public static class ScreenCapture
{
    static readonly byte[] blank = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");
    public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, blank);
}

/// <summary>Kept in memory for the run.</summary>
public static class PlayerPrefs
{
    static readonly Dictionary<string, string> values = new Dictionary<string, string>();
    public static void SetString(string key, string value) => values[key] = value;
    public static string GetString(string key) => values.TryGetValue(key, out var v) ? v : "";
    public static bool HasKey(string key) => values.ContainsKey(key);
    public static void DeleteKey(string key) => values.Remove(key);
}

public static class Resources
{
    /// <summary>A Sprite named after &lt;dataPath&gt;/Resources/&lt;path&gt;.png when that file exists, else null.</summary>
    public static Object Load(string path, Type systemTypeInstance)
    {
        bool found = systemTypeInstance == typeof(Sprite) && File.Exists(Path.Combine(Application.dataPath, "Resources", path + ".png"));
        return found ? new Sprite { name = Path.GetFileName(path) } : null;
    }
}

public static class Time
{
    public static float deltaTime => 0.02f;
}

public static class Cursor
{
    public static bool visible = true;
}
