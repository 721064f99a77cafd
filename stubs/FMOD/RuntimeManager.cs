// Plain stand-in for FMODUnity.RuntimeManager (FMOD Studio for Unity; no audio output here): makes event
// instances and buses; a bus remembers its volume for the life of the process.
using System.Collections.Generic;
using FMOD.Studio;
using UnityEngine;

namespace FMODUnity
{
    public static class RuntimeManager
    {
        static readonly Dictionary<string, float> s_BusVolumes = new Dictionary<string, float>();

        public static EventInstance CreateInstance(string path) => new EventInstance(new EventInstance.State(path));

        public static void AttachInstanceToGameObject(EventInstance instance, Transform transform, Rigidbody rigidBody)
        {
            if (instance.m_State != null) instance.m_State.Attached = transform;
        }

        public static Bus GetBus(string path) => new Bus(path);

        internal static float BusVolume(string path)
        {
            lock (s_BusVolumes)
            {
                float v;
                return s_BusVolumes.TryGetValue(path, out v) ? v : 1f;
            }
        }

        internal static void SetBusVolume(string path, float volume)
        {
            lock (s_BusVolumes) s_BusVolumes[path] = volume;
        }
    }
}
