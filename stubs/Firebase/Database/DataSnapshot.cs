// Replacement for Firebase.Database.DataSnapshot (Firebase Realtime Database, a server that can't be had here): a
// copy of one node of the local JSON tree as read. Value is Dictionary<string, object> for a branch, else
// string / long / double / bool, or null when nothing is there.
using System.Collections.Generic;

namespace Firebase.Database
{
    public sealed class DataSnapshot
    {
        readonly object m_Value;

        internal DataSnapshot(string key, object value)
        {
            Key = key;
            m_Value = value;
        }

        public string Key { get; private set; }

        public object Value => m_Value;

        public bool Exists => m_Value != null;

        public long ChildrenCount => m_Value is Dictionary<string, object> d ? d.Count : 0;

        public IEnumerable<DataSnapshot> Children
        {
            get
            {
                if (m_Value is Dictionary<string, object> d)
                    foreach (KeyValuePair<string, object> kv in d) yield return new DataSnapshot(kv.Key, kv.Value);
            }
        }

        public DataSnapshot Child(string path)
        {
            object node = m_Value;
            string[] segments = DatabaseStore.Split(path);
            foreach (string key in segments)
            {
                var d = node as Dictionary<string, object>;
                if (d == null || !d.TryGetValue(key, out node)) { node = null; break; }
            }
            return new DataSnapshot(segments.Length == 0 ? Key : segments[segments.Length - 1], node);
        }
    }
}
