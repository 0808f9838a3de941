// Stand-in for the Unity engine, not the engine: only what the scripts in src/ call, plus what the
// example and the tests need to play the engine's part. Written from those callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    /// <summary>
    /// Marks a private field that the engine's loader sets from the scene.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {
        /// <summary>
        /// Sets such a field by reflection, as the loader does.
        /// </summary>
        public static void set(Object target, string field, object value) {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }

    public abstract class Object {
        /// <summary>
        /// Every object made and not destroyed, children included.
        /// </summary>
        internal static readonly List<GameObject> live = new List<GameObject>();

        public abstract string name { get; set; }

        /// <summary>
        /// Copies the object, its components' field values and its children, under parent.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent) {
            GameObject copy = original.copy();
            copy.transform.SetParent(parent);
            return copy;
        }

        /// <summary>
        /// Takes the object out of its parent and, with its children, out of the live objects.
        /// </summary>
        public static void Destroy(GameObject obj) {
            obj.transform.SetParent(null);
            foreach (GameObject go in obj.GetComponentsInChildren<Transform>().Select(t => t.gameObject)) {
                live.Remove(go);
            }
        }

        public static T[] FindObjectsOfType<T>() where T : Object {
            return live.SelectMany(go => go.GetComponents<T>()).ToArray();
        }
    }

    public class GameObject : Object {
        private readonly List<Component> components = new List<Component>();

        public override string name { get; set; }

        /// <summary>
        /// Every object's transform is a RectTransform, listed first among its components.
        /// </summary>
        public Transform transform => (Transform)components[0];

        public GameObject(string name) {
            this.name = name;
            AddComponent<RectTransform>();
            live.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() {
            return GetComponents<T>().FirstOrDefault();
        }

        internal IEnumerable<T> GetComponents<T>() {
            return components.OfType<T>();
        }

        /// <summary>
        /// Looks at this object first, then its children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>() {
            List<T> found = GetComponents<T>().ToList();
            foreach (Transform child in transform.children) {
                found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }

        /// <summary>
        /// Calls the named method, public or not, on each component that has it, as the engine
        /// calls Awake, Start and Update.
        /// </summary>
        public void SendMessage(string methodName) {
            foreach (Component c in components.ToArray()) {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(c, null);
            }
        }

        internal GameObject copy() {
            GameObject go = new GameObject(name);
            go.components.Clear();
            foreach (Component c in components) {
                go.components.Add(c.copyTo(go));
            }
            foreach (Transform child in transform.children) {
                child.gameObject.copy().transform.SetParent(go.transform);
            }
            return go;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// A copy of this component with the same field values, on go.
        /// </summary>
        internal virtual Component copyTo(GameObject go) {
            Component c = (Component)MemberwiseClone();
            c.gameObject = go;
            return c;
        }
    }

    public class MonoBehaviour : Component {
    }

    public class Transform : Component {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;

        public void SetParent(Transform p) {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        internal override Component copyTo(GameObject go) {
            Transform t = (Transform)base.copyTo(go);
            t.parent = null;
            t.children = new List<Transform>();
            return t;
        }
    }

    /// <summary>
    /// localPosition is the rect's top left corner in its parent, y growing upwards.
    /// </summary>
    public class RectTransform : Transform {
        public enum Edge { Left, Right, Top, Bottom }

        public Vector2 sizeDelta;

        public Rect rect => new Rect { width = sizeDelta.x, height = sizeDelta.y };

        /// <summary>
        /// Places the rect inset from that edge of its parent, with size along that axis.
        /// </summary>
        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size) {
            Rect p = ((RectTransform)parent).rect;
            switch (edge) {
                case Edge.Left: localPosition.x = inset; sizeDelta.x = size; break;
                case Edge.Right: localPosition.x = p.width - inset - size; sizeDelta.x = size; break;
                case Edge.Top: localPosition.y = -inset; sizeDelta.y = size; break;
                case Edge.Bottom: localPosition.y = inset + size - p.height; sizeDelta.y = size; break;
            }
        }
    }

    public struct Rect {
        public float width;
        public float height;
    }

    public struct Vector2 {
        public float x;
        public float y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) {
            return new Vector3(v.x, v.y);
        }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z = 0) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Vector4 {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w) {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// 0 to 3 stand for x, y, z and w.
        /// </summary>
        public float this[int i] {
            get {
                switch (i) {
                    case 0: return x;
                    case 1: return y;
                    case 2: return z;
                    case 3: return w;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set {
                switch (i) {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    case 2: z = value; break;
                    case 3: w = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }
    }

    public struct Color {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf {
        /// <summary>
        /// Checks min, then max, and never throws, unlike System.Math.Clamp when max is below min.
        /// </summary>
        public static int Clamp(int value, int min, int max) {
            return value < min ? min : value > max ? max : value;
        }
    }

    public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter, MiddleRight }
}
