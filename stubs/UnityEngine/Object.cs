// Stand-in for the Unity engine (UnityEngine): the object model. GameObjects hold components and
// sit in a transform hierarchy; the lifecycle and the scene list are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        readonly int id = ++lastId;
        string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }
        public int GetInstanceID() => id;

        static bool Dead(Object o) => o is null || o.destroyed;
        /// <summary>A destroyed object compares equal to null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o is null && destroyed;
        public override int GetHashCode() => id;
        public override string ToString() => name;

        public static void Destroy(Object obj) => Engine.Destroy(obj);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Instantiate(original, null, null);
        public static Object FindObjectOfType(Type type) =>
            Engine.Live().SelectMany(go => go.components).FirstOrDefault(c => type.IsInstanceOfType(c) && !(c is Behaviour b && !b.enabled));
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public override string name { get => owner.name; set => owner.name = value; }
        public T GetComponent<T>() => owner.GetComponent<T>();
        public Component GetComponent(Type type) => owner.components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
        public T[] GetComponents<T>() => owner.components.OfType<T>().ToArray();
        public void SendMessage(string methodName, object value = null) => owner.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true, awoken, started, onEnabled;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (owner != null && owner.activeInHierarchy) Engine.Refresh(this);
            }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;
        internal bool done;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the named method up to its first yield, then each frame (Engine.Frame).</summary>
        public Coroutine StartCoroutine(string methodName) => Engine.StartCoroutine(this, methodName);
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, methodName);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        /// <summary>Kept out of the scene (Engine.Prefab): never updated or found.</summary>
        internal bool prefab;
        /// <summary>
        /// Any string is accepted, unlike the engine, which throws when a tag not defined in its
        /// tag list is set.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool prefab, bool register = true)
        {
            this.name = name;
            this.prefab = prefab;
            Attach(new Transform());
            if (register) Engine.Register(this);
        }

        public Transform transform => (Transform)components[0];
        internal bool isPrefab => prefab || (transform.parent != null && transform.parent.gameObject.isPrefab);
        public bool activeInHierarchy => !destroyed && activeSelf && !prefab &&
            (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool before = activeInHierarchy;
            activeSelf = value;
            Engine.HierarchyChanged(this, before);
        }

        internal T Attach<T>(T c) where T : Component { c.owner = this; components.Add(c); return c; }

        public T AddComponent<T>() where T : Component
        {
            if (typeof(T) == typeof(RectTransform) || typeof(T).IsSubclassOf(typeof(RectTransform)))
            {
                var rt = (Transform)(object)Activator.CreateInstance<T>();
                transform.CopyTo(rt);
                rt.owner = this;
                components[0] = rt;
                return (T)(object)rt;
            }
            T c = Attach((T)Activator.CreateInstance(typeof(T), true));
            if (activeInHierarchy) Engine.Refresh(c as Behaviour);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Self first, then the children depth first; active objects only.</summary>
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            T c = GetComponent<T>();
            if (c != null) return c;
            foreach (Transform child in transform.children.ToArray())
            {
                c = child.gameObject.GetComponentInChildren<T>();
                if (c != null) return c;
            }
            return default;
        }

        /// <summary>Calls the named method on every script of this object, with value when it takes one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            foreach (var mb in components.OfType<MonoBehaviour>().ToArray())
                Engine.Call(mb, methodName, value);
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        /// <summary>
        /// A tag that is not defined gives an empty array here, and null from FindWithTag, unlike
        /// the engine, which throws for an unknown tag.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(go => go.tag == tag).ToArray();
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // Both the getter and the setter leave out every parent's localScale, while the engine
            // scales a child's localPosition by the scale of its parents; only position and
            // rotation are composed here.
            get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
            set => localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
        }

        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;

        public Transform parent { get => _parent; set => SetParent(value, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            bool before = gameObject.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            Engine.HierarchyChanged(gameObject, before);
        }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            if (relativeTo == Space.World) rotation = Quaternion.Euler(eulers) * rotation;
            else Rotate(eulers);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal void CopyTo(Transform t)
        {
            t.localPosition = localPosition; t.localRotation = localRotation; t.localScale = localScale;
            t._parent = _parent;
            if (_parent != null) _parent.children[_parent.children.IndexOf(this)] = t;
            foreach (var c in children) { t.children.Add(c); c._parent = t; }
        }
    }

    public class RectTransform : Transform { }
}
