// Stand-in for UnityEngine.AudioSource (Unity engine; not on any registry). No sound is played; what is set is kept.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float m_Volume = 1f;
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }

        public void Play() { }
    }
}
