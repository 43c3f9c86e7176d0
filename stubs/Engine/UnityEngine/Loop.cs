// Stand-in for the Unity player loop: lifecycle messages (found by name, private ones and base classes included),
// frames and time, coroutines and their yield kinds, deferred Destroy, Instantiate (a deep copy) and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string method;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done, endOfFrame;
        internal Func<bool> wait;
        internal int frame;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 with no setter; Unity starts at 0.02 but lets scripts change it.
        /// </summary>
        public static float fixedDeltaTime { get { return 0.02f; } }
        // Frame time, unscaled: the host's frames are the player's clock.
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error; Unity sends these to its console and log file.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }

    sealed class RefComparer : IEqualityComparer<object>
    {
        public static readonly RefComparer Instance = new RefComparer();
        public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
        public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
    }

    static class Loop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>();
        static readonly List<KeyValuePair<string, AsyncOperation>> sceneLoads = new List<KeyValuePair<string, AsyncOperation>>();
        internal static readonly List<Exception> errors = new List<Exception>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static float fixedTime;

        // ---- messages ----

        // A method by name with the given parameter count, on the type or its base classes, any access.
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, name, args);
            if (methods.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[key] = m;
        }

        internal static void LogException(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            errors.Add(e);
            Debug.LogError(e);
        }

        static object Call(Component target, string name)
        {
            MethodInfo m = FindMethod(target.GetType(), name, 0);
            if (m == null) return null;
            try { return m.Invoke(target, null); }
            catch (Exception e) { LogException(e); return null; }
        }

        internal static void CallMessage(Component target, string name, object value)
        {
            MethodInfo best = null;
            for (Type t = target.GetType(); best == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) { best = m; break; }
                    if (ps.Length == 0 && best == null) best = m;
                }
            // A name with no matching method is ignored silently; by default Unity's SendMessage
            // logs an error when nothing receives it.
            if (best == null) return;
            try { best.Invoke(target, best.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (Exception e) { LogException(e); }
        }

        // ---- lifecycle ----

        internal static Component NewComponent(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = go;
            go.components.Add(c);
            return c;
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb) { behaviours.Add(mb); Sync(mb); }
        }

        // Brings a behaviour's Awake/OnEnable/OnDisable up to date with its object's state.
        internal static void Sync(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || mb.destroyed || mb.go.asset) return;
            if (!mb.awoken && mb.go.live) { mb.awoken = true; Call(mb, "Awake"); }
            bool active = mb.go.live;
            bool want = active && mb.isEnabled && !mb.destroyed;
            if (want != mb.notified) { mb.notified = want; Call(mb, want ? "OnEnable" : "OnDisable"); }
            if (!active) StopCoroutines(mb, null);
        }

        // Re-syncs every behaviour below an object whose active state or parent changed.
        internal static void Refresh(GameObject go)
        {
            if (go.asset || go.destroyed) return;
            foreach (GameObject g in Tree(go.transform))
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb) Sync(mb);
        }

        // The object and everything below it, parents first.
        static List<GameObject> Tree(Transform t, List<GameObject> all = null)
        {
            all = all ?? new List<GameObject>();
            all.Add(t.go);
            foreach (Transform c in t.children) Tree(c, all);
            return all;
        }

        // Puts a tree built as an asset into the scene: Awake/OnEnable run for its active behaviours.
        internal static void MakeLive(GameObject root)
        {
            foreach (GameObject g in Tree(root.transform))
            {
                g.asset = false;
                foreach (Component c in g.components) if (c is MonoBehaviour mb) behaviours.Add(mb);
            }
            if (root.transform.parentT == null) roots.Add(root);
            Refresh(root);
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float at) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, at)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                List<GameObject> all = Tree(go.transform);
                foreach (GameObject g in all)
                    foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb) DestroyBehaviour(mb);
                foreach (GameObject g in all)
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                }
                Transform p = go.transform.parentT;
                if (p != null) p.children.Remove(go.transform); else roots.Remove(go);
                go.transform.parentT = null;
            }
            else if (obj is Component c)
            {
                // Destroying a Transform does nothing here; Unity refuses too, but logs an error.
                if (c is Transform) return;
                if (c is MonoBehaviour mb) DestroyBehaviour(mb);
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyBehaviour(MonoBehaviour mb)
        {
            if (mb.notified) { mb.notified = false; Call(mb, "OnDisable"); }
            if (mb.awoken) Call(mb, "OnDestroy");
            StopCoroutines(mb, null);
            mb.destroyed = true;
            behaviours.Remove(mb);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (!owner.go.live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, method = method };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string method)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == (object)owner && (method == null || c.method == method)) c.done = true;
        }

        // Runs the coroutine to its next yield and records what it waits for.
        static void Step(Coroutine c)
        {
            c.wait = null;
            c.endOfFrame = false;
            c.frame = Time.frameCount;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); c.done = true; return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object yielded = top.Current;
                if (yielded is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (yielded is WaitForSeconds w) { float until = Time.time + w.seconds; c.wait = () => Time.time >= until; }
                else if (yielded is WaitForEndOfFrame) c.endOfFrame = true;
                else if (yielded is Coroutine other) c.wait = () => other.done;
                else if (yielded is AsyncOperation op) c.wait = () => op.isDone;
                else if (yielded is WWW www) c.wait = () => www.isDone;
                return;
            }
        }

        // ---- instantiate ----

        internal static Object Clone(Object original, bool asAsset, Action<Transform> place)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component)
            {
                GameObject src = original as GameObject ?? ((Component)original).go;
                Dictionary<object, object> map = new Dictionary<object, object>(RefComparer.Instance);
                GameObject copy = CopyTree(src, null, map);
                if (!asAsset) copy.name = src.name + "(Clone)";
                foreach (KeyValuePair<object, object> kv in map.ToArray())
                    if (kv.Key is Component c && !(c is Transform)) CopyFields(c, (Component)kv.Value, map);
                place?.Invoke(copy.transform);
                if (!asAsset) MakeLive(copy);
                return (Object)map[original];
            }
            return original.ShallowCopy();
        }

        internal static void Attach(Transform child, Transform parent)
        {
            child.parentT = parent;
            parent.children.Add(child);
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.name, true) { selfActive = src.selfActive };
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            if (parent != null) Attach(dst.transform, parent);
            foreach (Component c in src.components)
                if (!(c is Transform)) map[c] = NewComponent(dst, c.GetType());
            foreach (Transform child in src.transform.children) CopyTree(child.go, dst.transform, map);
            return dst;
        }

        // Copies a component's fields: serialized fields (and every field of the engine's own types) fully, with
        // lists/arrays copied, dictionaries left to the copy's initializer; the other fields only when they hold plain values or engine objects (so fresh
        // containers made by field initializers are not shared). Objects inside the copied tree are remapped.
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour b) ((Behaviour)dst).isEnabled = b.isEnabled;
            foreach (FieldInfo f in InstanceFields(src.GetType()))
            {
                object v = f.GetValue(src);
                if (v is Delegate) continue;
                bool full = IsSerialized(f) || f.DeclaringType.Assembly == typeof(Object).Assembly;
                if (v is IList list && (v is Array || v.GetType().IsGenericType))
                {
                    if (full) f.SetValue(dst, CopyList(list, map));
                }
                else if (v == null || v is string || v.GetType().IsValueType || v is Object) f.SetValue(dst, Remap(v, map));
                else if (full && !(v is IDictionary)) f.SetValue(dst, v); // Unity saves no dictionary: the copy keeps its own
            }
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v is EventDelegate d && d.target) // a prefab's delegate calls the copy's component
                return new EventDelegate((MonoBehaviour)Remap(d.target, map), d.methodName)
                    { oneShot = d.oneShot, parameters = d.parameters?.Select(p => Remap(p, map)).ToArray() };
            return v != null && map.TryGetValue(v, out object m) ? m : v;
        }

        static IList CopyList(IList list, Dictionary<object, object> map)
        {
            IList copy = list is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length)
                : (IList)Activator.CreateInstance(list.GetType());
            for (int i = 0; i < list.Count; i++)
                if (copy is Array) copy[i] = Remap(list[i], map); else copy.Add(Remap(list[i], map));
            return copy;
        }

        // Instance fields declared below the engine's base classes (Object/Component/Behaviour/MonoBehaviour).
        internal static IEnumerable<FieldInfo> InstanceFields(Type type)
        {
            for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            return (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsNotSerialized && !f.IsInitOnly;
        }

        // ---- frames ----

        internal static void Frame(float dt)
        {
            Time.deltaTime = dt;
            Time.time += dt;
            Time.realtimeSinceStartup += dt;
            Time.frameCount++;
            LoadScenes();
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.notified && !mb.started && !mb.destroyed)
                {
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator e) StartCoroutine(mb, e, null);
                }
            // Runs as many fixed steps as elapsed time allows, with no cap; Unity limits catch-up
            // through Time.maximumDeltaTime.
            while (fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                fixedTime += Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime; // as in Unity, FixedUpdate reads the fixed step
                Run("FixedUpdate");
            }
            Time.deltaTime = dt;
            Run("Update");
            ClipPlayer.Tick(dt);
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.endOfFrame || c.frame >= Time.frameCount) continue;
                if (c.owner.destroyed || !c.owner.go.live) { c.done = true; continue; }
                if (c.wait == null || c.wait()) Step(c);
            }
            Run("LateUpdate");
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && c.endOfFrame && c.owner.go.live) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (KeyValuePair<Object, float> kv in destroyQueue.ToArray())
                if (kv.Value <= Time.time) { destroyQueue.Remove(kv); DestroyNow(kv.Key); }
        }

        static void Run(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.notified && mb.started && !mb.destroyed) Call(mb, message);
        }

        internal static void Reset()
        {
            sceneLoads.Clear();
            destroyQueue.Clear();
            foreach (GameObject go in roots.ToArray()) DestroyNow(go);
            foreach (Coroutine c in coroutines) c.done = true;
            coroutines.Clear();
            ClipPlayer.playing.Clear();
            errors.Clear();
        }

        // ---- scenes ----

        internal static AsyncOperation LoadScene(string name)
        {
            AsyncOperation op = new AsyncOperation { progress = 0.9f }; // the loading part is instant; activation waits
            sceneLoads.Add(new KeyValuePair<string, AsyncOperation>(name, op));
            return op;
        }

        // Pending loads finish at the start of a later frame (once allowSceneActivation is set).
        static void LoadScenes()
        {
            foreach (KeyValuePair<string, AsyncOperation> kv in sceneLoads.ToArray())
            {
                if (!kv.Value.allowSceneActivation) continue;
                sceneLoads.Remove(kv);
                // a Destroy asked for before the load (e.g. between frames) is done by now, as in Unity
                foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
                    if (d.Value <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.Key); }
                foreach (GameObject go in roots.ToArray()) if (!go.keep) DestroyNow(go);
                // Scenes here are lists of resource paths whose prefabs are cloned in, not Unity
                // scene files. Each view root is renamed, which drops the (Clone) suffix.
                if (!scenes.TryGetValue(kv.Key, out string[] views)) Debug.LogError("Scene '" + kv.Key + "' is not in the scene table");
                else
                    foreach (string path in views)
                    {
                        GameObject prefab = Resources.Load<GameObject>(path);
                        if (prefab == null) { Debug.LogError("Scene view not found: " + path); continue; }
                        Clone(prefab, false, t => t.go.name = prefab.name);
                    }
                kv.Value.progress = 1f;
                kv.Value.isDone = true;
            }
        }
    }
}
