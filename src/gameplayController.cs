/*
 * Sets up and replays a single delivery in a batting scene. resetallobj returns every actor to its
 * start state and picks the batsman and bowler animator controllers from the hand and pace flags;
 * the change methods only store those flags until the next reset. startBowl sets the animators
 * going, hides the selection panel and walks the fielders in. getSwing turns the bowling type and
 * the bowling marker's z position into a random force, shaped by pitch type, which the ground
 * collider adds to the ball when it pitches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class gameplayController : MonoBehaviour
{
    public GameObject striker;
    public GameObject bowler;
    public gameplaychkWicketkeeper wicketkeeper;
    public GameObject Batsui;
    public GameObject joystrick;
    public GameObject selection;
    public GameObject ball;
    public FieldManager fieldingManager;
    public gameplaygroundcollider ground_collider;
    public RuntimeAnimatorController wk_anim;
    public RuntimeAnimatorController right_bat;
    public RuntimeAnimatorController left_bat;
    public RuntimeAnimatorController fast_anim_left;
    public RuntimeAnimatorController fast_anim_right;
    public RuntimeAnimatorController spin_anim_left;
    public RuntimeAnimatorController spin_anim_right;
    public bool isrightbat;
    public bool isfastbowl;
    public bool isoffspin;
    public bool isrightbowl;
    public bool isOverSide;
    public GameObject bowlmarker;
    public GameObject taptoplay;
    public bool isBatHitBall;
    public bool isBallReachBoundary;
    public int picthType = 1;
    public gameplaychkcameracontrol cameracontrol;
    public Image[] F_Obj;
    public Sprite[] def_sprite;
    public GameObject[] AccObj;
    /// <summary>
    /// Overwritten by getSwing on every call and returned from it.
    /// </summary>
    Vector3 returnVal;

    void Start()
    {
        resetallobj();
    }
    /// <summary>
    /// Meant for StartCoroutine; it waits two seconds of scaled time before resetting.
    /// </summary>
    public IEnumerator resetallobjs()
    {
        yield return new WaitForSeconds(2);
        resetallobj();
    }
    public void resetallobj()
    {
        if (isrightbat)
            striker.GetComponent<Animator>().runtimeAnimatorController = right_bat;
        else
            striker.GetComponent<Animator>().runtimeAnimatorController = left_bat;
        if (isfastbowl)
        {
            if (isrightbowl)
                bowler.GetComponent<Animator>().runtimeAnimatorController = fast_anim_right;
            else
                bowler.GetComponent<Animator>().runtimeAnimatorController = fast_anim_left;
        }
        else
        {
            if (isrightbowl)
                bowler.GetComponent<Animator>().runtimeAnimatorController = spin_anim_right;
            else
                bowler.GetComponent<Animator>().runtimeAnimatorController = spin_anim_left;
        }
        // Restores the two indexed images and sets the two AccObj entries back to their first
        // state, so each array needs at least two elements.
        F_Obj[0].sprite = def_sprite[0];
        F_Obj[1].sprite = def_sprite[1];
        AccObj[0].SetActive(true);
        AccObj[1].SetActive(false);
        selection.SetActive(true);
        wicketkeeper.GetComponent<Animator>().runtimeAnimatorController = wk_anim;
        // These Rebind calls come after the controller assignments above, so each Animator rebinds
        // to the controller chosen for this delivery.
        bowler.GetComponent<Animator>().Rebind();
        wicketkeeper.GetComponent<Animator>().Rebind();
        // The bowler and batsman scripts get the same flags that chose their controllers, which
        // keeps animation and behaviour in step.
        bowler.GetComponent<gameplaychkbowl>().reset(isfastbowl, isoffspin);
        striker.GetComponent<Animator>().Rebind();
        striker.GetComponent<gameplaychkbatting>().resetbatsman(isrightbat);
        // Gravity stays off so the ball follows its scripted path until the ground collider turns
        // gravity on at first contact.
        ball.GetComponent<gameplaychkBall>().isHitGround = false;
        ball.GetComponent<Rigidbody>().useGravity = false;
        ball.GetComponent<Rigidbody>().isKinematic = false;
        wicketkeeper.GetComponent<WicketKeeperChk>().resetKeeper();
        joystrick.GetComponent<_Joystrick>().resetScript();
        striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>()._colliders.SetActive(true);
        taptoplay.SetActive(true);
        cameracontrol.resetCam();
        // Cleared so the next delivery starts with no bat contact recorded.
        isBatHitBall = false;
        bowlmarker.GetComponent<markerMovements>().HockEyeChange(isfastbowl, isoffspin, isOverSide, isrightbat);
        fieldingManager.ReSetAllFielders();
        // The pitch collider deactivates itself when the ball pitches, so it must be turned back
        // on for the next delivery.
        ground_collider.gameObject.SetActive(true);
    }
    /// <summary>
    /// changebathand, changebowlhand and changefastbowl only store flags; animators and the bowler
    /// pick them up at the next resetallobj.
    /// </summary>
    public void changebathand(bool val)
    {
        isrightbat = val;
    }
    public void changebowlhand(bool val)
    {
        isrightbowl = val;
    }
    public void changefastbowl(bool val)
    {
        isfastbowl = val;
    }
    /// <summary>
    /// Starts the delivery: readies striker, bowler and keeper, moves the camera, hides the
    /// selection panel that resetallobj showed and starts the fielders walking in.
    /// </summary>
    public void startBowl()
    {
        striker.GetComponent<Animator>().SetBool("Ready", true);
        bowler.GetComponent<Animator>().SetBool("ready", true);
        wicketkeeper.GetComponent<WicketKeeperChk>().readytoKeep();
        cameracontrol.startBowl();
        selection.SetActive(false);
        fieldingManager.StartWalkin();
    }
    /// <summary>
    /// Called from gameplaygroundcollider when the ball pitches; the result is added to the ball as
    /// a force.
    /// </summary>
    public Vector3 getSwing()
    {
        returnVal = Vector3.zero;
        // The integer Random.Range excludes its upper bound, so Range(1, 3) returns 1 or 2.
        int swingSide = Random.Range(1, 3);
        // Fast bowling ignores the marker: a coin toss picks either a negative or a positive band
        // for z.
        if (isfastbowl)
        {
            if (swingSide == 1)
            {
                returnVal = new Vector3(0, 0, Random.Range(-60, -90));
            }
            else if (swingSide == 2)
            {
                returnVal = new Vector3(0, 0, Random.Range(30, 80));
            }
        }
        else
        {
            // Spin depends on where the marker sits across the pitch. For off spin, the further z
            // rises towards and past 1, the wider the negative band: zVal 0.8 fails > 1, passes >
            // 0.75 and draws from the 0 to -70 band.
            float zVal = bowlmarker.transform.position.z;
            if (isoffspin)
            {
                if (zVal > 1)
                {
                    returnVal = new Vector3(0, 0, Random.Range(-50, -100));
                }
                else if (zVal > 0.75f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -70));
                }
                else if (zVal > 0.5f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -50));
                }
                else if (zVal > 0.25f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -30));
                }
                else if (zVal > -0.1f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -10));
                }
                else if (zVal > -0.2f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -5));
                }
                else
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -1));
                }
            }
            else
            {
                // These mirror the off spin checks: the further the marker sits below -1, the
                // larger the swing.
                if (zVal < -1)
                {
                    returnVal = new Vector3(0, 0, Random.Range(50, 100));
                }
                else if (zVal < -0.75f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 70));
                }
                else if (zVal < -0.5f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 50));
                }
                else if (zVal < -0.25f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 30));
                }
                else if (zVal < 0.1f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 10));
                }
                else if (zVal < 0.2f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 5));
                }
                else
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 1));
                }
            }
        }
        // Pitch type then shapes the result: 1 adds 50 upward, 2 multiplies z by 1.5, 4 subtracts
        // 20 upward and 5 multiplies z by 2.5. Type 3 and any other value leave it unchanged. A
        // fast swing of (0, 0, 40) becomes (0, 0, 60) with type 2 and (0, 50, 40) with type 1.
        switch (picthType)
        {
            case 1:
                returnVal = returnVal + new Vector3(0, 50, 0);
                break;
            case 2:
                returnVal = Vector3.Scale(returnVal, new Vector3(1, 1, 1.5f));
                break;
            case 3:

                break;
            case 4:
                returnVal = returnVal + new Vector3(0, -20, 0);
                break;
            case 5:
                returnVal = Vector3.Scale(returnVal, new Vector3(1, 1, 2.5f));
                break;
        }
        return returnVal;
    }
    /// <summary>
    /// Makes the same choice as getSwing but uses a local result and always adds 50 upward, as
    /// pitch type 1 does, whatever picthType holds.
    /// </summary>
    public Vector3 getSwing123()
    {
        Vector3 returnVal = Vector3.zero;
        int swingSide = Random.Range(1, 3);
        if (isfastbowl)
        {
            if (swingSide == 1)
            {
                returnVal = new Vector3(0, 0, Random.Range(-60, -90));
            }
            else if (swingSide == 2)
            {
                returnVal = new Vector3(0, 0, Random.Range(30, 80));
            }
        }
        else
        {
            float zVal = bowlmarker.transform.position.z;
            if (isoffspin)
            {
                if (zVal > 1)
                {
                    returnVal = new Vector3(0, 0, Random.Range(-50, -100));
                }
                else if (zVal > 0.75f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -70));
                }
                else if (zVal > 0.5f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -50));
                }
                else if (zVal > 0.25f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -30));
                }
                else if (zVal > -0.1f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -10));
                }
                else if (zVal > -0.2f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -5));
                }
                else
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, -1));
                }
            }
            else
            {
                if (zVal < -1)
                {
                    returnVal = new Vector3(0, 0, Random.Range(50, 100));
                }
                else if (zVal < -0.75f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 70));
                }
                else if (zVal < -0.5f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 50));
                }
                else if (zVal < -0.25f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 30));
                }
                else if (zVal < 0.1f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 10));
                }
                else if (zVal < 0.2f)
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 5));
                }
                else
                {
                    returnVal = new Vector3(0, 0, Random.Range(0, 1));
                }
            }
        }
        returnVal = returnVal + new Vector3(0, 50, 0);
        return returnVal;
    }

}
