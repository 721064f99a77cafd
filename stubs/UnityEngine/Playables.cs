// Stand-in for UnityEngine.Playables.PlayableDirector (Unity engine, Timeline; not on any registry). There are
// no timeline assets: the director keeps its play state.
namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }

    public class PlayableDirector : Behaviour
    {
        public PlayState state { get; private set; } = PlayState.Paused;
        public void Play() => state = PlayState.Playing;
        public void Pause() => state = PlayState.Paused;
    }
}
