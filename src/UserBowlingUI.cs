/*
 * Drives a two-tap bowling meter: a fill bar that sweeps up and down, then an arrow selector that
 * cycles, each locked in by a call to BowlingUIChanger. OnEnable resets both meters and starts the
 * sweep after one second. Half a second after enabling it checks the players, and it resets the
 * scene and closes this UI if they are not ready. The first tap turns the fill into
 * manager.bowlSpeed, and the second sets the direction and calls manager.startBowl. While the fill
 * is above 0.65 the manager is told the delivery is a no-ball.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class UserBowlingUI : MonoBehaviour
{
    public Image speedMeter;
    float speedChange;
    /// <summary>
    /// Per-tick change of the fill, whose sign is the sweep direction. It starts at 0.015, becomes
    /// ±0.01 once the bar hits either end and is not reset on enable.
    /// </summary>
    float speedChangeVal = 0.015f;
    public bool isSpeedChange = true;

    /// <summary>
    /// Index of the lit arrow, which bounces between 0 and 4; idChange holds its step of +1 or -1.
    /// </summary>
    int directionId = 2;
    public Image[] DirectionMeter;
    public Sprite blackSpriteArrow;
    public Sprite whiteSpriteArrow;
    int idChange = 1;
    public bool isdirectionChange = true;
    public GameManager manager;

    public GameObject bowlmarker;
    public GameObject bowlmeterObj;
    public GameObject bowlSelectScreen;
    public GameObject Innin_skip, over_skip;
    WaitForSeconds deleyreset = new WaitForSeconds(0.5f);
    void OnEnable()
    {
        speedChange = 0;
        isSpeedChange = false;
        directionId = 2;
        idChange = 1;
        bowlmarker.SetActive(false);
        isdirectionChange = false;
        speedMeter.fillAmount = speedChange;
        StartCoroutine(delayedStartSpeed());

        // The skip buttons show only at an over boundary, when the opposition's ball count is a
        // multiple of 6: 12 balls shows them and 13 hides them. Innings below 3 use opptotalBall,
        // and later innings use opptotalBall_inn2.
        if (manager.ScoreCard.currentInn < 3)
        {
            if (manager.ScoreCard.opptotalBall % 6 != 0){
                Innin_skip.SetActive(false);
                over_skip.SetActive(false);
            }
            else
            {
                Innin_skip.SetActive(true);
                over_skip.SetActive(true);
            }
        }
        else
        {
            if (manager.ScoreCard.opptotalBall_inn2 % 6 != 0)
            {
                Innin_skip.SetActive(false);
                over_skip.SetActive(false);
            }
            else
            {
                Innin_skip.SetActive(true);
                over_skip.SetActive(true);
            }
        }

        StartCoroutine(autoresetAll());
    }

    /// <summary>
    /// Runs once per enable. If any of striker, bowler or keeper is not ready or has no animator
    /// controller, everything is reset instead of waiting for input.
    /// </summary>
    IEnumerator autoresetAll()
    {

        yield return deleyreset;
        bool ckhSynario = false;
        if (manager.striker.GetComponent<BattingAnimations>().isStrikerReady == false || manager.Bowler.GetComponent<Bowler>().isBowlerReady == false || manager.keeper.GetComponent<WicketKeeper>().isKeeperReady == false)
        {
            ckhSynario = true;
        }
        if (manager.striker.GetComponent<Animator>().runtimeAnimatorController == null || manager.Bowler.GetComponent<Animator>().runtimeAnimatorController == null || manager.keeper.GetComponent<Animator>().runtimeAnimatorController == null)
        {
            ckhSynario = true;
        }
        if (ckhSynario)
        {
            manager.resetAllObj();
            gameObject.SetActive(false);
        }
    }

    IEnumerator delayedStartSpeed()
    {
        yield return new WaitForSeconds(1f);
        isSpeedChange = true;
        StartCoroutine(startSpeedmeter());
    }

    /// <summary>
    /// Ticks every 0.025 s and always reschedules itself, so the chain keeps going. While
    /// isSpeedChange is false or the selection screen is open, a tick changes nothing.
    /// </summary>
    IEnumerator startSpeedmeter()
    {
        if (isSpeedChange == true)
        {
            if (!bowlSelectScreen.activeInHierarchy)
            {
                if (speedChangeVal == 0)
                {
                    speedChangeVal = 0.01f;
                }
                speedChange += speedChangeVal;

                if (speedChange >= 1)
                {
                    speedChangeVal = -0.01f;
                }
                else if (speedChange <= 0)
                {
                    speedChangeVal = 0.01f;
                }
                speedMeter.fillAmount = speedChange;
                // 0.65 is also where setSpeed's top band begins, so a speed locked in while the
                // no-ball flag is on always falls in the fastest range.
                if (speedChange > 0.65)
                {
                    manager.noballForBowl(true);
                }
                else
                {
                    manager.noballForBowl(false);
                }
            }
        }
      yield return new WaitForSeconds(.025f);

        StartCoroutine(startSpeedmeter());
    }

    /// <summary>
    /// Every frame, unless the start or tour-end cutscene is running, this forces the main canvas
    /// and camera back on and the cutscene off.
    /// </summary>
    private void Update()
    {
        if (manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isStartCutsceneRun || manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().istoureendCutsceneRun)
            return;
        manager.mainCanvas.enabled = true;
        manager.mainCam.enabled = true;
        manager.cutscene.SetActive(false);
        manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
        manager.mainCamObject.SetActive(true);
        if (bowlSelectScreen.activeInHierarchy)
        {
            manager.noballForBowl(false);
            // A zero step freezes the meter while the selection screen is open; startSpeedmeter
            // restores a nonzero step once the screen is closed.
            speedChangeVal = 0;
        }
    }

    /// <summary>
    /// Moves the highlight every 0.25 s and reschedules only while isdirectionChange holds, so the
    /// second tap ends the cycle at its next tick. From index 2 the sequence runs 3, 4, 3, 2, 1, 0,
    /// 1, and so on, so DirectionMeter needs at least five entries.
    /// </summary>
    IEnumerator startDirection()
    {
        yield return new WaitForSeconds(0.25f);
        if (isdirectionChange)
        {
            directionId += idChange;
            manager.bowldirection = directionId;
            if (directionId >= 4)
            {
                idChange = -1;
            }
            else if (directionId <= 0)
            {
                idChange = 1;
            }
            for (int a = 0; a < DirectionMeter.Length; a++)
            {
                DirectionMeter[a].sprite = blackSpriteArrow;
            }
            DirectionMeter[directionId].sprite = whiteSpriteArrow;
            StartCoroutine(startDirection());
        }
    }
    /// <summary>
    /// Both flags are false during the first second after enabling and after the second tap, so
    /// calls at those times do nothing.
    /// </summary>
    public void BowlingUIChanger()
    {
        if (isSpeedChange == true)
        {
            manager.bowlSideChanger.SetActive(false);
           
            Innin_skip.SetActive(false);
            over_skip.SetActive(false);
            manager.ingameScore.deactivateMe();
            isSpeedChange = false;
            isdirectionChange = true;
            setSpeed(speedChange);
            Debug.Log("speedChange"+ manager.bowlSpeed);
            StartCoroutine(startDirection());
        }
        else if (isdirectionChange == true)
        {
            isdirectionChange = false;
            bowlmarker.SetActive(true);
            bowlmarker.GetComponent<markerMovements>().isManualMove = true;
            bowlmeterObj.SetActive(false);
            manager.startBowl();
        }
    }

    /// <summary>
    /// Maps the locked fill to a bowlSpeed band, with separate ranges for fast and slow bowlers;
    /// Random.Range with int arguments excludes its upper bound. Example: a fill of 0.5 lies in the
    /// 0.45 to 0.65 band and below 0.55, giving 765 to 779 for a fast bowler or 665 to 674 for a
    /// slow one.
    /// </summary>
    void setSpeed(float value)
    {
        manager.bowlSpeed = 0;
        
        if (value < 0.25f)
        {
            if (manager.isFastBowl == true)
            {
                manager.bowlSpeed = Random.Range(715, 720);
                if (value < 0.15f)
                {
                    manager.bowlSpeed = Random.Range(710, 715);
                }
            }
            else
            {
                manager.bowlSpeed = Random.Range(630, 640);
                if (value < 0.15f)
                {
                    manager.bowlSpeed = Random.Range(620, 630);
                }
            }
           
        }
        else if (value < 0.45f )
        {

            if (manager.isFastBowl == true)
            {
                manager.bowlSpeed = Random.Range(730, 735);
                if (value < 0.35f)
                {
                    manager.bowlSpeed = Random.Range(725, 730);
                }
            }
            else
            {
                manager.bowlSpeed = Random.Range(650, 660);
                if (value < 0.35f)
                {
                    manager.bowlSpeed = Random.Range(640, 650);
                }
            }
        }
        else if (value < 0.65f)
        {

            if (manager.isFastBowl == true)
            {
                manager.bowlSpeed = Random.Range(780, 792);
                if (value < 0.55f)
                {
                    manager.bowlSpeed = Random.Range(765, 780);
                }
            }
            else
            {
                manager.bowlSpeed = Random.Range(680, 685);
                if (value < 0.55f)
                {
                    manager.bowlSpeed = Random.Range(665, 675);
                }
            }
        }
        else
        {
            if (manager.isFastBowl == true)
            {
                manager.bowlSpeed = Random.Range(810, 900);
            }
            else
            {
                manager.bowlSpeed = Random.Range(710, 760);
            }
		}
    }
}
