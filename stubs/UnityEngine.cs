// Plain stand-in for the Unity engine (not rebuilt): what src/ calls, scenes of objects, and the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public float magnitude => MathF.Sqrt(x * x + y * y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator /(Vector3 v, float d) => new Vector3(v.x / d, v.y / d, v.z / d);
    }

    public record struct Vector4(float x, float y, float z, float w);

    public record struct Color(float r, float g, float b, float a)
    {
        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length) => length - MathF.Abs(t % (2 * length) - length);
    }

    public static class Time
    {
        /// <summary>
        /// Unity's Time.time is read-only and advances by itself each frame. Here it is a plain
        /// field that changes only when the host adds to it.
        /// </summary>
        public static float time;
    }

    public enum KeyCode { Escape }

    public record struct Touch(Vector2 position, Vector2 deltaPosition);

    public static class Input
    {
        // Set by the host for one frame.
        public static readonly List<Touch> touches = new();
        public static readonly HashSet<KeyCode> keysDown = new();
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public record Sprite(string name);

    public class Transform
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localPosition;
    }

    public class GameObject
    {
        public readonly string name;
        public readonly GameObject parent;
        public readonly Transform transform = new();
        public readonly List<Component> components = new();
        public bool activeSelf = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            SceneManager.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && parent?.activeInHierarchy != false;
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Unity's GetComponentInChildren skips inactive objects by default. This one also returns
        /// components from inactive objects, checking the object itself first and then each child,
        /// depth first, in creation order.
        /// </summary>
        public T GetComponentInChildren<T>() =>
            GetComponent<T>() ?? SceneManager.objects.Where(o => o.parent == this).Select(o => o.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public Transform rectTransform => transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Button : Component
    {
        public readonly ClickEvent onClick = new();

        public class ClickEvent
        {
            Action listeners;
            public void AddListener(Action call) => listeners += call;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> build; // the host's loader: makes the named scene's objects
        public static string scene, next;
        public static readonly List<GameObject> objects = new();

        public static void LoadSceneAsync(string sceneName) => next = sceneName;

        // One frame: the scene asked for replaces this one, then Start once, the clicked button, Update.
        public static void Frame(string click)
        {
            if (next != null)
            {
                objects.Clear();
                build(scene = next);
                next = null;
            }
            Each(m => { if (!m.started) { m.started = true; Call(m, "Start"); } });
            objects.Find(o => o.name == click && o.activeInHierarchy)?.GetComponent<UI.Button>()?.onClick.Invoke();
            Each(m => Call(m, "Update"));
            Input.touches.Clear();
            Input.keysDown.Clear();
        }

        static void Each(Action<MonoBehaviour> call)
        {
            foreach (var o in objects.ToList())
                foreach (var m in o.components.OfType<MonoBehaviour>())
                    if (m.enabled && o.activeInHierarchy) call(m);
        }

        static void Call(MonoBehaviour m, string method) =>
            m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, null);
    }
}
