using UnityEngine;

/// <summary>
/// RecordGamePlay adds this to every recorded character before a replay (once per character).
/// During playback the poses come from the recording, so the animation events the clips raise
/// need no handling here; the component only marks the character as replay-ready.
/// </summary>
public class animatorEventsForPlay : MonoBehaviour
{
}
