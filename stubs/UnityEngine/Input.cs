// Stand-in for UnityEngine.Input and UnityEngine.KeyCode (Unity engine; not on any registry). There is no
// keyboard or mouse: the host presses keys and moves the pointer through Engine.PressKey / Engine.MousePosition.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, S = 115, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();
        static readonly List<KeyValuePair<KeyCode, bool>> s_Queued = new List<KeyValuePair<KeyCode, bool>>();

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode key) => s_Down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_Up.Contains(key);

        internal static void Queue(KeyCode key, bool down) { lock (s_Queued) s_Queued.Add(new KeyValuePair<KeyCode, bool>(key, down)); }

        // key changes queued by the host take effect at the start of the next frame, one change per key per frame
        internal static void BeginFrame()
        {
            s_Down.Clear(); s_Up.Clear();
            lock (s_Queued)
            {
                var done = new HashSet<KeyCode>();
                for (int i = 0; i < s_Queued.Count; i++)
                {
                    var q = s_Queued[i];
                    if (!done.Add(q.Key)) continue;
                    if (q.Value) { if (s_Held.Add(q.Key)) s_Down.Add(q.Key); }
                    else if (s_Held.Remove(q.Key)) s_Up.Add(q.Key);
                    s_Queued.RemoveAt(i--);
                }
            }
        }

        internal static void Reset()
        {
            s_Held.Clear(); s_Down.Clear(); s_Up.Clear();
            lock (s_Queued) s_Queued.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
