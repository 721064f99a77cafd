/*
 * Turns a click into a side change by showing the paired object, hiding the bowling UI, calling
 * ChangeSides with the over-change flag and hiding itself. While active it cancels any running
 * player-info cutscene each frame, unless a start or tournament-end cutscene is flagged, and shows
 * only the own-side button. When enabled with no cutscene, it brings the bowling UI back after
 * three seconds if it is still hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bowlSideChanger : MonoBehaviour
{

    public GameManager _gameManager;
    public GameObject otherObj;
    public bool isOverChange;

    public GameObject bowlUI;
    public GameObject mybtn;
    public GameObject oppbtn;

    public void OnMouseUpFn()
    {
        otherObj.SetActive(true);

        bowlUI.SetActive(false);

        _gameManager.ChangeSides(isOverChange);

        // Deactivating itself runs OnDisable, which hides both buttons.
        this.gameObject.SetActive(false);

    }
    private void OnEnable()
    {
        // This branch also resets all objects and skips the delayed bowling-UI check.
        if (_gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun || _gameManager.cutscene.activeInHierarchy)
        {

            _gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;

            _gameManager.cutscene.SetActive(false);

            _gameManager.mainCanvas.enabled = true;

            _gameManager.mainUMPCam.enabled = false;

            _gameManager.resetAllObj();
        }
        else
        {
            StartCoroutine(chkforBowlUI());
        }

    }
    IEnumerator chkforBowlUI()
    {
        yield return new WaitForSeconds(3f);

        if (!bowlUI.activeInHierarchy)
        {
            bowlUI.SetActive(true);
        }
    }

    private void Update()
    {
       
        if (_gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isStartCutsceneRun || _gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().istoureendCutsceneRun)
        {
            return;
        }
        else
        {
            if (_gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun || _gameManager.cutscene.activeInHierarchy)
            {

                _gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;

                _gameManager.cutscene.SetActive(false);

                _gameManager.mainUMPCam.enabled = false;
            }
            // This runs every frame, so while this object is active it overrides any other code
            // that turns these buttons off.
            _gameManager.mainCanvas.enabled = true;
            mybtn.SetActive(true);
            oppbtn.SetActive(false);
        }
    }

    private void OnDisable()
    {
        mybtn.SetActive(false);
        oppbtn.SetActive(false);
    }


}
