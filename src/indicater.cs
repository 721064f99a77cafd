/*
 * When enabled, passes its info string and pause flag to the timeline playback handler on _parent.
 */
using UnityEngine;
public class indicater :MonoBehaviour
{
    public string info;
    public bool ispaused = true;
    public GameObject _parent;
    void OnEnable()
    {
            _parent.GetComponent<timelineEditorPlayback>().getState(info,ispaused);
        
    }
}
