// Stand-in for the Unity engine's player loop: scene objects, messages by name, coroutines, invokes, destroys and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<KeyValuePair<string, AsyncOperation>> pendingLoads = new List<KeyValuePair<string, AsyncOperation>>();
        static readonly Dictionary<Type, Dictionary<(string, int), MethodInfo>> methods = new Dictionary<Type, Dictionary<(string, int), MethodInfo>>();
        internal static bool building;
        static int suspend, tick;
        static double clock, realClock;
        const float Eps = 1e-4f;

        internal sealed class Invocation { public MonoBehaviour target; public string method; public float time, repeat; }

        public static bool QuitRequested { get; internal set; }
        public static Exception LastException { get; set; }
        public static GameObject[] AllRootObjects { get { return roots.ToArray(); } }

        /// <summary>
        /// Scenes here are built by a registered action looked up by name; Unity loads them from
        /// scene assets listed in the build settings.
        /// </summary>
        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>
        /// Time here moves only by the step passed in: Time.time by the step times timeScale,
        /// realtimeSinceStartup by the unscaled step. In Unity, frame times and
        /// realtimeSinceStartup come from the real clock.
        /// </summary>
        public static void RunFrame(float deltaTime = 1f / 30)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            clock += Time.deltaTime;
            realClock += deltaTime;
            Time.time = (float)clock;
            Time.realtimeSinceStartup = (float)realClock;
            Input.BeginFrame();

            List<Component> all = new List<Component>();
            foreach (GameObject go in SceneObjects()) all.AddRange(go.comps);
            foreach (Component c in all)
                if (c.live && !c.started)
                {
                    c.started = true;
                    IEnumerator r = Call(c, "Start") as IEnumerator;
                    if (r != null && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, r, null);
                }
            // One fixed step per frame, before Update.
            foreach (Component c in all) if (c.live && c.started) Call(c, "FixedUpdate");
            foreach (Component c in all) if (c.live && c.started) Call(c, "Update");
            RunInvokes();
            tick++;
            foreach (Coroutine co in coroutines.ToArray()) if (Ready(co, false)) Step(co);
            foreach (Component c in all) if (c.live && c.started) Call(c, "LateUpdate");
            tick++;
            foreach (Coroutine co in coroutines.ToArray()) if (Ready(co, true)) Step(co);
            // Due destroys run here after LateUpdate and after end-of-frame coroutines; Unity
            // completes them after the Update loop and before rendering, which is before its
            // end-of-frame coroutines.
            List<KeyValuePair<Object, float>> due = pendingDestroy.FindAll(p => Time.time + Eps >= p.Value);
            pendingDestroy.RemoveAll(p => Time.time + Eps >= p.Value);
            foreach (KeyValuePair<Object, float> p in due) DestroyNow(p.Key);
            foreach (KeyValuePair<string, AsyncOperation> l in pendingLoads.ToArray())
            {
                // An async load here finishes in one step at the end of the frame after its
                // request, or later while allowSceneActivation is false. In Unity, how long a load
                // takes depends on the scene's loading work.
                if (l.Value != null && (l.Value.frame >= Time.frameCount || !l.Value.allowSceneActivation)) { if (l.Value.frame < Time.frameCount) l.Value.progress = 0.9f; continue; }
                pendingLoads.Remove(l);
                LoadNow(l.Key);
                if (l.Value != null) { l.Value.progress = 1f; l.Value.isDone = true; }
            }
        }

        public static void Reset()
        {
            foreach (GameObject go in roots.ToArray()) DestroyNow(go);
            roots.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear(); pendingLoads.Clear(); scenes.Clear();
            clock = realClock = 0;
            Time.time = Time.realtimeSinceStartup = Time.deltaTime = Time.unscaledDeltaTime = 0;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            suspend = 0;
            QuitRequested = false;
            LastException = null;
            Application.loadedLevelName = "";
            Input.ResetState();
            Resources.ClearCache();
            PlayerPrefs.Reload();
        }

        public static void Broadcast(string message, object value = null)
        {
            foreach (GameObject go in SceneObjects())
                foreach (Component c in go.comps.ToArray()) if (c.live) Send(c, message, value);
        }

        // Stand-in only: the app leaves for the background for that many seconds and comes back,
        // told to every active object as a phone tells it; no frame runs meanwhile, real time passes.
        public static void Background(float seconds)
        {
            Broadcast("OnApplicationFocus", false);
            Broadcast("OnApplicationPause", true);
            System.Threading.Thread.Sleep((int)(seconds * 1000));
            realClock += seconds;
            Time.realtimeSinceStartup = (float)realClock;
            Broadcast("OnApplicationPause", false);
            Broadcast("OnApplicationFocus", true);
        }

        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject r in roots.ToArray()) AddTree(r, l);
            return l;
        }
        static void AddTree(GameObject go, List<GameObject> l) { l.Add(go); foreach (Transform t in go.m_transform.m_children) AddTree(t.m_go, l); }

        // messages
        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            Dictionary<(string, int), MethodInfo> d;
            if (!methods.TryGetValue(type, out d)) methods[type] = d = new Dictionary<(string, int), MethodInfo>();
            (string, int) key = (name, argc);
            MethodInfo found;
            if (d.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethodDefinition) { found = m; break; }
            return d[key] = found;
        }

        internal static object Call(Component c, string name, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), name, args.Length);
            if (m == null) return null;
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        internal static bool Send(Component c, string name, object value)
        {
            if (value != null && FindMethod(c.GetType(), name, 1) != null) { Call(c, name, value); return true; }
            if (FindMethod(c.GetType(), name, 0) != null) { Call(c, name); return true; }
            if (FindMethod(c.GetType(), name, 1) != null) { Call(c, name, value); return true; }
            return false;
        }

        internal static void Refresh(Component c)
        {
            GameObject go = c.m_go;
            if (suspend > 0 || c.destroyed || go == null || !go.inScene) return;
            bool act = go.activeInHierarchy;
            if (act && !c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
                if (c.destroyed) return;
                act = go.activeInHierarchy;
            }
            bool want = act && (!(c is Behaviour) || ((Behaviour)c).m_enabled);
            if (want && !c.live) { c.live = true; Call(c, "OnEnable"); }
            else if (!want && c.live) { c.live = false; Call(c, "OnDisable"); }
            if (!act && c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, co => true);
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (Component c in go.comps.ToArray()) Refresh(c);
            foreach (Transform t in go.m_transform.m_children.ToArray()) RefreshTree(t.m_go);
        }

        // coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!mb.m_go.inScene || !mb.m_go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = mb, routine = routine, methodName = methodName };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (true)
            {
                bool more;
                try { more = co.routine.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; }
                if (co.done) return;
                if (!more)
                {
                    co.done = true;
                    coroutines.Remove(co);
                    Coroutine w = co.waiter;
                    if (w != null && !w.done && w.wait == co) Step(w);
                    return;
                }
                object y = co.routine.Current;
                if (y is IEnumerator) y = StartCoroutine(co.owner, (IEnumerator)y, null);
                co.wait = y;
                co.waitFrame = Time.frameCount;
                co.waitTick = tick;
                if (y is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
                Coroutine c = y as Coroutine;
                if (c == null) return;
                if (!c.done) { c.waiter = co; return; }
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.done) return false;
            if (!Object.Alive(co.owner) || !co.owner.m_go.activeInHierarchy) { co.done = true; coroutines.Remove(co); return false; }
            object w = co.wait;
            if (w is WaitForEndOfFrame) return endOfFrame && co.waitTick < tick;
            if (endOfFrame) return false;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (Time.frameCount <= co.waitFrame) return false;
            if (w is WaitForSeconds) return Time.time + Eps >= co.resumeAt;
            if (w is IAsyncWait) return ((IAsyncWait)w).Done;
            return true;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.owner == (object)mb && match(co)) { co.done = true; coroutines.Remove(co); }
        }

        // invokes
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            invokes.Add(new Invocation { target = mb, method = method, time = Time.time + time, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in invokes.ToArray())
            {
                for (int n = 0; n < 1000 && invokes.Contains(inv) && Time.time + Eps >= inv.time; n++)
                {
                    if (!Object.Alive(inv.target)) { invokes.Remove(inv); break; }
                    if (inv.repeat <= 0) invokes.Remove(inv);
                    else inv.time += inv.repeat;
                    Call(inv.target, inv.method);
                }
            }
        }

        // destroy
        internal static void QueueDestroy(Object obj, float t)
        {
            if (Object.Alive(obj)) pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
            if (obj is GameObject)
            {
                GameObject go = (GameObject)obj;
                List<GameObject> tree = new List<GameObject>();
                AddTree(go, tree);
                foreach (GameObject g in tree) foreach (Component c in g.comps.ToArray()) if (c.live) { c.live = false; Call(c, "OnDisable"); }
                foreach (GameObject g in tree) foreach (Component c in g.comps.ToArray()) if (c.awoken) { c.awoken = false; Call(c, "OnDestroy"); }
                foreach (GameObject g in tree) { g.destroyed = true; foreach (Component c in g.comps) Forget(c); }
                Transform p = go.m_transform.m_parent;
                if (p != null) p.m_children.Remove(go.m_transform);
                else roots.Remove(go);
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp.live) { comp.live = false; Call(comp, "OnDisable"); }
                if (comp.awoken) Call(comp, "OnDestroy");
                Forget(comp);
                comp.m_go.comps.Remove(comp);
                return;
            }
            obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (!(c is MonoBehaviour)) return;
            StopCoroutines((MonoBehaviour)c, co => true);
            invokes.RemoveAll(i => i.target == (object)c);
        }

        // scenes
        internal static void RequestLoad(string name, AsyncOperation op)
        {
            if (op != null) op.frame = Time.frameCount;
            pendingLoads.Add(new KeyValuePair<string, AsyncOperation>(name, op));
        }

        static void LoadNow(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build)) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been registered."); return; }
            // What the closing scene's objects make while it closes (in OnDestroy) closes with it.
            List<GameObject> closing;
            while ((closing = roots.FindAll(go => !go.dontDestroy)).Count > 0) foreach (GameObject go in closing) DestroyNow(go);
            Application.loadedLevelName = name;
            suspend++;
            try { build(); }
            finally { suspend--; }
            foreach (GameObject go in roots.ToArray()) RefreshTree(go);
        }

        // Instantiate
        internal static Object Clone(Object original, Transform parent)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject src = original as GameObject ?? (original is Component ? ((Component)original).m_go : null);
            if (src == null)
            {
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                map[original] = copy;
                CopyFields(original, copy, map);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject root = CopyTree(src, map);
            foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
                if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
            root.name = src.name + "(Clone)";
            Transform rt = root.m_transform;
            if (parent != null) { rt.m_parent = parent; parent.m_children.Add(rt); }
            else { rt.m_localPosition = src.m_transform.position; rt.m_localRotation = src.m_transform.rotation; rt.m_localScale = src.m_transform.lossyScale; }
            bool scene = parent != null ? parent.m_go.inScene : !building;
            if (scene)
            {
                List<GameObject> tree = new List<GameObject>();
                AddTree(root, tree);
                foreach (GameObject g in tree) g.inScene = true;
                if (parent == null) roots.Add(root);
                RefreshTree(root);
            }
            return (Object)map[original];
        }

        internal static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.name, false);
            map[src] = dst;
            dst.tag = src.tag;
            dst.layer = src.layer;
            dst.m_active = src.m_active;
            Transform st = src.m_transform, dt = dst.m_transform;
            map[st] = dt;
            dt.m_localPosition = st.m_localPosition; dt.m_localRotation = st.m_localRotation; dt.m_localScale = st.m_localScale;
            RectTransform sr = (RectTransform)st, dr = (RectTransform)dt;
            dr.m_anchorMin = sr.m_anchorMin; dr.m_anchorMax = sr.m_anchorMax; dr.m_pivot = sr.m_pivot; dr.m_sizeDelta = sr.m_sizeDelta;
            foreach (Component c in src.comps)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_go = dst;
                if (c is Behaviour) ((Behaviour)n).m_enabled = ((Behaviour)c).m_enabled;
                dst.comps.Add(n);
                map[c] = n;
            }
            foreach (Transform ch in st.m_children)
            {
                GameObject cc = CopyTree(ch.m_go, map);
                cc.m_transform.m_parent = dt;
                dt.m_children.Add(cc.m_transform);
            }
            return dst;
        }

        static readonly object Skip = new object();
        static readonly Assembly engine = typeof(Object).Assembly;
        static bool EngineBase(Type t) { return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(ScriptableObject) || typeof(Transform).IsAssignableFrom(t) || t == typeof(object); }

        internal static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            return f.DeclaringType.Assembly == engine || f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && !EngineBase(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Serialized(f)) yield return f;
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
            {
                object v = CopyValue(f.GetValue(src), map, f.DeclaringType.Assembly == engine);
                if (v != Skip) f.SetValue(dst, v);
            }
        }

        static object CopyValue(object v, Dictionary<object, object> map, bool engineField)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            object m;
            if (map.TryGetValue(v, out m)) return m;
            if (v is Object) return v;
            if (v is Delegate) return Skip;
            Type t = v.GetType();
            if (t.IsArray)
            {
                Array a = (Array)v;
                if (a.Rank != 1) return Skip;
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++) { object e = CopyValue(a.GetValue(i), map, engineField); na.SetValue(e == Skip ? null : e, i); }
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(t);
                map[v] = nl;
                foreach (object e in (IList)v) { object c = CopyValue(e, map, engineField); if (c != Skip) nl.Add(c); }
                return nl;
            }
            if (t.Assembly == engine || (!engineField && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly))
            {
                object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                map[v] = n;
                for (Type k = t; k != null && k != typeof(object); k = k.BaseType)
                    foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsStatic || (t.Assembly != engine && !Serialized(f))) continue;
                        object c = CopyValue(f.GetValue(v), map, t.Assembly == engine);
                        f.SetValue(n, c == Skip ? null : c);
                    }
                return n;
            }
            return Skip;
        }
    }
}
