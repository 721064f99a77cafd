/*
 * Runs the match's in-game cutscenes: milestone, wicket, appeal, DRS, toss, over-end, entry and
 * win scenes, each a child object under one cutscene root. Each show method switches off the main
 * and umpire cameras, strips and parks the character animators, hides the other scene objects,
 * then turns on one scene and records it in last_Active. Every frame, Update keeps that scene the
 * only active one and restarts the start-of-innings or tour-end scene if the root turns off.
 * endOfCutScene is the single exit point: it either queues the next scene from cutScenes or hands
 * control back to gameplay through the game manager's reset calls.
 */
using RootMotion.Dynamics;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using RootMotion.FinalIK;
using TMPro;

/// <summary>
/// Most show methods call hideAll and removeAllAnimators before turning on their scene, so only one
/// scene object and its root end up active.
/// </summary>
public class playerInfoCutscene : MonoBehaviour
{
    public GameObject partnership;
    public GameObject bowlerInfo;
    public GameObject fiftyhundred;
    public GameObject wicketDetail;
    public GameObject[] animatorObj;
    public GameObject partnership_cutscene;
    public GameObject hundred_cutscene;
    public GameObject fifty_cutscene;
    public GameObject wicketDetail_cutscene;
    public GameObject wicketDetail_cutscene_low;
    public GameObject _overEnd_cutscene;
    public GameObject _teamEntry_cutscene;
    public GameObject _teamEntry_cutscene_inn2;
    public GameObject _two_BatsmanEntry_cutscene;
    public GameObject _one_BatsmanEntry_cutscene;
    public GameObject _haddle_cutscene;
    public GameObject _bowlerApple_bold_cutscene;
    public GameObject _bowlerApple_lbw_cutscene;
    public GameObject _bowlerApple_lbw_cutscene_countinue;
    public GameObject _bowlerDisappointment_cutscene;
    public GameObject _CaptonDisappointment_cutscene;
    public GameObject _toss_cutscene;
    public GameObject _bowlerShiningball_cutscene;
    public GameObject _drsCall_batsman_cutscene;
    public GameObject _drsCall_bowler_cutscene;
    public GameObject _drsCall_wicket;
    public GameObject _drsCall_wicket_correct;
    public GameObject _drsCall_notOut;
    public GameObject _drsCall_3dUmp;
    public GameObject _batwin_cutscene;
    public GameObject _bowlwin_cutscene;
    public GameObject _taunting;
    public GameObject _discus1;
    public GameObject _discus2;
    public GameObject _parent_cutscene;
    public GameObject _tourwinner;
    public GameManager _gameManager;
    /// <summary>
    /// Empty means no follow-up and endOfCutScene returns to play; "yes" means endOfCutScene reads
    /// cutScenes[currentScene]; "mainmenu" makes it leave the match scene.
    /// </summary>
    public string nextCutScene = string.Empty;
    /// <summary>
    /// Queue of named follow-up scenes walked by endOfCutScene; maxScene is how many entries are in
    /// use and currentScene is the next index to play.
    /// </summary>
    public string[] cutScenes = new string[5];
    /// <summary>
    /// DrsBending starts at 2 and only DRS_correctWKT changes it, by decrementing.
    /// </summary>
    public int maxScene = 3, currentScene, DrsBending = 2;
    public Canvas gameCanvas;
    private bool isTossScene = false;
    public Canvas SkipCutscene;
    /// <summary>
    /// isStartCutsceneRun and istoureendCutsceneRun make Update restart the start or tour-end scene
    /// whenever the cutscene root becomes inactive.
    /// </summary>
    public bool isCutSceneRun, isStartCutsceneRun, istoureendCutsceneRun;
    public bool isresetObjAvailable;
    public GameObject resetObj;
    public GameObject batsmanSelection;
    public Camera mainCam, mainUMPCam;
    public GameObject skipBtnObj, drsBtn, overend_dupObj;
    public Camera cutsceneCam;
    /// <summary>
    /// last_Active is the scene Update keeps enabled while a cutscene runs; any other entry of
    /// allCutscenes that turns on is switched back off.
    /// </summary>
    public GameObject cutsceneBrain, last_Active;

    public GameObject[] allCutscenes;

    /// <summary>
    /// Characters whose animator controller is stripped are moved here, far from the play area.
    /// </summary>
    Vector3 defaultPos = new Vector3(1000, 1000, 1000);

    /// <summary>
    /// Name of the start scene Update re-launches: "teamEntryStart" or "twobatsmanEntryStart"; any
    /// other value re-launches nothing.
    /// </summary>
    string startcutscenename = string.Empty;

    public GameObject cutsceneCamObj;
    /// <summary>
    /// Cancels the whole chain: restores normal time, drops replay and start-scene state, sets the
    /// game manager's skip-all flag, then clears nextCutScene so endOfCutScene takes the
    /// return-to-play branch.
    /// </summary>
    public void skipallNext()
    {
        Time.timeScale = 1; _gameManager.isShowReplay = false; startcutscenename = string.Empty;
        isStartCutsceneRun = false; isTossScene = false; _gameManager.isSkipAllCutScene = true;
        // If a huddle or team-entry scene is up during the user's own innings, the wicket display
        // is marked as already shown.
        if (_haddle_cutscene.activeInHierarchy || _teamEntry_cutscene.activeInHierarchy || _teamEntry_cutscene_inn2.activeInHierarchy)
        {
            if (_gameManager.ScoreCard.currentInn == _gameManager.ScoreCard.myInn)
            {
                _gameManager.ScoreCard.isWktShown = true;
            }
        }
        nextCutScene = string.Empty;
        endOfCutScene();
    }

    /// <summary>
    /// Common reset for every show method: normal time, the cutscene camera back at its fixed local
    /// pose, info panels and most scene objects off, the skip canvas and button on, and the DRS
    /// button off.
    /// </summary>
    void hideAll()
    {
        Time.timeScale = 1;
        cutsceneCamObj.transform.localPosition = new Vector3(-.57f, 1.07f, 5.84f);
        cutsceneCamObj.transform.localRotation = Quaternion.Euler(-1.74f, 179.843f, 360);
        cutsceneCam.enabled = true;
        wicketDetail.SetActive(false);
        fiftyhundred.SetActive(false);
        bowlerInfo.SetActive(false);
        partnership.SetActive(false);

        wicketDetail_cutscene.SetActive(false);
        wicketDetail_cutscene_low.SetActive(false);
        hundred_cutscene.SetActive(false);
        fifty_cutscene.SetActive(false);
        partnership_cutscene.SetActive(false);

        _overEnd_cutscene.SetActive(false);

        _teamEntry_cutscene.SetActive(false);
        _two_BatsmanEntry_cutscene.SetActive(false);
        _one_BatsmanEntry_cutscene.SetActive(false);
        _haddle_cutscene.SetActive(false);
        _parent_cutscene.SetActive(false);

        _bowlerApple_bold_cutscene.SetActive(false);
        _bowlerApple_lbw_cutscene.SetActive(false);
        _bowlerApple_lbw_cutscene_countinue.SetActive(false);
        _bowlerDisappointment_cutscene.SetActive(false);
        _CaptonDisappointment_cutscene.SetActive(false);
        _toss_cutscene.SetActive(false);
        _bowlwin_cutscene.SetActive(false);
        SkipCutscene.enabled = true;
        _teamEntry_cutscene_inn2.SetActive(false);
        _haddle_cutscene.SetActive(false);
        _bowlerShiningball_cutscene.SetActive(false);
        overend_dupObj.SetActive(false);
        _overEnd_cutscene.SetActive(false);
        _drsCall_batsman_cutscene.SetActive(false);
        _drsCall_bowler_cutscene.SetActive(false);
        _drsCall_wicket.SetActive(false);
        _drsCall_notOut.SetActive(false);
        _drsCall_3dUmp.SetActive(false);
        _drsCall_wicket_correct.SetActive(false);
        _discus1.SetActive(false);
        _discus2.SetActive(false);
        _taunting.SetActive(false);
        skipBtnObj.SetActive(true);
        drsBtn.SetActive(false);
    }
    /// <summary>
    /// Shows the partnership scene and its info panel; the panel fills itself through showInfo.
    /// </summary>
    public void showPartnerShip()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        hideAll();
        removeAllAnimators();
        partnership_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
        this.partnership.SetActive(true);
        this.partnership.GetComponent<partnership>().showInfo();
        last_Active = partnership_cutscene;
    }
    /// <summary>
    /// Puts the ball in the bowler's right hand before the shining-ball scene, hides the game
    /// canvas and skip button, and starts reEnableCanvas to bring the canvas back once the scene
    /// ends.
    /// </summary>
    public void showBowlInfo()
    {
        _gameManager.ball.transform.parent = _gameManager.Bowler.GetComponent<Bowler>().rightHand.transform;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        bowlerInfo.SetActive(true);
        bowlerInfo.GetComponent<bowlerInfoShow>().showInfo();
        gameCanvas.enabled = false;
        _bowlerShiningball_cutscene.SetActive(true);
        last_Active = _bowlerShiningball_cutscene;
        _parent_cutscene.SetActive(true);
        skipBtnObj.SetActive(false);
        Time.timeScale = 1;
        StartCoroutine(reEnableCanvas());
    }

    /// <summary>
    /// Runs three checks in order: a pending start scene or tour-end scene returns early and skips
    /// the rest, then the over-end and bowler-ball handling, then the rule that keeps only
    /// last_Active on.
    /// </summary>
    private void Update()
    {
        if (isStartCutsceneRun)
        {
            isCutSceneRun = true;
            // Relaunching only when the root is inactive means a finished or hidden start scene
            // plays again until endOfCutScene clears isStartCutsceneRun.
            if (!_parent_cutscene.activeSelf)
            {
                if (startcutscenename == "twobatsmanEntryStart")
                {
                    twobatsmanEntryStart();
                }
                else if (startcutscenename == "teamEntryStart")
                {
                    teamEntryStart();
                }
            }
            return;
        }

        if (istoureendCutsceneRun)
        {
            isCutSceneRun = true;
            if (!_parent_cutscene.activeSelf)
            {
                playTourWinCutscene();
            }
            return;
        }
        // During the over-end scene the skip and DRS buttons stay hidden and the main canvas stays
        // on.
        if (_overEnd_cutscene.activeInHierarchy && _parent_cutscene.activeInHierarchy)
        {
            skipBtnObj.SetActive(false);
            drsBtn.SetActive(false);
            _gameManager.mainCanvas.enabled = true;
        }

        // Re-pins the ball at the bowler's hand origin every frame while the shining-ball scene
        // runs.
        if (_bowlerShiningball_cutscene.activeInHierarchy)
        {
            _gameManager.ball.transform.parent = _gameManager.Bowler.GetComponent<Bowler>().rightHand.transform;
            _gameManager.ball.transform.localPosition = new Vector3(0, 0, 0);
            removeAllAnimators();
            // When the bowler's height is above 10, the scene object is switched off and on again,
            // which restarts it.
            if (_gameManager.Bowler.transform.position.y > 10)
            {
                _bowlerShiningball_cutscene.SetActive(false);
                _bowlerShiningball_cutscene.SetActive(true);
            }
        }
        else
        {
            bowlerInfo.SetActive(false);
        }

        // Enforces a single active scene: any other entry of allCutscenes that became active is
        // turned off, last_Active is turned back on if needed, and animators are stripped again
        // each frame.
        if (isCutSceneRun && _parent_cutscene.activeInHierarchy && last_Active != null)
        {
            for (int i = 0; i < allCutscenes.Length; i++)
            {
                if (allCutscenes[i] != last_Active && allCutscenes[i].activeInHierarchy)
                {
                    allCutscenes[i].SetActive(false);
                }
            }
            if (!last_Active.activeInHierarchy)
            {
                last_Active.SetActive(true);
            }
            removeAllAnimators();
        }
    }

    /// <summary>
    /// Keeps the game canvas hidden while the cutscene root is active, checking every 0.03 s for at
    /// most 100 steps, about 3 s of scaled time. Then it re-enables the canvas and hides the bowler
    /// info whether the root closed or the steps ran out.
    /// </summary>
    IEnumerator reEnableCanvas()
    {
        for (int i = 0; i < 100; i++)
        {
            if (_parent_cutscene.activeInHierarchy)
            {
                gameCanvas.enabled = false; removeAllAnimators();
                yield return new WaitForSeconds(0.03f);
            }
            else break;
        }
        gameCanvas.enabled = true;
        bowlerInfo.SetActive(false);
    }
    /// <summary>
    /// val indexes the batsman's score; the innings decides the array, Score_myteam before innings
    /// 3 and Score_myteam_inn2 after.
    /// </summary>
    public void showfiftyhundred(int val)
    {
        removeAllAnimators();
        hideAll();
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        if (_gameManager.ScoreCard.currentInn < 3)
        {
            // The remainder after dividing by 100 picks the milestone: a score of 104 leaves 4,
            // below 50, so the hundred scene plays; 57 leaves 57, so the fifty scene plays.
            if (_gameManager.ScoreCard.Score_myteam[val] % 100 < 50)
            {
                last_Active = hundred_cutscene;
                hundred_cutscene.SetActive(true);
                _gameManager.sounds_game.HundredComm();
            }
            else
            {
                last_Active = fifty_cutscene;
                fifty_cutscene.SetActive(true);
                _gameManager.sounds_game.fiftyComm();
            }
        }
        else
        {
            if (_gameManager.ScoreCard.Score_myteam_inn2[val] % 100 < 50)
            {
                last_Active = hundred_cutscene;
                hundred_cutscene.SetActive(true);
                _gameManager.sounds_game.HundredComm();
            }
            else
            {
                last_Active = fifty_cutscene;
                fifty_cutscene.SetActive(true);
                _gameManager.sounds_game.fiftyComm();
            }
        }
        _parent_cutscene.SetActive(true);
        fiftyhundred.SetActive(true);
        fiftyhundred.GetComponent<fiftyhundredshow>().showInfo(val);
    }
    /// <summary>
    /// Plays one of two field-setup discussion scenes.
    /// </summary>
    public void fieldSetupChange()
    {
        hideAll();
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        // Random.Range with ints returns 0 to 19, so values 10 to 19 pick _discus1 and 0 to 9 pick
        // _discus2, an even split.
        if (Random.Range(0, 20) > 9)
        {
            last_Active = _discus1;
            _discus1.SetActive(true);

        }
        else
        {
            last_Active = _discus2;
            _discus2.SetActive(true);
        }
        _parent_cutscene.SetActive(true);
    }
    /// <summary>
    /// Shows the dismissal scene and the out batsman's info panel.
    /// </summary>
    public void showwicketDetail()
    {
        hideAll();
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        // A pending walk-in flag is consumed here and becomes a one-entry queue, so the end of
        // this scene leads into walkinContinue through endOfCutScene.
        if (_gameManager.ScoreCard.isWalkinContinue)
        {
            _gameManager.ScoreCard.isWalkinContinue = false;
            maxScene = 1;
            nextCutScene = "yes";
            cutScenes[0] = "walkinContinue";
            currentScene = 0;
        }
        gameCanvas.enabled = true;
        hideAll();
        // Uses the out batsman's Score_myteam entry: 50 or more picks the high-score wicket scene,
        // otherwise the low one.
        if (_gameManager.ScoreCard.Score_myteam[_gameManager.ScoreCard.lastWkt] >= 50)
        {
            last_Active = wicketDetail_cutscene;
            wicketDetail_cutscene.SetActive(true);
        }
        else
        {
            last_Active = wicketDetail_cutscene_low;
            wicketDetail_cutscene_low.SetActive(true);
        }
        _parent_cutscene.SetActive(true);
        wicketDetail.SetActive(true);
        wicketDetail.GetComponent<walkoutInfoShown>().showInfo();
    }

    /// <summary>
    /// Hides the game canvas unless the over-end scene is up. Each character's scale is reset to 1.
    /// A character that still has a controller loses it, has its LookAtIK weight set to 0 and its
    /// text scaled, and is moved to defaultPos; characters already without a controller are not
    /// moved.
    /// </summary>
    public void removeAllAnimators()
    {
        if (!_overEnd_cutscene.activeInHierarchy)
        {
            gameCanvas.enabled = false;
        }
        for (int i = 0; i < animatorObj.Length; i++)
        {
            animatorObj[i].transform.localScale = new Vector3(1, 1, 1);
            // Assumes every entry of animatorObj carries an Animator; GetComponent would return
            // null otherwise.
            if (animatorObj[i].GetComponent<Animator>().runtimeAnimatorController != null)
            {
                animatorObj[i].GetComponent<Animator>().runtimeAnimatorController = null;
                if (animatorObj[i].GetComponent<LookAtIK>())
                {
                    animatorObj[i].GetComponent<LookAtIK>().solver.IKPositionWeight = 0;
                }
                if (animatorObj[i].GetComponent<AvatarInfo>())
                {
                    animatorObj[i].GetComponent<AvatarInfo>().scaleText(true);
                }
                animatorObj[i].transform.position = defaultPos;
            }
        }
    }

    public void showAllChar()
    {
        for (int i = 0; i < animatorObj.Length; i++)
        {
            animatorObj[i].SetActive(true);
        }
    }

    /// <summary>
    /// Toss scene with skipping disabled; isTossScene makes endOfCutScene skip the gameplay reset
    /// when the toss ends.
    /// </summary>
    public void Start_Toss()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        removeAllAnimators();
        hideAll();
        isTossScene = true;
        gameCanvas.enabled = true;
        last_Active = _toss_cutscene;
        _toss_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
        SkipCutscene.enabled = false;
    }

    /// <summary>
    /// Ends the toss by turning off the toss scene and the root directly, without passing through
    /// endOfCutScene.
    /// </summary>
    public void cutToss()
    {
        isTossScene = false;
        gameCanvas.enabled = true;
        _toss_cutscene.SetActive(false);
        _parent_cutscene.SetActive(false);
    }

    /// <summary>
    /// Turns on the root at once and activates the bowling-win scene after a 0.25 s delay.
    /// </summary>
    public void bowlTeamWinCutscene()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        StartCoroutine(bowlwinCutsceneContinue());
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Repeats the camera and cleanup steps after the wait, then turns on the win scene.
    /// </summary>
    IEnumerator bowlwinCutsceneContinue()
    {
        yield return new WaitForSeconds(0.25f);
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _bowlwin_cutscene;
        _bowlwin_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }
    /// <summary>
    /// Same pattern as bowlTeamWinCutscene, for the batting side's win scene.
    /// </summary>
    public void batTeamWinCutscene()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        _parent_cutscene.SetActive(true);
        StartCoroutine(batwinCutsceneContinue());
    }


    IEnumerator batwinCutsceneContinue()
    {
        yield return new WaitForSeconds(0.25f);
        last_Active = _batwin_cutscene;
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        _parent_cutscene.SetActive(true);
        _batwin_cutscene.SetActive(true);
    }

    /// <summary>
    /// Ends cutscene mode for the end of the match: clears the running flag, restores the game
    /// canvas and turns off the game manager's cutscene object.
    /// </summary>
    public void endofMatch()
    {
        isCutSceneRun = false;
        bowlerInfo.SetActive(false);
        gameCanvas.enabled = true;
        _gameManager.cutscene.SetActive(false);
    }

    /// <summary>
    /// Started as a coroutine: after 3 s it ends the game manager's recording and shows the bowled
    /// appeal scene.
    /// </summary>
    public IEnumerator bowlerApple_bold()
    {
        yield return new WaitForSeconds(3f);
        isCutSceneRun = true;
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        removeAllAnimators();
        _gameManager.endRecord();
        hideAll();
        last_Active = _bowlerApple_bold_cutscene;
        _bowlerApple_bold_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Frees the ball from its parent and reuses the bowled appeal scene object for catches.
    /// </summary>
    public void bowlerApple_Catch()
    {
        _gameManager.ball.transform.parent = null;
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _bowlerApple_bold_cutscene;
        _bowlerApple_bold_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Started as a coroutine: shows the LBW appeal scene after a 2 s wait.
    /// </summary>
    public IEnumerator bowlerApple_lbw()
    {
        yield return new WaitForSeconds(2f);
        isCutSceneRun = true;
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        removeAllAnimators();
        hideAll();
        last_Active = _bowlerApple_lbw_cutscene;
        _bowlerApple_lbw_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Follow-up LBW scene, shown straight away with no delay.
    /// </summary>
    public void bowlerApple_lbw_countinue()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _bowlerApple_lbw_cutscene_countinue;
        _bowlerApple_lbw_cutscene_countinue.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    public void bowlerdissAppoint()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _bowlerDisappointment_cutscene;
        _bowlerDisappointment_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }
    public void captondissAppoint()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _CaptonDisappointment_cutscene;
        _CaptonDisappointment_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }
    public void bowlertaunting()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _taunting;
        _taunting.SetActive(true);
        _parent_cutscene.SetActive(true);
    }
    /// <summary>
    /// Queues the captain's disappointment as a one-entry chain, then shows the bowler's
    /// disappointment. When that ends, endOfCutScene plays the captain scene, currentScene reaches
    /// 1 equal to maxScene, nextCutScene is cleared, and the following end returns to play.
    /// </summary>
    public void noballWktDissappoint()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        maxScene = 1;
        nextCutScene = "yes";
        cutScenes[0] = "captonDissappoint";
        currentScene = 0;
        hideAll();
        bowlerdissAppoint();
    }

    /// <summary>
    /// Start-of-innings chain: team entry, then huddle, then the two-batsman entry. Setting
    /// isStartCutsceneRun lets Update relaunch this method if the root turns off before
    /// endOfCutScene runs.
    /// </summary>
    public void teamEntryStart()
    {
        hideAll();
        _gameManager.setDefalutValues();
        removeAllAnimators();
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isTossScene = false;
        isCutSceneRun = true;
        isStartCutsceneRun = true;
        maxScene = 2;
        startcutscenename = "teamEntryStart";
        nextCutScene = "yes";
        cutScenes[0] = "haddle";
        cutScenes[1] = "twoEntry";
        // When the user's team is not batting, the chain is cut to the huddle alone: maxScene 1
        // and the second slot emptied.
        if (_gameManager.ScoreCard.currentInn != _gameManager.ScoreCard.myInn)
        {
            maxScene = 1;
            cutScenes[1] = string.Empty;
        }
        currentScene = 0;
        _gameManager.hideReplay();
        // Innings 1 uses the first team-entry scene; every other innings uses the inn2 version.
        if (_gameManager.ScoreCard.currentInn == 1)
        {
            last_Active = _teamEntry_cutscene;
            _teamEntry_cutscene.SetActive(true);
        }
        else
        {
            last_Active = _teamEntry_cutscene_inn2;
            _teamEntry_cutscene_inn2.SetActive(true);
        }
        _parent_cutscene.SetActive(true);
    }

    public void fielderhaddleStart()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _haddle_cutscene;
        _haddle_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Entry scene for one new batsman. The batsman with the larger id is taken as the newcomer; on
    /// equal ids batsman2 is used.
    /// </summary>
    public void onebatsmanEntryStart()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        _gameManager.ScoreCard.isWktShown = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        last_Active = _one_BatsmanEntry_cutscene;
        _one_BatsmanEntry_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);

        // If the newcomer has faced at most one ball, his score and ball count are zeroed in the
        // array for the current innings.
        if (_gameManager.ScoreCard.batsman1Id > _gameManager.ScoreCard.batsman2Id)
        {
            if (_gameManager.ScoreCard.currentInn < 3)
            {
                if (_gameManager.ScoreCard.BallCount_myteam[_gameManager.ScoreCard.batsman1Id] <= 1)
                {
                    _gameManager.ScoreCard.Score_myteam[_gameManager.ScoreCard.batsman1Id] = 0;
                    _gameManager.ScoreCard.BallCount_myteam[_gameManager.ScoreCard.batsman1Id] = 0;
                }
            }
            else
            {
                if (_gameManager.ScoreCard.BallCount_myteam_inn2[_gameManager.ScoreCard.batsman1Id] <= 1)
                {
                    _gameManager.ScoreCard.Score_myteam_inn2[_gameManager.ScoreCard.batsman1Id] = 0;
                    _gameManager.ScoreCard.BallCount_myteam_inn2[_gameManager.ScoreCard.batsman1Id] = 0;
                }
            }
        }
        else
        {
            if (_gameManager.ScoreCard.currentInn < 3)
            {
                if (_gameManager.ScoreCard.BallCount_myteam[_gameManager.ScoreCard.batsman2Id] <= 1)
                {
                    _gameManager.ScoreCard.Score_myteam[_gameManager.ScoreCard.batsman2Id] = 0;
                    _gameManager.ScoreCard.BallCount_myteam[_gameManager.ScoreCard.batsman2Id] = 0;
                }
            }
            else
            {
                if (_gameManager.ScoreCard.BallCount_myteam_inn2[_gameManager.ScoreCard.batsman2Id] <= 1)
                {
                    _gameManager.ScoreCard.Score_myteam_inn2[_gameManager.ScoreCard.batsman2Id] = 0;
                    _gameManager.ScoreCard.BallCount_myteam_inn2[_gameManager.ScoreCard.batsman2Id] = 0;
                }
            }
        }

        // Changes the skin of whichever on-field avatar, striker or non-striker, belongs to the
        // newcomer; for ids 4 and 2 with strikerId 4, the striker's skin changes.
        if (_gameManager.ScoreCard.batsman1Id > _gameManager.ScoreCard.batsman2Id)
        {
            if (_gameManager.ScoreCard.batsman1Id == _gameManager.ScoreCard.strikerId)
            {
                _gameManager.striker.GetComponent<AvatarInfo>().changeSkin();
            }
            else
            {
                _gameManager.nonstriker.GetComponent<AvatarInfo>().changeSkin();
            }
        }

        else
        {
            if (_gameManager.ScoreCard.batsman2Id == _gameManager.ScoreCard.strikerId)
            {
                _gameManager.striker.GetComponent<AvatarInfo>().changeSkin();
            }
            else
            {
                _gameManager.nonstriker.GetComponent<AvatarInfo>().changeSkin();
            }
        }
    }

    /// <summary>
    /// Opening-pair entry; clearing nextCutScene makes its end return to play. It registers itself
    /// as the start scene so Update relaunches it while isStartCutsceneRun holds.
    /// </summary>
    public void twobatsmanEntryStart()
    {
        nextCutScene = string.Empty;
        removeAllAnimators();
        hideAll();
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        _gameManager.ScoreCard.isWktShown = false;
        isCutSceneRun = true;
        isTossScene = false;
        isStartCutsceneRun = true;
        startcutscenename = "twobatsmanEntryStart";
        last_Active = _two_BatsmanEntry_cutscene;
        _two_BatsmanEntry_cutscene.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Single exit for every scene. Clearing both run flags first stops Update from relaunching
    /// start or tour-end scenes. The branches then pick one outcome: leave to the main menu, return
    /// to play, or start the queued scene at cutScenes[currentScene].
    /// </summary>
    public void endOfCutScene()
    {
        bowlerInfo.SetActive(false);
        isStartCutsceneRun = false;
        isCutSceneRun = false;
        hideAll();
        // Keeps the MatchDetail object across the load and sets MainMenu as the next scene before
        // loading the Loader scene.
        if (nextCutScene == "mainmenu" || istoureendCutsceneRun)
        {
            DontDestroyOnLoad(GameObject.Find("MatchDetail"));
            _gameManager.MatchDetail_val.setNextScene("MainMenu");
            SceneManager.LoadScene("Loader", LoadSceneMode.Single);
        }
        else if (nextCutScene == string.Empty)
        {
            bowlerInfo.SetActive(false);
            gameCanvas.enabled = true;
            // A toss does not reset gameplay objects; only non-toss endings call activeResetFn and
            // resetAllObj.
            if (!isTossScene)
            {
                Time.timeScale = 1;
                startcutscenename = string.Empty;
                isStartCutsceneRun = false;
                isTossScene = false;
                nextCutScene = string.Empty;
                _gameManager.activeResetFn();
                _gameManager.resetAllObj();
            }
            cutsceneBrain.SetActive(true);
            isTossScene = false;
        }
        else if (cutScenes[currentScene] == "twoEntry")
        {
            // In all-play or captain mode the user's batting side gets the batsman selection
            // screen. The bowling side instead turns on skip-all and re-enters with an empty
            // queue, which takes the return-to-play branch.
            if (_gameManager.MatchDetail_val.isAllPlay || _gameManager.MatchDetail_val.isCap)
            {
                if (_gameManager.ScoreCard.currentInn == _gameManager.ScoreCard.myInn)
                {
                    gameCanvas.enabled = true;
                    _gameManager.cutscene.SetActive(false);
                    _gameManager.mainCanvas.enabled = true;
                    batsmanSelection.SetActive(true);
                }
                else
                {
                    _gameManager.isShowReplay = false;
                    _gameManager.isSkipAllCutScene = true; nextCutScene = string.Empty; isTossScene = false;
                    endOfCutScene();
                }
            }
            else
            {
                walkinContinue();
            }
        }
        else if (cutScenes[currentScene] == "haddle")
        {
            // Plays the queued scene and advances currentScene; once it reaches maxScene the queue
            // is marked empty so the next end returns to play.
            hideAll();
            fielderhaddleStart();
            currentScene++;
            if (currentScene >= maxScene)
            {
                nextCutScene = string.Empty;
            }
        }
        else if (cutScenes[currentScene] == "captonDissappoint")
        {
            hideAll();
            captondissAppoint();
            currentScene++;
            if (currentScene >= maxScene)
            {
                nextCutScene = string.Empty;
            }
        }
        else if (cutScenes[currentScene] == "walkinContinue")
        {
            if (_gameManager.MatchDetail_val.isAllPlay || _gameManager.MatchDetail_val.isCap)
            {
                gameCanvas.enabled = true;
                _gameManager.cutscene.SetActive(false);
                batsmanSelection.SetActive(true);
            }
            else
            {
                walkinContinue();
            }
        }

        // Runs on every branch, so the main camera object is active again whatever this call
        // chose.
        _gameManager.mainCamObject.SetActive(true);
    }

    /// <summary>
    /// Chooses the batsman entry scene. It plays only in all-play mode or when one of the batsmen
    /// at the crease is the user's batsman; otherwise the chain ends at once.
    /// </summary>
    public void walkinContinue()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isTossScene = false;
        if (_gameManager.MatchDetail_val.isAllPlay || _gameManager.ScoreCard.batsman1Id == _gameManager.MatchDetail_val.myBat_id || _gameManager.ScoreCard.batsman2Id == _gameManager.MatchDetail_val.myBat_id)
        {
            try
            {
                // Ids 0 and 1 together means the opening pair, so both walk out; any other pair
                // gets the one-batsman entry.
                if (_gameManager.ScoreCard.batsman1Id < 2 && _gameManager.ScoreCard.batsman2Id < 2)
                {
                    hideAll();
                    twobatsmanEntryStart();
                    currentScene++;
                    nextCutScene = string.Empty;
                }
                else
                {
                    hideAll();
                    onebatsmanEntryStart();
                    currentScene++;
                    nextCutScene = string.Empty;
                }
            }
            catch (System.Exception)
            {
                hideAll();
                onebatsmanEntryStart();
                currentScene++;
                nextCutScene = string.Empty;
            }
        }
        else
        {
            nextCutScene = string.Empty;
            endOfCutScene();
        }
    }

    /// <summary>
    /// val true starts the over-end scene and is ignored while another cutscene runs. val false
    /// turns off the over-end scene and the root and clears the running flag. Either way the skip
    /// canvas is disabled.
    /// </summary>
    public void overEndCutScene(bool val)
    {
        if (val) { if (isCutSceneRun) { return; } }
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = val;
        hideAll();
        removeAllAnimators();
        if (val)
        {
            last_Active = _overEnd_cutscene;
        }
        _overEnd_cutscene.SetActive(val);
        _parent_cutscene.SetActive(val);
        SkipCutscene.enabled = false;
    }

    /// <summary>
    /// Clears the availability flag and sends "hideResetObj" to resetObj through Unity's
    /// SendMessage.
    /// </summary>
    public void hideresetObj()
    {
        isresetObjAvailable = false;
        resetObj.SendMessage("hideResetObj");
    }

    /// <summary>
    /// The DRS call scene follows the batting side: the batsman's version in the user's innings,
    /// the bowler's otherwise. The DRS button is turned back on after hideAll turned it off.
    /// </summary>
    public void DRSStart()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        hideAll();
        removeAllAnimators();
        _gameManager.sounds_game.lbwComm(true, false);
        if (_gameManager.ScoreCard.currentInn == _gameManager.ScoreCard.myInn)
        {
            last_Active = _drsCall_batsman_cutscene;
            _drsCall_batsman_cutscene.SetActive(true);
        }
        else
        {
            last_Active = _drsCall_bowler_cutscene;
            _drsCall_bowler_cutscene.SetActive(true);
        }
        drsBtn.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    public void DRS3rdUmp()
    {
        _gameManager.sounds_game.lbwComm(true, false);
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        hideAll();
        removeAllAnimators();
        last_Active = _drsCall_3dUmp;
        _drsCall_3dUmp.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Leaves cutscene mode for the DRS replay: turns off the game manager's cutscene object,
    /// brings back the main camera and brain, and asks the replay manager for the "DRSReplay"
    /// replay.
    /// </summary>
    public void DRSReplay()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = false;
        hideAll();
        removeAllAnimators();
        _gameManager.cutscene.SetActive(false);
        mainCam.enabled = true;
        cutsceneBrain.SetActive(true);
        _gameManager.replayManager.startReplay("DRSReplay");
    }

    /// <summary>
    /// Shows the out-confirmed DRS scene and decrements DrsBending each time it runs.
    /// </summary>
    public void DRS_correctWKT()
    {
        DrsBending--;
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        hideAll();
        removeAllAnimators();
        last_Active = _drsCall_wicket_correct;
        _drsCall_wicket_correct.SetActive(true);
        _parent_cutscene.SetActive(true);
    }

    /// <summary>
    /// Reverses the dismissal by clearing the game manager's out flag, shows the not-out scene, and
    /// clears the queue so its end returns to play.
    /// </summary>
    public void DRS_wrongWKT()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        hideAll();
        removeAllAnimators();
        _gameManager._isOut = false;
        last_Active = _drsCall_notOut;
        _drsCall_notOut.SetActive(true);
        _parent_cutscene.SetActive(true);
        _gameManager._isOut = false;
        nextCutScene = string.Empty;
        _gameManager.sounds_game.lbwComm(false, false);
    }

    /// <summary>
    /// Sets nextCutScene to "mainmenu" and the tour-end flag, so Update relaunches this scene if
    /// the root turns off and endOfCutScene leaves for the main menu.
    /// </summary>
    public void playTourWinCutscene()
    {
        mainCam.enabled = false;
        cutsceneBrain.SetActive(false);
        mainUMPCam.enabled = false;
        isCutSceneRun = true;
        removeAllAnimators();
        hideAll();
        nextCutScene = "mainmenu";
        last_Active = _tourwinner;
        _tourwinner.SetActive(true);
        _parent_cutscene.SetActive(true);
        istoureendCutsceneRun = true;
    }

    /// <summary>
    /// Restores normal time before ending the scene so gameplay does not resume paused or slowed.
    /// </summary>
    public void resumeAnimation()
    {
        Time.timeScale = 1;
        endOfCutScene();
    }
}
