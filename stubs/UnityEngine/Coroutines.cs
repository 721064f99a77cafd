// Stand-in for Unity's coroutine scheduler and yield instructions (UnityEngine.Coroutine, YieldInstruction,
// WaitForSeconds, WaitForSecondsRealtime, CustomYieldInstruction, AsyncOperation) and of MonoBehaviour.Invoke
// (Unity engine; not on any registry).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_WaitUntil = -1f;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntil < 0f) m_WaitUntil = Time.realtimeSinceStartup + waitTime;
                bool wait = Time.realtimeSinceStartup < m_WaitUntil;
                if (!wait) m_WaitUntil = -1f;
                return wait;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;
        public bool isDone => m_IsDone;
        public float progress => m_IsDone ? 1f : m_Progress;
        public bool allowSceneActivation { get; set; } = true;
        internal void Complete() => m_IsDone = true;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal object m_Current;
        internal int m_YieldFrame;
        internal float m_WaitUntil;
        internal bool m_Done;
        internal Coroutine() { }
    }

    static class Coroutines
    {
        static readonly List<Coroutine> s_All = new List<Coroutine>();

        internal static void Reset() => s_All.Clear();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || !owner.gameObject.activeInHierarchy || owner.gameObject.IsPrefabAsset)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                return null;
            }
            var c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            s_All.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_All.Where(c => c.m_Owner == (object)owner && !c.m_Done && which(c)).ToList())
            {
                c.m_Done = true;
                s_All.Remove(c);
            }
        }

        // runs the routine to its next yield
        static void Step(Coroutine c)
        {
            while (true)
            {
                bool more;
                try { more = c.m_Routine.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; }
                if (c.m_Done) return;              // stopped from inside
                if (!more) { Finish(c); return; }
                object y = c.m_Routine.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction))
                    y = c.m_Owner.m_Destroyed ? null : Start(c.m_Owner, nested, null);
                if (y is Coroutine inner && inner.m_Done) continue;
                c.m_Current = y;
                c.m_YieldFrame = Time.frameCount;
                if (y is WaitForSeconds w) c.m_WaitUntil = Time.time + w.m_Seconds;
                return;
            }
        }

        static void Finish(Coroutine c)
        {
            c.m_Done = true;
            s_All.Remove(c);
            foreach (Coroutine w in s_All.Where(x => x.m_Current == (object)c && !x.m_Done).ToList())
                if (!w.m_Done) Step(w);
        }

        internal static void Resume()
        {
            foreach (Coroutine c in s_All.ToList())
            {
                if (c.m_Done) continue;
                MonoBehaviour o = c.m_Owner;
                if (o.m_Destroyed || !o.gameObject.activeInHierarchy) { c.m_Done = true; s_All.Remove(c); continue; }
                if (Ready(c)) Step(c);
            }
        }

        // yield null and the others resume in a later frame than the one they were yielded in
        static bool Ready(Coroutine c)
        {
            if (c.m_Current is Coroutine inner) return inner.m_Done;
            if (Time.frameCount <= c.m_YieldFrame) return false;
            switch (c.m_Current)
            {
                case WaitForSeconds _: return Time.time >= c.m_WaitUntil;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction ci: return !ci.keepWaiting;
                default: return true;
            }
        }
    }

    static class Invokes
    {
        sealed class Entry { public MonoBehaviour owner; public string method; public float at; }
        static readonly List<Entry> s_All = new List<Entry>();

        internal static void Reset() => s_All.Clear();

        internal static void Add(MonoBehaviour owner, string method, float time)
        {
            if (Messages.Find(owner.GetType(), method, 0) == null)
            {
                Debug.LogError($"Trying to Invoke method: {owner.GetType().Name}.{method} couldn't be called.");
                return;
            }
            s_All.Add(new Entry { owner = owner, method = method, at = Time.time + time });
        }

        internal static void Run()
        {
            foreach (Entry e in s_All.ToList())
            {
                if (!s_All.Contains(e)) continue;
                if (e.owner.m_Destroyed) { s_All.Remove(e); continue; }
                if (Time.time < e.at) continue;
                s_All.Remove(e);
                MethodInfo m = Messages.Find(e.owner.GetType(), e.method, 0);
                if (m != null) Messages.Invoke(e.owner, m, null);
            }
        }
    }
}
