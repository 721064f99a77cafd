/*
 * Drives a timeline's PlayableDirector and reports to the playerInfoCutscene on _returnObj.
 * Timeline markers call getState, which either pauses playback or restores the reset object and
 * runs the cutscene step named by the marker. resumeDirector continues playback after a pause.
 */
using UnityEngine;
using UnityEngine.Playables;
using System;

public class timelineEditorPlayback : MonoBehaviour
{
    public GameObject _returnObj;
    PlayableDirector director;
    public bool isHideGameCanvas;
    public Canvas GameCanvas;
    public GameObject resetObjCall;
    public int PauseFrames = 10;

    void OnEnable(){
        director=gameObject.GetComponent<PlayableDirector>();
        // With a reset object set, this timeline registers itself with the cutscene as the pending
        // reset.
        if (resetObjCall){
            _returnObj.GetComponent<playerInfoCutscene>().resetObj = this.gameObject;
            _returnObj.GetComponent<playerInfoCutscene>().isresetObjAvailable = true;
        }
    }

    public void getState(string info,bool val)
    {
        // A pausing marker only pauses playback. Any other marker first restores the reset object,
        // then runs the step named by info; an unrecognised name does nothing more.
        if (!val)
        {
            if (resetObjCall){
                hideResetObj();
            }
            if(info == "end"){
            _returnObj.GetComponent<playerInfoCutscene>().endOfCutScene();
            }else if(info=="drsChk"){
                    _returnObj.GetComponent<playerInfoCutscene>().DRS3rdUmp();
            }else if(info=="startDrsReplay"){
                _returnObj.GetComponent<playerInfoCutscene>().DRSReplay();
            }else if(info=="matchEnd"){
                _returnObj.GetComponent<playerInfoCutscene>().endofMatch();                            
            }
        }

        else
        {
            director.Pause();
        }
    }

    public void hideResetObj(){
        // The cutscene's flag is cleared before ResetObj is sent to every component on
        // resetObjCall.
        _returnObj.GetComponent<playerInfoCutscene>().isresetObjAvailable = false;
        resetObjCall.SendMessage("ResetObj");

    }

    // Update is called once per frame
    void Update()
    {
        // While this flag is set, the game canvas is disabled again every frame, overriding
        // anything that enables it.
        if (isHideGameCanvas)
        {
            GameCanvas.enabled = false;

        }
    }

    public void resumeDirector()
    {

        // Exceptions from Play, such as when director was never fetched because OnEnable has not
        // run, are logged instead of thrown.
        try{
        director.Play();

        }catch(Exception e){
            Debug.Log(e);
        }

    }
}
