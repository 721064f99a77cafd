// Stand-in for UnityEngine.Application (Unity engine; not on any registry). persistentDataPath is the folder
// named by the environment variable CRICKET_DATA (default: CricketCareer under the temp folder).
using System;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        static string s_DataPath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void RaiseLog(string condition, string stackTrace, LogType type) => logMessageReceived?.Invoke(condition, stackTrace, type);

        public static string persistentDataPath
        {
            get
            {
                if (s_DataPath == null)
                {
                    string dir = Environment.GetEnvironmentVariable("CRICKET_DATA");
                    if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "CricketCareer");
                    Directory.CreateDirectory(dir);
                    s_DataPath = dir;
                }
                return s_DataPath;
            }
        }
        public static string productName => "Cricket Career";
        /// <summary>
        /// Fixed here; Unity reports the device's real connection state.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        // no browser here: the request is logged
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

        public static void Quit() => Quit(0);
        /// <summary>
        /// Unlike Unity's player, the process is not ended: a flag is set for the host,
        /// OnApplicationQuit is sent and PlayerPrefs saved, once.
        /// </summary>
        public static void Quit(int exitCode)
        {
            if (Engine.QuitRequested) return;
            Engine.QuitRequested = true;
            foreach (GameObject go in Engine.AllObjects)
                foreach (var mb in go.GetComponents<MonoBehaviour>()) Messages.Call(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        internal static void Reset() { s_DataPath = null; }
    }
}
