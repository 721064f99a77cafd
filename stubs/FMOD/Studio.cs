// Plain stand-in for FMOD.Studio (FMOD Studio API; no audio output here): Bus keeps its volume, EventInstance
// keeps its event path, whether it plays and what it is attached to. A default (never created) instance is an
// invalid handle, as in FMOD.
using UnityEngine;

namespace FMOD
{
    public enum RESULT { OK = 0, ERR_INVALID_HANDLE = 30 }
}

namespace FMOD.Studio
{
    public enum STOP_MODE { ALLOWFADEOUT, IMMEDIATE }

    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }

    public struct Bus
    {
        readonly string m_Path;

        internal Bus(string path) { m_Path = path; }

        public RESULT setVolume(float volume)
        {
            if (m_Path == null) return RESULT.ERR_INVALID_HANDLE;
            FMODUnity.RuntimeManager.SetBusVolume(m_Path, volume);
            return RESULT.OK;
        }

        public RESULT getVolume(out float volume)
        {
            volume = m_Path == null ? 0f : FMODUnity.RuntimeManager.BusVolume(m_Path);
            return m_Path == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
    }

    public struct EventInstance
    {
        internal sealed class State
        {
            internal State(string path) { Path = path; }
            internal readonly string Path;
            internal bool Playing;
            internal Transform Attached;
        }

        internal readonly State m_State;

        internal EventInstance(State state) { m_State = state; }

        public RESULT start()
        {
            if (m_State == null) return RESULT.ERR_INVALID_HANDLE;
            m_State.Playing = true;
            return RESULT.OK;
        }

        /// <summary>
        /// The mode is ignored in this stub, so both modes stop at once, unlike FMOD, where
        /// ALLOWFADEOUT lets the event fade out and report STOPPING first.
        /// </summary>
        public RESULT stop(STOP_MODE mode)
        {
            if (m_State == null) return RESULT.ERR_INVALID_HANDLE;
            m_State.Playing = false;
            return RESULT.OK;
        }

        public bool isValid() { return m_State != null; }

        public RESULT release()
        {
            return m_State == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }

        public RESULT getPlaybackState(out PLAYBACK_STATE state)
        {
            // This stub reports only PLAYING or STOPPED, while FMOD can also report STARTING,
            // SUSTAINING and STOPPING.
            state = m_State != null && m_State.Playing ? PLAYBACK_STATE.PLAYING : PLAYBACK_STATE.STOPPED;
            return m_State == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
    }
}
