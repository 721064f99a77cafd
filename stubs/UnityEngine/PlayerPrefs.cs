// Stand-in for UnityEngine.PlayerPrefs (Unity engine; not on any registry): int/float/string values kept in
// memory and saved to playerprefs.json under Application.persistentDataPath (on Save, at the end of each frame
// in which something changed, and on Application.Quit). Loaded lazily; Engine.Reset makes it re-read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values;
        static bool s_Dirty;

        /// <summary>
        /// Unity keeps these values in a per-platform store, such as the registry on Windows or a
        /// plist on macOS, while this stub writes them to a single JSON file.
        /// </summary>
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                {
                    using var doc = JsonDocument.Parse(File.ReadAllText(FilePath));
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                    {
                        string type = p.Value.GetProperty("t").GetString();
                        JsonElement v = p.Value.GetProperty("v");
                        s_Values[p.Name] = type == "i" ? v.GetInt32() : type == "f" ? (object)v.GetSingle() : v.GetString();
                    }
                }
                return s_Values;
            }
        }

        static void Set(string key, object value) { Values[key] = value; s_Dirty = true; }
        static T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) s_Dirty = true; }
        public static void DeleteAll() { Values.Clear(); s_Dirty = true; }

        public static void Save()
        {
            if (s_Values == null) return;
            using (var stream = File.Create(FilePath))
            using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true }))
            {
                w.WriteStartObject();
                foreach (var kv in s_Values)
                {
                    w.WriteStartObject(kv.Key);
                    switch (kv.Value)
                    {
                        case int i: w.WriteString("t", "i"); w.WriteNumber("v", i); break;
                        case float f: w.WriteString("t", "f"); w.WriteNumber("v", f); break;
                        default: w.WriteString("t", "s"); w.WriteString("v", (string)kv.Value); break;
                    }
                    w.WriteEndObject();
                }
                w.WriteEndObject();
            }
            s_Dirty = false;
        }

        internal static void SaveIfDirty() { if (s_Dirty) Save(); }
        internal static void Reset() { s_Values = null; s_Dirty = false; }
    }
}
