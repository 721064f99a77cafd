// Stand-in for UnityEngine.SceneManagement (Unity engine; not on any registry). A scene is a builder function
// registered by the host (Engine.RegisterScene); loading runs it at the start of the next frame. Single mode
// destroys every object that is not DontDestroyOnLoad; objects created while a builder runs belong to its scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }

        public string name => SceneManager.Data(m_Handle)?.name;

        internal GameObject[] GetRootGameObjects()
        {
            int h = m_Handle;
            return Engine.LiveObjects().Where(g => g.transform.parent == null && g.m_Scene.m_Handle == h).ToArray();
        }
    }

    public static class SceneManager
    {
        internal sealed class SceneData { public int handle; public string name; public bool loaded; }
        sealed class Pending { public bool unload; public string name; public Scene scene; public LoadSceneMode mode; public AsyncOperation op; }

        static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        static readonly Dictionary<int, SceneData> s_Scenes = new Dictionary<int, SceneData>();
        static readonly List<SceneData> s_Loaded = new List<SceneData>();
        static readonly List<Pending> s_Pending = new List<Pending>();
        static int s_NextHandle = 1, s_Active;
        static SceneData s_Building;

        const int DontDestroyHandle = -1;
        internal static Scene DontDestroyScene => new Scene(DontDestroyHandle);
        internal static SceneData Data(int handle) => s_Scenes.TryGetValue(handle, out var d) ? d : null;
        internal static Scene SceneForNewObjects => new Scene(s_Building?.handle ?? s_Active);

        static SceneManager() => Reset();

        internal static void Register(string name, Action build) => s_Builders[name] = build;

        // an untitled scene holds what is created before any scene is loaded
        internal static void Reset()
        {
            s_Scenes.Clear(); s_Loaded.Clear(); s_Pending.Clear(); s_Building = null;
            s_Scenes[DontDestroyHandle] = new SceneData { handle = DontDestroyHandle, name = "DontDestroyOnLoad", loaded = true };
            var untitled = new SceneData { handle = s_NextHandle++, name = "", loaded = true };
            s_Scenes[untitled.handle] = untitled;
            s_Loaded.Add(untitled);
            s_Active = untitled.handle;
        }

        public static int sceneCount => s_Loaded.Count;
        public static Scene GetActiveScene() => new Scene(s_Active);
        public static Scene GetSceneAt(int index)
        {
            if (index < 0 || index >= s_Loaded.Count) throw new ArgumentException("Invalid scene index");
            return new Scene(s_Loaded[index].handle);
        }

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Queue(sceneName, mode);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Queue(sceneName, LoadSceneMode.Single);

        static AsyncOperation Queue(string name, LoadSceneMode mode)
        {
            if (name == null || !s_Builders.ContainsKey(name))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            var p = new Pending { name = name, mode = mode, op = new AsyncOperation() };
            s_Pending.Add(p);
            return p.op;
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            SceneData d = Data(scene.m_Handle);
            if (d == null || !d.loaded || d.handle == DontDestroyHandle || s_Loaded.Count <= 1)
            {
                Debug.LogError("Unloading the last loaded scene " + (d?.name ?? "") + " is not supported, or the scene is not loaded.");
                return null;
            }
            var p = new Pending { unload = true, scene = scene, op = new AsyncOperation() };
            s_Pending.Add(p);
            return p.op;
        }

        // start of frame: the loads and unloads asked for before; a load held by allowSceneActivation = false
        // stays at progress 0.9 until it is allowed
        internal static void ProcessPending()
        {
            var list = s_Pending.ToList();
            s_Pending.Clear();
            foreach (Pending p in list)
            {
                // Only the held operation waits here, and the loads and unloads queued after it
                // still run, unlike Unity, where an activation held this way also keeps later
                // scene operations waiting.
                if (!p.op.allowSceneActivation) { s_Pending.Add(p); p.op.m_Progress = 0.9f; continue; }
                if (p.unload) Unload(Data(p.scene.m_Handle));
                else Load(p.name, p.mode);
                p.op.Complete();
            }
        }

        static void Unload(SceneData d)
        {
            if (d == null || !d.loaded) return;
            foreach (GameObject root in new Scene(d.handle).GetRootGameObjects()) Engine.DestroyNow(root);
            d.loaded = false;
            s_Loaded.Remove(d);
            if (s_Active == d.handle && s_Loaded.Count > 0) s_Active = s_Loaded[0].handle;
        }

        static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (SceneData old in s_Loaded.ToList()) Unload(old);
            var d = new SceneData { handle = s_NextHandle++, name = name, loaded = true };
            s_Scenes[d.handle] = d;
            s_Loaded.Add(d);
            if (mode == LoadSceneMode.Single || s_Loaded.Count == 1) s_Active = d.handle;
            s_Building = d;
            Engine.Suspend();
            try { s_Builders[name](); }
            catch (Exception e) { Debug.LogException(e); }
            finally
            {
                s_Building = null;
                Engine.Resume();
            }
        }
    }
}
