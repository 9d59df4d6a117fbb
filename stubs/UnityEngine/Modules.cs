// Stand-in for the Unity engine: scenes, UI, events and the event system's pointer click.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>
    /// The host registers a name and a builder for each build index; a load takes effect at the end
    /// of the frame and drops the current scene's objects.
    /// </summary>
    public static class SceneManager
    {
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static Scene active;
        static int? pending;
        internal static readonly List<GameObject> objects = new List<GameObject>();

        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        // Host only.
        public static void Register(int sceneBuildIndex, string name, Action build) => scenes[sceneBuildIndex] = (name, build);

        /// <summary>Host only: opens the scene at once, as in the editor.</summary>
        public static void Open(int sceneBuildIndex)
        {
            pending = null;
            objects.Clear();
            active = new Scene { name = scenes[sceneBuildIndex].name };
            scenes[sceneBuildIndex].build();
        }

        internal static void EndFrame()
        {
            if (pending is int n)
                Open(n);
        }

        internal static List<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).ToList();
    }
}

namespace UnityEngine.Rendering
{
    /// <summary>Only so that the namespace exists; nothing uses it.</summary>
    public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() => calls.ToList().ForEach(call => call());
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData { }

    /// <summary>Host only: the event system's part of a UI click, handled in the next frame after its Starts.</summary>
    public static class EventSystem
    {
        static GameObject clicked;

        public static void Click(GameObject target) => clicked = target;

        internal static void Dispatch()
        {
            var target = clicked;
            clicked = null;
            if (target != null && target.activeInHierarchy)
                foreach (var handler in target.GetComponents<IPointerClickHandler>())
                    handler.OnPointerClick(new PointerEventData());
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class RawImage : Behaviour { }

    public class Button : Behaviour, IPointerClickHandler
    {
        public UnityEvent onClick = new UnityEvent();
        public void OnPointerClick(PointerEventData eventData) => onClick.Invoke();
    }
}
