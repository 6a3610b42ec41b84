// Stand-in for the Unity engine: the engine's own part. It keeps the scene, calls the scripts'
// messages by name (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable), runs
// coroutines, moves rigidbodies, loads the scenes registered by name and takes the input that a
// player would give. Object.Destroy takes effect at the end of the frame, after LateUpdate; loading
// a scene and Reset destroy at once. Nothing is rendered and no collisions are detected: contacts
// are messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int loading;
        static float fixedTime;
        public static readonly Vector2 gravity = new Vector2(0, -9.81f);
        /// <summary>Exceptions thrown by scripts; each is also printed, and the frame goes on as in the engine.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        // ---- scenes and objects ----

        /// <summary>Registers the set-up that builds the scene of this name.</summary>
        public static void Scene(string name, Action setup) => scenes[name] = setup;

        /// <summary>
        /// Runs setup as a scene's loading: Awake and OnEnable wait until every object and reference
        /// it makes is in place.
        /// </summary>
        public static void Build(Action setup)
        {
            loading++;
            try { setup(); }
            finally { loading--; }
            if (loading > 0) return;
            foreach (var go in objects.ToArray())
                foreach (var b in go.components.OfType<Behaviour>().ToArray()) Refresh(b);
        }

        internal static void LoadLevel(string name)
        {
            if (!scenes.TryGetValue(name, out Action setup)) { Debug.LogError("Scene '" + name + "' is not registered"); return; }
            foreach (var go in objects.ToArray())
                if (!go.isPrefab && go.transform.parent == null) DestroyNow(go);
            Application.loadedLevelName = name;
            Build(setup);
        }

        /// <summary>A GameObject kept out of the scene, to be copied by Instantiate.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        /// <summary>Empties the scene and the registered scenes, and sets time, input and the save folder anew.</summary>
        public static void Reset(string dataPath)
        {
            foreach (var go in objects.ToArray()) DestroyNow(go);
            objects.Clear();
            doomed.Clear();
            coroutines.Clear();
            scenes.Clear();
            errors.Clear();
            Input.states.Clear();
            Input.mousePosition = Vector3.zero;
            Time.timeScale = 1;
            Time.time = Time.deltaTime = fixedTime = 0;
            Time.frameCount = 0;
            Application.loadedLevelName = "";
            Application.targetFrameRate = -1;
            Application.capturedScreenshot = null;
            SetDataPath(dataPath);
        }

        public static void SetDataPath(string path) => Application.persistentDataPath = path;

        internal static void Register(GameObject go) => objects.Add(go);
        internal static IEnumerable<GameObject> Live() => objects.Where(go => go.activeInHierarchy).ToArray();

        static IEnumerable<GameObject> Tree(GameObject go) =>
            new[] { go }.Concat(go.transform.children.ToArray().SelectMany(t => Tree(t.gameObject)));

        /// <summary>Object.Destroy: the object stays, unequal to null, until the end of the frame.</summary>
        internal static void Destroy(Object obj)
        {
            if (!(obj is null || obj.destroyed || doomed.Contains(obj))) doomed.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in Tree(go).ToArray())
                {
                    foreach (var c in g.components.ToArray()) Destroy(c, g == go);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform._parent?.children.Remove(go.transform);
            }
            else if (obj is Component c && !(c is Transform)) Destroy(c, true);
            else obj.destroyed = true;
        }

        static void Destroy(Component c, bool remove)
        {
            if (c is Behaviour b && b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
            if (c is MonoBehaviour mb) StopCoroutines(mb, null);
            if (remove && !(c is Transform)) c.owner.components.Remove(c);
            c.destroyed = true;
        }

        /// <summary>Copies a GameObject with its children and components into the scene.</summary>
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, map, null);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
            foreach (var pair in map.ToArray())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            var made = map.Values.OfType<GameObject>().ToArray();
            objects.AddRange(made);
            if (loading == 0)
                foreach (var go in made)
                    foreach (var b in go.components.OfType<Behaviour>().ToArray()) Refresh(b);
            return map[original];
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map, Transform parent)
        {
            var go = new GameObject(source.name, false, false) { tag = source.tag, activeSelf = source.activeSelf };
            map[source] = go;
            Transform from = source.transform, to = go.transform;
            if (from is RectTransform) { to = new RectTransform { owner = go }; go.components[0] = to; }
            map[from] = to;
            to.localPosition = from.localPosition; to.localRotation = from.localRotation; to.localScale = from.localScale;
            if (parent != null) { to._parent = parent; parent.children.Add(to); }
            foreach (var c in source.components.Skip(1))
                map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            foreach (var child in from.children) Clone(child.gameObject, map, to);
            return go;
        }

        /// <summary>
        /// Copies what the engine would serialize: every field of its own components, the public and
        /// [SerializeField] fields of scripts. References into the copied objects point at the copies.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to)._enabled = b._enabled;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Engine).Assembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || !engine && !(f.IsPublic && !f.IsNotSerialized) && !f.IsDefined(typeof(SerializeField))) continue;
                    if (Copy(f.GetValue(from), map, out object v)) f.SetValue(to, v);
                }
            }
        }

        static bool Copy(object value, Dictionary<Object, Object> map, out object copy)
        {
            copy = value;
            switch (value)
            {
                case null: case string _: return true;
                case Object o: copy = map.TryGetValue(o, out Object m) ? m : o; return true;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) { Copy(a.GetValue(i), map, out object e); arr.SetValue(e, i); }
                    copy = arr; return true;
                case IList list when value.GetType().IsGenericType:
                    var l = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) { Copy(item, map, out object e); l.Add(e); }
                    copy = l; return true;
                default: return value.GetType().IsValueType;
            }
        }

        // ---- lifecycle ----

        /// <summary>Brings a script's Awake / OnEnable / OnDisable in line with its object's state.</summary>
        internal static void Refresh(Behaviour b)
        {
            if (b == null || b.destroyed || !(b is MonoBehaviour)) return;
            bool active = b.owner.activeInHierarchy;
            if (loading > 0 && active) return;
            if (active && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
            bool on = active && b._enabled;
            if (on && !b.onEnabled) { b.onEnabled = true; Call(b, "OnEnable"); }
            else if (!on && b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
        }

        internal static void HierarchyChanged(GameObject go, bool before)
        {
            if (go.activeInHierarchy == before || go.isPrefab) return;
            foreach (var g in Tree(go).ToArray())
                foreach (var b in g.components.OfType<Behaviour>().ToArray())
                {
                    Refresh(b);
                    if (before && b is MonoBehaviour mb) StopCoroutines(mb, null);
                }
        }

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(Object); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a script's method by name, private ones too; an IEnumerator it returns runs as a coroutine.</summary>
        internal static void Call(Behaviour b, string name, object arg = null)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e) Run(new Coroutine { owner = (MonoBehaviour)b, methodName = name, routine = e });
            }
            catch (TargetInvocationException ex) { Report(ex.InnerException); }
        }

        static void Report(Exception e)
        {
            errors.Add(e);
            Console.Error.WriteLine(e);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, string name)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) { Debug.LogError("Coroutine '" + name + "' couldn't be started!"); return null; }
            try { return Run(new Coroutine { owner = mb, methodName = name, routine = (IEnumerator)m.Invoke(mb, null) }); }
            catch (TargetInvocationException ex) { Report(ex.InnerException); return null; }
        }

        static Coroutine Run(Coroutine co)
        {
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb, string name)
        {
            foreach (var co in coroutines.Where(c => c.owner == (object)mb && (name == null || c.methodName == name)).ToArray())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more || co.done) { co.done = true; coroutines.Remove(co); return; }
            co.resumeFrame = Time.frameCount + 1;
            co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        static void StepCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || Time.frameCount < co.resumeFrame || Time.time < co.resumeAt) continue;
                Advance(co);
            }
        }

        // ---- the frame ----

        static void Each(string message)
        {
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.onEnabled && mb.started) Call(mb, message);
        }

        static void Starts()
        {
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.onEnabled && !mb.started) { mb.started = true; Call(mb, "Start"); }
        }

        static void Physics(float dt)
        {
            foreach (var go in Live())
            {
                var rb = go.GetComponent<Rigidbody2D>();
                if (rb == null || rb.isKinematic) continue;
                rb.velocity += (gravity * rb.gravityScale + rb.force / rb.mass) * dt;
                rb.force = Vector2.zero;
                go.transform.position += (Vector3)(rb.velocity * dt);
                if (rb.angularVelocity != 0) go.transform.Rotate(new Vector3(0, 0, rb.angularVelocity * dt), Space.World);
            }
        }

        /// <summary>
        /// One frame of dt unscaled seconds: Start for new scripts, FixedUpdate and physics in fixed
        /// steps of scaled time, Update, coroutines, LateUpdate, then the objects destroyed in it go.
        /// </summary>
        public static void Frame(float dt = 1f / 60f)
        {
            float scaled = dt * Time.timeScale;
            Time.time += scaled;
            Starts();
            fixedTime += scaled;
            while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedTime -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Each("FixedUpdate");
                Physics(Time.fixedDeltaTime);
            }
            Time.deltaTime = scaled;
            Starts();
            Each("Update");
            StepCoroutines();
            Each("LateUpdate");
            while (doomed.Count > 0)
            {
                DestroyNow(doomed[0]);
                doomed.RemoveAt(0);
            }
            Time.frameCount++;
        }

        /// <summary>Runs frames until seconds of unscaled time have passed.</summary>
        public static void Run(float seconds, float dt = 1f / 60f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += dt) Frame(dt);
        }

        // ---- input, as a player gives it ----

        /// <summary>Presses (down true) or releases a key; GetKeyDown / GetKeyUp see it in the next frame only.</summary>
        public static void Key(KeyCode key, bool down) => Press(key.ToString().ToLowerInvariant(), down);

        /// <summary>Moves the pointer and presses or releases its button 0.</summary>
        public static void Pointer(Vector3 position, bool down)
        {
            Input.mousePosition = position;
            Press("mouse0", down);
        }

        static void Press(string name, bool down)
        {
            var s = Input.Of(name);
            if (s.held == down) return;
            s.held = down;
            if (down) s.down = Time.frameCount; else s.up = Time.frameCount;
        }
    }
}
