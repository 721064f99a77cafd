// Host API of the Unity engine stand-in (not Unity's own API): the player and the tests drive the game loop
// through it. It plays Unity's part: object registry, message order (Awake/OnEnable/Start/FixedUpdate/Update/
// LateUpdate/OnDisable/OnDestroy), Destroy at end of frame, Instantiate, scenes, and a single-threaded
// TaskScheduler under which all frame work runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_PendingAwake = new List<MonoBehaviour>();
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly List<KeyValuePair<float, Object>> s_TimedDestroy = new List<KeyValuePair<float, Object>>();
        static int s_Suspend;
        static readonly LoopScheduler s_Scheduler = new LoopScheduler();

        /// <summary>Frame work runs under this scheduler (TaskScheduler.Current == Scheduler); its queue is pumped each frame.</summary>
        public static TaskScheduler Scheduler => s_Scheduler;

        /// <summary>Set once the game called Application.Quit (the host should stop).</summary>
        public static bool QuitRequested;

        /// <summary>Debug.Log output goes to standard error while this is true.</summary>
        public static bool LogToConsole = true;

        /// <summary>Every live GameObject, active or not (prefab assets made by CreatePrefab excluded).</summary>
        public static IEnumerable<GameObject> AllObjects => LiveObjects().ToList();

        /// <summary>A GameObject by name, active or inactive.</summary>

        /// <summary>A prefab asset: a GameObject outside the world (no messages, not found by Find, never destroyed
        /// by scene loads). Parent children to it before adding their components. Instantiate(prefab) makes live copies.</summary>
        public static GameObject CreatePrefab(string name)
        {
            var go = new GameObject(name);
            go.m_IsPrefab = true;
            return go;
        }

        /// <summary>Presses a key: Input.GetKeyDown is true in the next frame, GetKeyUp in the frame after.</summary>
        public static void PressKey(KeyCode key) { Input.Queue(key, true); Input.Queue(key, false); }

        /// <summary>The pointer position Input.mousePosition reports (screen pixels).</summary>
        public static Vector3 MousePosition { get => Input.mousePosition; set => Input.mousePosition = value; }

        public static void RegisterScene(string name, Action build) => SceneManager.Register(name, build);

        /// <summary>Destroys everything (no messages), clears time, loaded scenes, task queue, Input and the PlayerPrefs
        /// cache (unsaved changes are first written to the folder in use; the next use re-reads
        /// Application.persistentDataPath, which follows CRICKET_DATA again); scene builders stay registered.</summary>
        public static void Reset()
        {
            PlayerPrefs.SaveIfDirty();   // what the game set goes to the folder it was using, as on quit
            foreach (GameObject go in s_Objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_Objects.Clear(); s_Behaviours.Clear(); s_PendingAwake.Clear(); s_PendingDestroy.Clear(); s_TimedDestroy.Clear();
            s_Suspend = 0;
            QuitRequested = false;
            Coroutines.Reset(); Invokes.Reset();
            s_Scheduler.Clear();
            Time.Reset();
            SceneManager.Reset();
            Application.Reset();
            PlayerPrefs.Reset();
            Input.Reset();
            Random.InitState(Environment.TickCount);
        }

        /// <summary>Runs an action now under the engine's scheduler, as Unity runs input handlers on its main thread
        /// (use it to call game code from the host, e.g. a button's onClick.Invoke()). Exceptions are logged.</summary>
        public static void Do(Action action)
        {
            s_Scheduler.OwnerThread = Thread.CurrentThread;
            var t = new Task(() => { try { action(); } catch (Exception e) { Debug.LogException(e); } });
            t.RunSynchronously(s_Scheduler);
        }

        /// <summary>One frame of dt seconds (unscaled).</summary>
        public static void Frame(float dt = 1f / 30f)
        {
            s_Scheduler.OwnerThread = Thread.CurrentThread;
            var frame = new Task(() => FrameWork(dt));
            frame.Start(s_Scheduler);
            s_Scheduler.RunQueued();          // continuations queued before the frame, then the frame itself
            s_Scheduler.RunQueued();          // continuations queued during the frame
            if (frame.IsFaulted) ExceptionDispatchInfoThrow(frame.Exception.InnerException);
        }

        /// <summary>Frames of dt until that many seconds of unscaled (real) time have passed.</summary>
        public static void Run(float seconds, float dt = 1f / 30f)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / dt - 1e-4));
            for (int i = 0; i < frames; i++) Frame(dt);
        }

        static void ExceptionDispatchInfoThrow(Exception e) => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();

        static void FrameWork(float dt)
        {
            Time.s_FrameCount++;
            Time.s_UnscaledDeltaTime = dt;
            Time.s_UnscaledTime += dt;
            Time.s_DeltaTime = Math.Min(dt, Time.MaximumDeltaTime) * Time.timeScale;
            Time.s_Time += Time.s_DeltaTime;
            Input.BeginFrame();

            SceneManager.ProcessPending();

            RunStarts();
            float fdt = Time.fixedDeltaTime;
            while (fdt > 0f && Time.s_FixedTime + fdt <= Time.s_Time + 1e-5f)
            {
                Time.s_FixedTime += fdt;
                Time.s_InFixedStep = true;
                try
                {
                    CallAll("FixedUpdate");
                    try { Physics.Simulate(fdt); } catch (Exception e) { Debug.LogException(e); }
                }
                finally { Time.s_InFixedStep = false; }
                RunStarts();
            }
            Time.s_FixedTime = Math.Max(Time.s_FixedTime, Time.s_Time - fdt);   // no catching up after a pause

            RunStarts();
            CallAll("Update");
            Invokes.Run();
            Coroutines.Resume();
            RunStarts();
            CallAll("LateUpdate");
            // OnApplicationFocus is sent only once, with true, in the first frame; Unity also
            // sends it with false whenever focus is lost.
            if (Time.s_FrameCount == 1) SendToAll("OnApplicationFocus", true);   // the app gains focus once it starts

            ProcessDestroys();
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            // PlayerPrefs changes are written at the end of every frame that made them; Unity
            // writes them on Save and on quit.
            PlayerPrefs.SaveIfDirty();
        }

        // ---- registry ----
        internal static void Register(GameObject go) => s_Objects.Add(go);

        internal static IEnumerable<GameObject> LiveObjects()
        {
            for (int i = 0; i < s_Objects.Count; i++)
            {
                GameObject go = s_Objects[i];
                if (!go.m_Destroyed && !go.IsPrefabAsset) yield return go;
            }
        }

        // ---- messages ----
        static void CallAll(string message)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (!b.m_Started || b.m_Destroyed || !b.m_Enabled || !b.m_GameObject.activeInHierarchy || b.m_GameObject.IsPrefabAsset) continue;
                MethodInfo m = Messages.Find(b.GetType(), message, 0);
                if (m != null) Messages.Invoke(b, m, null);
            }
        }

        static void SendToAll(string message, object arg)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Awoken && !b.m_Destroyed && b.m_GameObject.activeInHierarchy && !b.m_GameObject.IsPrefabAsset) Messages.Call(b, message, arg);
        }

        static void RunStarts()
        {
            while (true)
            {
                var ready = s_Behaviours.Where(b => b.m_Awoken && !b.m_Started && !b.m_Destroyed && b.m_Enabled && b.m_GameObject.activeInHierarchy).ToList();
                if (ready.Count == 0) return;
                foreach (MonoBehaviour b in ready)
                {
                    if (b.m_Started || b.m_Destroyed || !b.m_Enabled || !b.m_GameObject.activeInHierarchy) continue;
                    b.m_Started = true;
                    Messages.Call(b, "Start");
                }
            }
        }

        internal static bool IsAwake(Behaviour b) => !(b is MonoBehaviour mb) || mb.m_Awoken;

        static bool Suspended(GameObject go) => s_Suspend > 0 || go.IsPrefabAsset;

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            s_Behaviours.Add(mb);
            if (c.m_GameObject.IsPrefabAsset) return;
            if (s_Suspend > 0) s_PendingAwake.Add(mb);
            else if (c.m_GameObject.activeInHierarchy) AwakeAndEnable(mb);
        }

        static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (mb.m_Awoken || mb.m_Destroyed) return;
            mb.m_Awoken = true;
            Messages.Call(mb, "Awake");
            if (mb.m_Enabled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) Messages.Call(mb, "OnEnable");
        }

        // objects built by a scene builder or cloned by Instantiate get Awake/OnEnable once all are in place
        internal static void Suspend() => s_Suspend++;
        internal static void Resume()
        {
            if (--s_Suspend > 0) return;
            s_Suspend = 0;
            var list = s_PendingAwake.ToList();
            s_PendingAwake.Clear();
            foreach (MonoBehaviour mb in list)
                if (!mb.m_Destroyed && !mb.m_GameObject.IsPrefabAsset && mb.m_GameObject.activeInHierarchy) AwakeAndEnable(mb);
        }

        internal static void HierarchyActiveChanged(GameObject root, bool active)
        {
            if (root.IsPrefabAsset) return;
            if (active)
            {
                foreach (GameObject go in root.SelfAndDescendants(false).ToList())
                    foreach (Component c in go.m_Components.ToArray())
                    {
                        if (!(c is MonoBehaviour mb) || mb.m_Destroyed || !go.activeInHierarchy) continue;
                        if (s_Suspend > 0) { if (!mb.m_Awoken && !s_PendingAwake.Contains(mb)) s_PendingAwake.Add(mb); continue; }
                        if (!mb.m_Awoken) AwakeAndEnable(mb);
                        else if (mb.m_Enabled) Messages.Call(mb, "OnEnable");
                    }
            }
            else
            {
                foreach (GameObject go in WasActiveBelow(root).ToList())
                    foreach (Component c in go.m_Components.ToArray())
                    {
                        if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                        Coroutines.Stop(mb, co => true);
                        if (mb.m_Awoken && mb.m_Enabled) Messages.Call(mb, "OnDisable");
                    }
            }
        }

        // root and the descendants whose own active flags are all set (the ones that were active with root)
        static IEnumerable<GameObject> WasActiveBelow(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.m_Children.ToArray())
                if (child.m_GameObject.m_ActiveSelf)
                    foreach (GameObject go in WasActiveBelow(child.m_GameObject)) yield return go;
        }

        internal static void BehaviourEnabledChanged(Behaviour b, bool value)
        {
            if (!(b is MonoBehaviour mb) || mb.m_Destroyed || mb.m_GameObject == null) return;
            GameObject go = mb.m_GameObject;
            if (Suspended(go) || !go.activeInHierarchy) return;
            if (value)
            {
                if (!mb.m_Awoken) AwakeAndEnable(mb);
                else Messages.Call(mb, "OnEnable");
            }
            else if (mb.m_Awoken) Messages.Call(mb, "OnDisable");
        }

        internal static bool SendMessageTo(GameObject go, string methodName, object value)
        {
            bool found = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                MethodInfo m = Messages.Select(mb.GetType(), methodName, value);
                if (m == null) continue;
                found = true;
                Messages.Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { Messages.Arg(m, value) } : null);
            }
            return found;
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (t > 0f) s_TimedDestroy.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
            else if (!s_PendingDestroy.Contains(obj)) s_PendingDestroy.Add(obj);
        }

        static void ProcessDestroys()
        {
            for (int i = s_TimedDestroy.Count - 1; i >= 0; i--)
                if (s_TimedDestroy[i].Key <= Time.s_Time)
                {
                    s_PendingDestroy.Add(s_TimedDestroy[i].Value);
                    s_TimedDestroy.RemoveAt(i);
                }
            while (s_PendingDestroy.Count > 0)
            {
                var list = s_PendingDestroy.ToList();
                s_PendingDestroy.Clear();
                foreach (Object o in list) if (!o.m_Destroyed) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go) DestroyGameObject(go);
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) DestroyBehaviour(mb, mb.m_GameObject.activeInHierarchy);
                c.m_Destroyed = true;
                c.m_GameObject.m_Components.Remove(c);
            }
            else obj.m_Destroyed = true;
        }

        static void DestroyBehaviour(MonoBehaviour mb, bool wasActive)
        {
            if (mb.m_Destroyed) return;
            Coroutines.Stop(mb, co => true);
            if (mb.m_Awoken && !mb.m_GameObject.IsPrefabAsset)
            {
                if (wasActive && mb.m_Enabled) Messages.Call(mb, "OnDisable");
                Messages.Call(mb, "OnDestroy");
            }
            mb.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject root)
        {
            if (root.m_Destroyed) return;
            var all = root.SelfAndDescendants(true).ToList();
            var wasActive = all.ToDictionary(g => g, g => g.activeInHierarchy);
            foreach (GameObject go in all)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb) DestroyBehaviour(mb, wasActive[go]);
            Transform t = root.transform;
            if (t.m_Parent != null && !t.m_Parent.m_Destroyed) t.m_Parent.m_Children.Remove(t);
            foreach (GameObject go in all)
            {
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
                go.m_Destroyed = true;
            }
            s_Objects.RemoveAll(g => g.m_Destroyed);
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                var copy = (Object)RuntimeHelpers.GetUninitializedObject(original.GetType());
                CopyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance), true, typeof(Object));
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Suspend();
            try
            {
                var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
                GameObject clone = CloneTree(src, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component sc && !(pair.Key is Transform))
                    {
                        CopyFields(sc, pair.Value, map, sc.GetType().Namespace != null, typeof(Component));
                        if (sc is Behaviour sb) ((Behaviour)pair.Value).m_Enabled = sb.m_Enabled;
                    }
                    else if (pair.Key is RectTransform srt) CopyFields(srt, pair.Value, map, true, typeof(Transform));
                clone.name = src.name + "(Clone)";
                Transform ct = clone.transform;
                if (parent != null) ct.SetParent(parent, false);
                else if (!position.HasValue) { ct.position = src.transform.position; ct.rotation = src.transform.rotation; }
                if (position.HasValue) ct.position = position.Value;
                if (rotation.HasValue) ct.rotation = rotation.Value;
                return (Object)map[original];
            }
            finally { Resume(); }
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = src.transform is RectTransform ? new GameObject(src.name, typeof(RectTransform)) : new GameObject(src.name);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            go.transform.CopyLocals(src.transform);
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.Attach(go);
                go.m_Components.Add(nc);
                map[c] = nc;
                ComponentAdded(nc);
            }
            foreach (Transform child in src.transform.m_Children)
            {
                GameObject cc = CloneTree(child.m_GameObject, map);
                cc.transform.m_Parent = go.transform;
                go.transform.m_Children.Add(cc.transform);
            }
            return go;
        }

        // Copies fields as Unity's serializer does: for game scripts only public fields of serializable types; for engine/SDK stand-ins every field. Object references inside the cloned
        // hierarchy are remapped; serializable classes, arrays and lists are deep-copied.
        static void CopyFields(object src, object dst, Dictionary<object, object> map, bool allFields, Type stopAt)
        {
            for (Type t = src.GetType(); t != null && t != stopAt && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                // Any type declared in a namespace, game scripts included, gets every field copied
                // here, private and unserializable ones too; Unity's Instantiate copies only
                // serialized fields.
                bool all = allFields || t.Namespace != null;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!all)
                    {
                        // Private fields marked SerializeField are skipped here, though Unity's
                        // Instantiate copies them.
                        if (f.IsNotSerialized || f.IsInitOnly || !f.IsPublic || !Serializable(f.FieldType)) continue;
                    }
                    f.SetValue(dst, CloneValue(f.GetValue(src), map));
                }
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract && !typeof(Events.UnityEventBase).IsAssignableFrom(t)) return false;
            if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            return t.IsSerializable;
        }

        static object CloneValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
            if (v is Object o) return map.TryGetValue(o, out object m) ? m : o;
            if (map.TryGetValue(v, out object done)) return done;
            if (v is Delegate d)
            {
                Delegate result = null;
                foreach (Delegate part in d.GetInvocationList())
                    result = Delegate.Combine(result, part.Target is Object to && map.TryGetValue(to, out object nt)
                        ? Delegate.CreateDelegate(part.GetType(), nt, part.Method) : part);
                return result;
            }
            if (v is Array a)
            {
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++) na.SetValue(CloneValue(a.GetValue(i), map), i);
                return na;
            }
            if (v is IList list && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                map[v] = nl;
                foreach (object e in list) nl.Add(CloneValue(e, map));
                return nl;
            }
            if (v is IDictionary dict && t.GetConstructor(Type.EmptyTypes) != null)
            {
                var nd = (IDictionary)Activator.CreateInstance(t);
                map[v] = nd;
                foreach (DictionaryEntry e in dict) nd[e.Key] = CloneValue(e.Value, map);
                return nd;
            }
            if (t.IsSerializable && !(t.Namespace ?? "").StartsWith("System"))
            {
                object copy = RuntimeHelpers.GetUninitializedObject(t);
                map[v] = copy;
                CopyFields(v, copy, map, true, typeof(object));
                return copy;
            }
            return v;
        }
    }

    // The engine loop's single-threaded queue: tasks queued to it run when Engine pumps it.
    sealed class LoopScheduler : TaskScheduler
    {
        readonly object m_Gate = new object();
        List<Task> m_Queue = new List<Task>();
        internal Thread OwnerThread;

        protected override void QueueTask(Task task) { lock (m_Gate) m_Queue.Add(task); }
        protected override bool TryDequeue(Task task) { lock (m_Gate) return m_Queue.Remove(task); }
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            if (Thread.CurrentThread != OwnerThread) return false;
            if (taskWasPreviouslyQueued && !TryDequeue(task)) return false;
            return TryExecuteTask(task);
        }
        protected override IEnumerable<Task> GetScheduledTasks() { lock (m_Gate) return m_Queue.ToArray(); }
        public override int MaximumConcurrencyLevel => 1;

        internal void RunQueued()
        {
            List<Task> run;
            lock (m_Gate) { run = m_Queue; m_Queue = new List<Task>(); }
            foreach (Task t in run) TryExecuteTask(t);
        }
        internal void Clear() { lock (m_Gate) m_Queue.Clear(); }
    }

    // Finds Unity messages by name on a script type (any access level, inherited too) and calls them the way
    // Unity does: exceptions are logged and the caller goes on; an IEnumerator result starts a coroutine.
    static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> s_Cache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] Candidates(Type type, string name)
        {
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue((type, name), out var found)) return found;
                found = Array.Empty<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1).ToArray();
                    if (ms.Length > 0) { found = ms; break; }
                }
                s_Cache[(type, name)] = found;
                return found;
            }
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> s_Found = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int paramCount)
        {
            lock (s_Found)
            {
                if (!s_Found.TryGetValue((type, name, paramCount), out MethodInfo m))
                    s_Found[(type, name, paramCount)] = m = Candidates(type, name).FirstOrDefault(c => c.GetParameters().Length == paramCount);
                return m;
            }
        }
        internal static MethodInfo Find(Type type, string name) =>
            Find(type, name, 0) ?? Find(type, name, 1);

        // SendMessage's choice: a one-parameter method taking the value, else the method without parameters.
        internal static MethodInfo Select(Type type, string name, object value)
        {
            var c = Candidates(type, name);
            if (value != null)
            {
                var one = c.FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
                if (one != null) return one;
            }
            return c.FirstOrDefault(m => m.GetParameters().Length == 0) ?? c.FirstOrDefault();
        }

        internal static object Arg(MethodInfo m, object value)
        {
            Type pt = m.GetParameters()[0].ParameterType;
            if (value == null || pt.IsInstanceOfType(value)) return value == null && pt.IsValueType ? Activator.CreateInstance(pt) : value;
            try { return Convert.ChangeType(value, pt); } catch { return value; }
        }

        internal static bool Call(MonoBehaviour b, string name)
        {
            MethodInfo m = Find(b.GetType(), name, 0);
            if (m == null) return false;
            Invoke(b, m, null);
            return true;
        }

        internal static bool Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = Find(b.GetType(), name, 1) ?? Find(b.GetType(), name, 0);
            if (m == null) return false;
            Invoke(b, m, m.GetParameters().Length == 1 ? new[] { Arg(m, arg) } : null);
            return true;
        }

        internal static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
        {
            object result;
            try { result = m.Invoke(b, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return; }
            catch (ArgumentException e) { Debug.LogError($"Failed to call function {m.Name} of class {b.GetType().Name}: {e.Message}"); return; }
            // Any message here, Update included, starts a coroutine when it returns an
            // IEnumerator; Unity does this only for Start and a few other messages.
            if (result is IEnumerator routine && !b.m_Destroyed) b.StartCoroutine(routine);
        }
    }
}
