// Replacement for Firebase.RemoteConfig (Firebase Remote Config, a server that can't be had here): the "server"
// values are the settings file shipped with the game, data/remote-config.json (key -> string). FetchAsync reads
// it (a completed Task); ActivateFetched makes the fetched values the ones GetValue returns, as the SDK does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Firebase.RemoteConfig
{
    public enum LastFetchStatus { Success, Failure, Pending }

    public enum FetchFailureReason { Invalid, Throttled, Error }

    public static class FirebaseRemoteConfig
    {
        static readonly object s_Gate = new object();
        static Dictionary<string, string> s_Fetched;
        static Dictionary<string, string> s_Active = new Dictionary<string, string>();
        static readonly ConfigInfo s_Info = new ConfigInfo();

        internal static string SettingsPath => Path.Combine(AppContext.BaseDirectory, "data", "remote-config.json");

        public static ConfigInfo Info => s_Info;

        /// <summary>
        /// cacheExpiration is ignored in this stub: every call reads the settings file again,
        /// whereas the SDK returns values from its cache when they were fetched within that time.
        /// </summary>
        public static Task FetchAsync(TimeSpan cacheExpiration)
        {
            lock (s_Gate)
            {
                try
                {
                    var values = new Dictionary<string, string>();
                    using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(SettingsPath)))
                        foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                            values[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
                    s_Fetched = values;
                    s_Info.LastFetchStatus = LastFetchStatus.Success;
                    s_Info.FetchTime = DateTime.UtcNow;
                    return Task.CompletedTask;
                }
                catch (Exception e)
                {
                    s_Info.LastFetchStatus = LastFetchStatus.Failure;
                    s_Info.LastFetchFailureReason = FetchFailureReason.Error;
                    return Task.FromException(new FirebaseException(1, "Remote Config fetch failed: " + e.Message));
                }
            }
        }

        /// <summary>True when fetched values not yet active were made active.</summary>
        public static bool ActivateFetched()
        {
            lock (s_Gate)
            {
                if (s_Fetched == null) return false;
                s_Active = s_Fetched;
                s_Fetched = null;
                return true;
            }
        }

        public static ConfigValue GetValue(string key) => GetValue(key, null);

        /// <summary>
        /// namespace_ is ignored here and every key comes from the one active set, unlike the SDK,
        /// which looks the key up in the named namespace.
        /// </summary>
        public static ConfigValue GetValue(string key, string namespace_)
        {
            lock (s_Gate)
            {
                string value;
                return new ConfigValue(s_Active.TryGetValue(key, out value) ? value : "");
            }
        }
    }

    public struct ConfigValue
    {
        readonly string m_Value;

        internal ConfigValue(string value) { m_Value = value; }

        public string StringValue => m_Value ?? "";
    }

    public sealed class ConfigInfo
    {
        public LastFetchStatus LastFetchStatus { get; internal set; } = LastFetchStatus.Pending;

        public FetchFailureReason LastFetchFailureReason { get; internal set; } = FetchFailureReason.Invalid;

        public DateTime FetchTime { get; internal set; }
    }
}
