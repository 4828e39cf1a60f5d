/*
 * Stand-in for the Unity engine (not Unity's code): the object model. Objects, the scene tree and
 * components, with only the members the game's scripts and the other stand-ins call. Rotation is
 * kept as Euler angles; it turns an object's forward direction but not its children's positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // As in Unity, a destroyed object compares equal to null and tests false.
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => id;

        /// <summary>
        /// Unlike Unity, which destroys at the end of the frame, this stub marks the whole tree
        /// destroyed and detached at once. It sends no OnDisable or OnDestroy message, and it takes
        /// only a GameObject, where Unity takes any Object.
        /// </summary>
        public static void Destroy(GameObject go)
        {
            go.transform.parent = null;
            Engine.roots.Remove(go);
            foreach (var t in go.transform.Tree())
            {
                t.gameObject.destroyed = true;
                foreach (var c in t.gameObject.components) c.destroyed = true;
            }
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return Engine.Scene().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// Copies the object's whole tree with its components and their fields; references that
        /// point inside the tree are pointed at the copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unity sends Awake, and OnEnable to active copies, during Instantiate itself; this
            // stub sends neither here, so the copies get them only in the next Engine.Frame.
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in map.Values.OfType<Component>())
            {
                for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = f.GetValue(c);
                        if (value is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                        else if (value is Object[] array && array.Any(e => e != null && map.ContainsKey(e)))
                        {
                            var fresh = (Object[])array.Clone();
                            for (int i = 0; i < fresh.Length; i++)
                                if (fresh[i] != null && map.TryGetValue(fresh[i], out var m)) fresh[i] = m;
                            f.SetValue(c, fresh);
                        }
                    }
                }
            }
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(original.name) { tag = original.tag, layer = original.layer };
            go.SetActive(original.activeSelf);
            go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localEulerAngles = original.transform.localEulerAngles;
            map[original] = go;
            map[original.transform] = go.transform;
            foreach (var c in original.components.Skip(1))
            {
                var clone = c.Clone();
                clone.gameObject = go;
                go.components.Add(clone);
                map[c] = clone;
            }
            foreach (var child in original.transform.children) Copy(child.gameObject, go.transform, map);
            return go;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool asset;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy =>
            activeSelf && !destroyed && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();

        /// <summary>The first active object in the scene with that name.</summary>
        public static GameObject Find(string name) =>
            Engine.Scene().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        /// <summary>
        /// MemberwiseClone copies every field, private and unserialized ones included, and leaves
        /// lists and other reference fields shared with the original, whereas Unity's Instantiate
        /// copies only serialized fields.
        /// </summary>
        internal virtual Component Clone() => (Component)MemberwiseClone();

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        /// <summary>
        /// Inactive objects are included here and in GetComponentInParent, while Unity's default
        /// overloads skip inactive objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            transform.Tree().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started, wasEnabled;

        internal override Component Clone()
        {
            var b = (Behaviour)base.Clone();
            b.awoken = b.started = b.wasEnabled = false;
            return b;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                Engine.roots.Remove(gameObject);
                if (value == null && !gameObject.destroyed) Engine.roots.Add(gameObject);
            }
        }

        public Transform root => parent == null ? this : parent.root;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = parent == null ? localEulerAngles : parent.rotation.eulerAngles + localEulerAngles };
            set => localEulerAngles = parent == null ? value.eulerAngles : value.eulerAngles - parent.rotation.eulerAngles;
        }

        public Quaternion localRotation
        {
            set => localEulerAngles = value.eulerAngles;
        }

        public Vector3 forward
        {
            get
            {
                var e = rotation.eulerAngles * (Mathf.PI / 180f);
                return new Vector3(Mathf.Sin(e.y) * Mathf.Cos(e.x), -Mathf.Sin(e.x), Mathf.Cos(e.y) * Mathf.Cos(e.x));
            }
        }

        public void Rotate(float x, float y, float z)
        {
            var e = localEulerAngles + new Vector3(x, y, z);
            localEulerAngles = new Vector3(e.x % 360f, e.y % 360f, e.z % 360f);
        }

        public void Rotate(Vector3 angles) => Rotate(angles.x, angles.y, angles.z);

        /// <summary>This transform and all below it, depth first.</summary>
        internal IEnumerable<Transform> Tree() => new[] { this }.Concat(children.ToArray().SelectMany(c => c.Tree()));
    }
}
