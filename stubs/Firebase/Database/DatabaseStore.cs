// Replacement for the Firebase Realtime Database (a server that can't be had here): an in-memory JSON tree saved
// under Application.persistentDataPath (firebase-database.json) after every write. It is read at first use and read
// again whenever that file or folder changed (e.g. a fresh CRICKET_DATA folder after UnityEngine.Engine.Reset);
// an empty database is filled from the seed shipped with the game (data/firebase-seed.json).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Firebase.Database
{
    internal static class DatabaseStore
    {
        static readonly object s_Gate = new object();
        static readonly LocalFile s_File = new LocalFile("firebase-database.json");
        static Dictionary<string, object> s_Root;

        internal static string SeedPath => Path.Combine(AppContext.BaseDirectory, "data", "firebase-seed.json");

        static Dictionary<string, object> Root
        {
            get
            {
                if (s_Root == null || s_File.Changed()) Load();
                return s_Root;
            }
        }

        static void Load()
        {
            string text = s_File.Read();
            s_Root = (string.IsNullOrWhiteSpace(text) ? null : Normalize(Parse(text))) as Dictionary<string, object>;
            if (s_Root == null && File.Exists(SeedPath))
                s_Root = Normalize(Parse(File.ReadAllText(SeedPath))) as Dictionary<string, object>;
            if (s_Root == null) s_Root = new Dictionary<string, object>();
        }

        internal static string[] Split(string path) =>
            (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);

        /// <summary>A copy of the node at the path (null when there is none).</summary>
        internal static object Get(string[] path)
        {
            lock (s_Gate)
            {
                object node = Root;
                foreach (string key in path)
                {
                    var dict = node as Dictionary<string, object>;
                    if (dict == null || !dict.TryGetValue(key, out node)) return null;
                }
                return Copy(node);
            }
        }

        /// <summary>Replaces the node at the path (null or an empty branch removes it).</summary>
        internal static void Set(string[] path, object value)
        {
            lock (s_Gate)
            {
                object node = Normalize(value);
                if (path.Length == 0) s_Root = node as Dictionary<string, object> ?? new Dictionary<string, object>();
                else SetAt(Root, path, 0, node);
                Save();
            }
        }

        /// <summary>Sets each child (a key may be a path) below the node, leaving the other children as they are.</summary>
        internal static void Update(string[] path, IDictionary<string, object> values)
        {
            lock (s_Gate)
            {
                Dictionary<string, object> root = Root;
                foreach (KeyValuePair<string, object> kv in values)
                {
                    string[] sub = Split(kv.Key);
                    string[] full = new string[path.Length + sub.Length];
                    path.CopyTo(full, 0);
                    sub.CopyTo(full, path.Length);
                    if (full.Length == 0) continue;
                    SetAt(root, full, 0, Normalize(kv.Value));
                }
                Save();
            }
        }

        static void SetAt(Dictionary<string, object> node, string[] path, int i, object value)
        {
            string key = path[i];
            if (i == path.Length - 1)
            {
                if (value == null) node.Remove(key);
                else node[key] = value;
                return;
            }
            object existing;
            var child = node.TryGetValue(key, out existing) ? existing as Dictionary<string, object> : null;
            if (child == null)
            {
                if (value == null) return;
                child = new Dictionary<string, object>();
                node[key] = child;
            }
            SetAt(child, path, i + 1, value);
            if (child.Count == 0) node.Remove(key);
        }

        // Firebase's value types: branch = Dictionary<string, object>, integers as long, other numbers as double,
        // string, bool. Lists become branches keyed 0..n-1; an empty branch is no value.
        internal static object Normalize(object value)
        {
            switch (value)
            {
                case null: return null;
                case string s: return s;
                case bool b: return b;
                case int _: case long _: case short _: case byte _: case sbyte _: case ushort _: case uint _:
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case ulong ul: return (long)ul;
                case float _: case double _: case decimal _:
                    double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    return Math.Floor(d) == d && Math.Abs(d) < 9.2e18 ? (object)(long)d : d;
                case IDictionary dict:
                    var branch = new Dictionary<string, object>();
                    foreach (DictionaryEntry e in dict)
                    {
                        object v = Normalize(e.Value);
                        if (v != null) branch[Convert.ToString(e.Key, CultureInfo.InvariantCulture)] = v;
                    }
                    return branch.Count > 0 ? branch : null;
                case IEnumerable list:
                    var items = new Dictionary<string, object>();
                    int i = 0;
                    foreach (object item in list)
                    {
                        object v = Normalize(item);
                        if (v != null) items[i.ToString(CultureInfo.InvariantCulture)] = v;
                        i++;
                    }
                    return items.Count > 0 ? items : null;
                default:
                    throw new DatabaseException("Invalid type " + value.GetType().FullName + " for a database value");
            }
        }

        // deep copy with children in Firebase's key order
        static object Copy(object node)
        {
            var dict = node as Dictionary<string, object>;
            if (dict == null) return node;
            var keys = new List<string>(dict.Keys);
            keys.Sort(KeyOrder);
            var copy = new Dictionary<string, object>();
            foreach (string k in keys) copy[k] = Copy(dict[k]);
            return copy;
        }

        /// <summary>Firebase orders keys that are 32-bit integers first (numerically), then the others as strings.</summary>
        internal static int KeyOrder(string a, string b)
        {
            int ia, ib;
            bool na = int.TryParse(a, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out ia) && ia.ToString(CultureInfo.InvariantCulture) == a;
            bool nb = int.TryParse(b, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out ib) && ib.ToString(CultureInfo.InvariantCulture) == b;
            if (na && nb) return ia.CompareTo(ib);
            if (na) return -1;
            if (nb) return 1;
            return string.CompareOrdinal(a, b);
        }

        static void Save() => s_File.Write(ToJson(s_Root));

        // ---- JSON ----
        internal static object Parse(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
                return FromElement(doc.RootElement);
        }

        static object FromElement(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) dict[p.Name] = FromElement(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray()) list.Add(FromElement(item));
                    return list;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    return e.TryGetInt64(out l) ? (object)l : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        internal static string ToJson(object node)
        {
            using (var stream = new MemoryStream())
            {
                using (var w = new Utf8JsonWriter(stream))
                    Write(w, node);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        static void Write(Utf8JsonWriter w, object node)
        {
            switch (node)
            {
                case null: w.WriteNullValue(); break;
                case string s: w.WriteStringValue(s); break;
                case bool b: w.WriteBooleanValue(b); break;
                case long l: w.WriteNumberValue(l); break;
                case double d: w.WriteNumberValue(d); break;
                case Dictionary<string, object> dict:
                    w.WriteStartObject();
                    foreach (KeyValuePair<string, object> kv in dict)
                    {
                        w.WritePropertyName(kv.Key);
                        Write(w, kv.Value);
                    }
                    w.WriteEndObject();
                    break;
            }
        }
    }

    public class DatabaseException : Exception
    {
        public DatabaseException(string message) : base(message) { }
    }
}
