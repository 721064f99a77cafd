/*
 * Drives one cricket ball through a delivery and everything after it. The Unity physics callbacks
 * (OnTriggerEnter, OnCollisionEnter) decide bowled, bat hit, leg or body contact and run-out.
 * FixedUpdate steers the cameras and the shared look-at object, checks wides and tells the keeper
 * when to move. Throw methods send the ball back to the keeper, the bowler or the stumps. They set
 * a velocity from the inherited velocityForTargetpoint and fall back to a scripted arc
 * (rethrowBall) when the ball does not move. Most flags are per delivery and must be cleared with
 * resetBall before the next ball, because the callbacks gate on them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Inherits velocityForTargetpoint from its base class. Every trajectory here uses it, and its
/// result is checked for NaN before it becomes the Rigidbody velocity.
/// </summary>
public class BallScript : forceApplybypoint
{
    public GameObject striker;
    public GameObject wicketkeeper;
    public GameObject bowler;
    public GameManager _gameManager;
    public FieldingManager _fieldingManager;
    /// <summary>
    /// Set once the bat has struck the ball. It blocks bowled, second bat hits and LBW, and
    /// resetBall does not clear it.
    /// </summary>
    public bool isHit;
    /// <summary>
    /// Chooses four or six in activateBoundry. It is cleared on a bat hit and whenever the ball
    /// rises above 4 units, so a ball still flagged false at the rope scores six.
    /// </summary>
    public bool isHitGround;
    /// <summary>
    /// Counts physics steps after the first bounce before the keeper's meeting point is worked out
    /// (see FixedUpdate).
    /// </summary>
    int counter;
    /// <summary>
    /// z part of the ball's last per-step displacement, captured when the keeper meeting point is
    /// computed.
    /// </summary>
    public float zDiff;
    /// <summary>
    /// Keeper's x distance from the ball divided by the ball's last x step, which gives roughly how
    /// many more steps the ball needs to reach the keeper. Float division does not throw, so a zero
    /// x step gives an infinite or NaN value.
    /// </summary>
    public float zMultiplier;
    float xDiff;
    /// <summary>
    /// Once true, stops the bounce counter from computing the keeper meeting point again for this
    /// delivery.
    /// </summary>
    bool passedBatsman;
    /// <summary>
    /// oldPos and currentPos hold the ball position from the previous and current physics step
    /// while _isAddBall is set. BallMovementVal subtracts them.
    /// </summary>
    Vector3 oldPos;
    Vector3 currentPos;
    public Vector3 newForce;
    /// <summary>
    /// Set on the first boundary contact. It stops the look object from chasing the ball, and it
    /// keeps activateBoundry from scoring the same delivery twice.
    /// </summary>
    public bool ishitBountry;
    public GameObject cameraController;
    /// <summary>
    /// True while the ball is in flight from the bowler. Bowled and the keeper's early movement are
    /// only possible while it is set.
    /// </summary>
    public bool isBowling;
    /// <summary>
    /// One-shot request, set 0.25 s after a hit, that makes FixedUpdate pick the follow camera on
    /// its next step.
    /// </summary>
    bool isfollowCam;

    public bool isBallLookKeeper;

    bool isRotate;
    float swingVal = 20.0f;
    /// <summary>
    /// Who a return throw aims at: "none", "keeper" or "bowler". It picks the target in
    /// OnePicthReach and rethrowBall.
    /// </summary>
    public string ballLook = "none";
    /// <summary>
    /// Spin rate used when isRotate is on. The ball turns 6 degrees per second per unit (360 / 60).
    /// </summary>
    private float rotationsPerMinute = 10.0f;

    bool isLongCamOn;
    /// <summary>
    /// True until the ball is seen inside the legal corridor, or until a wide is called.
    /// FixedUpdate calls the wide if the flag is still set once the ball passes x 4.5.
    /// </summary>
    public bool isWideChance = true;
    public Vector3 picthPos;

    bool isActField;
    public bool isBold;

    public bool isGroundHitCamShake = true;
    /// <summary>
    /// Ball position at the moment it struck a leg. chkLBW and appleLBW judge the LBW from it.
    /// </summary>
    public Vector3 leghitPos = new Vector3(0, 0, 0); //default

    /// <summary>
    /// Clears per-delivery state so the next ball starts fresh. Texture 0 is the default, and
    /// texture 1 replaces it in a test match. The ball goes back to layer 10 and the ground
    /// collider's bounce flag is cleared, so the keeper counter can run again. isHit, isHitGround
    /// and the Rigidbody are left as they are.
    /// </summary>
    public void resetBall()
    {
        gameObject.GetComponent<MeshRenderer>().material.mainTexture = ballTexture[0];
        if (_gameManager.MatchDetail_val.isTestMatch)
        {
            gameObject.GetComponent<MeshRenderer>().material.mainTexture = ballTexture[1];
        }
        _dummyYchange = 0;

        ismanualPhysice = false;
        isstrightcamAct = false;
        ismisssoundcall = false;
        isGroundHitCamShake = true;
        isThrowReset = false;
        islookObjSmoothFollow = false;
        gameObject.layer = 10;
        isWideChance = true;
        isBallLookKeeper = false;
        isBowling = false;
        isfollowCam = false;
        isSwitchCam = false;
        _gameManager._groundCollider.isBounced = false;
        counter = 0;
        passedBatsman = false;
        ishitBountry = false;
        ballLook = "none";
        isActField = false;
        isBold = false;
        isLongCamOn = false;
        isdirecthit = false;
        isBallhitBody = false;
        ishardfieldAct = false;
        iskeepermoveCalled = false;
    }

    /// <summary>
    /// Turns the steady spin in FixedUpdate on or off; throwToBowl turns it on.
    /// </summary>
    public void rotationCheck(bool val)
    {
        isRotate = val;
    }

    /// <summary>
    /// Handles trigger contact with the stumps. Contact is ignored while a cutscene or replay runs,
    /// or when the ball's z is outside -0.27 to 0.18. Either the delivery is bowled (still bowling,
    /// not hit, not a direct throw and the keeper not collecting), or a direct throw checks for a
    /// run-out.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        if (!_gameManager)
            return;
        if (_gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun)
        {
            return;
        }
        if (_gameManager.replayManager.isstartReplay)
        {
            return;
        }
        // Only the five pieces of the striker-end set (bail_1, bail_2, stump_1 to stump_3) get
        // past this check. The z window that follows then rejects glancing contact beside them.
        if (collision.gameObject.name == "bail_1" || collision.gameObject.name == "bail_2" || collision.gameObject.name == "stump_1" || collision.gameObject.name == "stump_2" || collision.gameObject.name == "stump_3")
        {
            if (gameObject.transform.position.z > 0.18f || gameObject.transform.position.z < -0.27f)
            {
                return;
            }

            // The keeper's isstartCollect blocks bowled so that a ball already being gathered
            // cannot knock the stumps. isHit excludes a ball that came off the bat.
            if (!_gameManager.keeper.GetComponent<WicketKeeper>().isstartCollect && isBowling && !isdirecthit && !isHit)
            {
                if (collision.gameObject.name == "bail_1" || collision.gameObject.name == "bail_2" || collision.gameObject.name == "stump_1" || collision.gameObject.name == "stump_2" || collision.gameObject.name == "stump_3")
                {
                    ishardfieldAct = false;
                    _gameManager.Bowler.GetComponent<Bowler>().ishardActField = false;
                    _gameManager.replayManager.isSlowGameplay = false;
                    _gameManager.hackEyeFn.endTrace();
                    // Clearing isBowling and isWideChance here stops FixedUpdate from also calling
                    // a wide or moving the keeper for this ball.
                    isWideChance = false;
                    isBowling = false;
                    isBold = true;
                    _gameManager.isShowReplay = true;
                    _gameManager.striker.GetComponent<BattingAnimations>().isEnableBodyHit(true);


                    _gameManager.stumps.GetComponent<animStump>().animStump_for_hit("WK");
                    // A no-ball or free hit cannot be out bowled. Instead the delivery is reset
                    // after a delay, and a no-ball also raises noballWktDissapp for the game
                    // manager.
                    if (!_gameManager._noBall && !_gameManager.isFreehit)
                    {
                        StartCoroutine(batsmanDisspoinment());
                        StartCoroutine(_gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().bowlerApple_bold());
                        _gameManager.striker.GetComponent<Animator>().SetBool("disappoint", true);
                        _gameManager.sounds_game.bowledOut();
                    }
                    else
                    {
                        if (_gameManager._noBall)
                        {
                            _gameManager.noballWktDissapp = true;
                        }
                        StartCoroutine(_gameManager.delayedresetAllObj());
                    }
                }
            }
            // isdirecthit is set only by throwtoStump, so this branch is a fielder's throw at the
            // stumps. It is cleared once a run-out is credited so that a second stump piece cannot
            // count again.
            if (isdirecthit)
            {
                if (collision.gameObject.name == "bail_1" || collision.gameObject.name == "bail_2" || collision.gameObject.name == "stump_1" || collision.gameObject.name == "stump_2" || collision.gameObject.name == "stump_3" || collision.gameObject.name == "bail_3" || collision.gameObject.name == "bail_4" || collision.gameObject.name == "stump_4" || collision.gameObject.name == "stump_5" || collision.gameObject.name == "stump_6")
                {
                    _gameManager.joystick.GetComponent<Joystick>().JoystrickOnOff(false);
                    _gameManager.striker.GetComponent<BattingAnimations>().isEnableBodyHit(true);
                    _gameManager.Bowler.GetComponent<Bowler>().ishardActField = false;
                    // isRunoutChance on the game manager decides whether the hit dismisses anyone.
                    // Without it, the joystick is still locked and isdirecthit stays set.
                    if (_gameManager.isRunoutChance())
                    {
                        if (collision.gameObject.name == "bail_1" || collision.gameObject.name == "bail_2" || collision.gameObject.name == "stump_1" || collision.gameObject.name == "stump_2" || collision.gameObject.name == "stump_3")
                        {
                            _gameManager._fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().stumpHitByKeeper();
                        }
                        else
                        {
                            bowler.GetComponent<Bowler>().stumpHitByKeeper();
                        }
                        isdirecthit = false;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Handles solid contacts: the bat colliders start a struck ball, the two leg bones start an
    /// LBW check and the spine counts as a body hit. It has the same cutscene, replay and stump
    /// z-window guards as the trigger. A cutscene object that is still active in the hierarchy also
    /// blocks everything below.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if(!_gameManager)
            return;
        if (_gameManager.PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun)
        {
            return;
        }

        if (_gameManager.replayManager.isstartReplay)
        {
            return;
        }


        if (collision.gameObject.name == "bail_1" || collision.gameObject.name == "bail_2" || collision.gameObject.name == "stump_1" || collision.gameObject.name == "stump_2" || collision.gameObject.name == "stump_3")
        {
            if (gameObject.transform.position.z > 0.18f || gameObject.transform.position.z < -0.27f)
            {
                return;
            }
        }
        if (_gameManager.replayManager.isstartReplay || _gameManager.cutscene.activeInHierarchy)
        {
            return;
        }
        // A bat contact only counts while the ball is neither already hit nor bowled, so later
        // touches of the same bat during follow-through do nothing.
        if (!isHit && !isBold)
        {
            if (collision.gameObject.name == "batMidCol" || collision.gameObject.name == "batBotCol" || collision.gameObject.name == "batTopCol")
            {
                // getAccRate chooses between the airhit and normalhit sounds. It does not change
                // the trajectory.
                if (_gameManager.getAccRate())
                {
                    _gameManager.sounds_game.airhit();
                }
                else
                {
                    _gameManager.sounds_game.normalhit();
                }
                isGroundHitCamShake = true;
                _gameManager.striker.GetComponent<BattingAnimations>().isEnableBodyHit(true);
                // The shot's starting point is stored for fielding before the velocity changes.
                // Shrinking the sphere collider to 0.02 changes how the struck ball meets other
                // colliders.
                _gameManager._fieldingManager._ballShortStartPos = gameObject.transform.position;
                gameObject.GetComponent<SphereCollider>().radius = 0.02f;
                _gameManager.replayManager.isSlowGameplay = false;
                _gameManager.striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
                _gameManager.hackEyeFn.endTrace();
                isWideChance = false;
                isBowling = false;
                isHit = true;
                isHitGround = false;
                passedBatsman = true;
                StartCoroutine(_fieldingManager.FielderActivationTime());

                // The collider that was hit sits two levels below the bat object that carries
                // BatInfo, so the parent chain is walked twice.
                collision.gameObject.transform.parent.transform.parent.GetComponent<BatInfo>().hideColliders(false);
                Vector3 targetPos = striker.GetComponent<BattingAnimations>().getPower(collision.gameObject.name);
                gameObject.GetComponent<Rigidbody>().useGravity = true;
                // Both velocities are zeroed first, so the bowled ball's momentum and spin do not
                // add to the shot. The new velocity alone sets the path to targetPos.
                GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                newForce = velocityForTargetpoint(transform.position, targetPos, striker.GetComponent<BattingAnimations>().getAngle());
                // If the target cannot be reached at the batting animation's angle, any NaN
                // component triggers a fallback. The ball faces the target, gets a 1000-unit
                // forward push and an integer upward push from 50 to 149.
                if (!float.IsNaN(newForce.x) && !float.IsNaN(newForce.y) && !float.IsNaN(newForce.z))
                {
                    gameObject.GetComponent<Rigidbody>().velocity = newForce;
                    if (_gameManager.isAcc)
                    {
                        isHitGround = false;
                    }
                }
                else
                {
                    gameObject.transform.LookAt(targetPos);
                    gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 1000.0f);
                    gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(0, UnityEngine.Random.Range(50, 150), 0));
                }

                ishardfieldAct = false;
                StartCoroutine(startfollowCam());
                StartCoroutine(showRunBtn());
                _gameManager.joystick.GetComponent<Joystick>().isReady = true;
                // The fielders' meeting point is the aimed landing spot, not where the ball
                // actually ends up.
                _gameManager._fieldingManager.meetingPoint = targetPos;
                StartCoroutine(startRunKeeperToStump());
                StartCoroutine(bowler.GetComponent<Bowler>().bathittheBall());
                _gameManager.wagon.startTrace();
            }
        }
        // The first contact with either leg starts the LBW check. isBallhitBody blocks repeats for
        // one second (bodyhitresume), and isHit excludes balls that already came off the bat.
        if (collision.gameObject.name == "mixamorig:RightLeg" || collision.gameObject.name == "mixamorig:LeftLeg")
        {
            if (!isBallhitBody && !isHit)
            {
                _gameManager.striker.GetComponent<BattingAnimations>().isEnableBodyHit(true);
                _gameManager.joystick.GetComponent<Joystick>().JoystrickOnOff(false);
                ishardfieldAct = false;
                isWideChance = false;
                isBallhitBody = true;
                leghitPos = gameObject.transform.position;
                // Replay recording and the hawk-eye trace stop at the pad, so a replay ends at the
                // leg contact.
                _gameManager.replayManager.stopRecord();
                _gameManager.hackEyeFn.endTrace();
                gameObject.GetComponent<Rigidbody>().useGravity = true;
                StartCoroutine(chkLBW());
                StartCoroutine(bodyhitresume());
                Debug.Log("lbw activate");
                _gameManager.set2_bat.SetActive(true);
            }
        }
        // A spine contact has no isBallhitBody guard, so it runs again on every contact. It treats
        // the ball like a hit for cameras, keeper and bowler, but does not start fielders or the
        // run button.
        if (collision.gameObject.name == "mixamorig:Spine")
        {
            isWideChance = false;
            isBallhitBody = true;
            _gameManager.striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
            _gameManager.striker.GetComponent<BattingAnimations>().isEnableBodyHit(true);
            _gameManager.hackEyeFn.endTrace();
            StartCoroutine(startRunKeeperToStump());
            StartCoroutine(startfollowCam());
            StartCoroutine(bowler.GetComponent<Bowler>().bathittheBall());
            _gameManager.joystick.GetComponent<Joystick>().JoystrickOnOff(false);
            _gameManager.set2_bat.SetActive(true);

        }
    }

    /// <summary>
    /// Waits a second so the disappointed animation and the bowled sound play before the wicket is
    /// recorded.
    /// </summary>
    IEnumerator batsmanDisspoinment()
    {
        yield return new WaitForSeconds(1.0f);
        _gameManager.SetWicket("bowled", true);
    }

    IEnumerator bodyhitresume()
    {
        yield return new WaitForSeconds(1.0f);
        isBallhitBody = false;
    }

    /// <summary>
    /// Shows the batting control set only when the current innings is the user's own innings. The
    /// tutorial panel is added when the run tutorial is on; otherwise the set is hidden.
    /// </summary>
    public IEnumerator showRunBtn()
    {
        yield return new WaitForSeconds(0.25f);

        if (_gameManager.ScoreCard.currentInn == _gameManager.ScoreCard.myInn)
        {
            _gameManager.GetComponent<GameManager>().set2_bat.SetActive(true);
            if (_gameManager.isRunTut)
            {
                _gameManager.tutorial_panel.SetActive(true);
            }
        }
        else
        {
            _gameManager.GetComponent<GameManager>().set2_bat.SetActive(false);
        }
    }

    /// <summary>
    /// Waits 1.5 s after a leg hit, then decides between an LBW appeal and fielding the ball. The
    /// wait is cut short if the ball was hit or bowled in the meantime.
    /// </summary>
    IEnumerator chkLBW()
    {
        _gameManager.Bowler.GetComponent<Bowler>().ishardActField = false;
        yield return new WaitForSeconds(1.5f);
        if (!isHit && !isBold)
        {
            bool chk_appl_adv = false;
            print("Lbw Start " + leghitPos.y + " : " + leghitPos.z);
            // An appeal needs the leg contact within 0.2 of the stump line in z, below height 1,
            // and not on a no-ball or free hit. For example, a contact at z 0.1 and y 0.8 appeals,
            // while one at z 0.3 does not.
            if ((leghitPos.z < 0.2f) && (leghitPos.z > -0.2f) && leghitPos.y < 1.0f && !_gameManager._noBall && !_gameManager.isFreehit)
            {
                chk_appl_adv = true;
                StartCoroutine(appleLBW());
            }
            isWideChance = false;
            if (!chk_appl_adv && !_gameManager._fieldingManager._isFielding)
            {
                // With no appeal and no fielding under way, the ball is fetched by whoever is
                // nearest. Within 1.5 of the line in z: the bowler fetches it below x 1.5 and the
                // keeper below x 5.5. For example, a ball resting at x 3, z 0.5 goes to the
                // keeper. Anything further out goes to the fielders as after a shot.
                if (transform.position.x < 1.5 && transform.position.z < 1.5f && transform.position.z > -1.5f)
                {
                    _gameManager.Bowler.GetComponent<Bowler>().actBowlerForLegHit();
                    yield break;
                }
                else if (transform.position.x < 5.5 && transform.position.z < 1.5f && transform.position.z > -1.5f)
                {
                    _gameManager.keeper.GetComponent<WicketKeeper>().actBowlerForLegHit();
                    yield break;
                }

                StartCoroutine(_fieldingManager.FielderActivationTime());

                _gameManager.striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
                isGroundHitCamShake = true;
                _gameManager._fieldingManager._ballShortStartPos = transform.position;
                StartCoroutine(startfollowCam());
                StartCoroutine(showRunBtn());
                _gameManager.joystick.GetComponent<Joystick>().isReady = true;
                _gameManager._fieldingManager.meetingPoint = transform.position;
                StartCoroutine(startRunKeeperToStump());
            }
        }
    }
    /// <summary>
    /// Runs the appeal one second after it starts. The umpire's rule depends on the saved
    /// tournament. For "country", "bbl" and "ipl", a leg contact below 0.9 is out. Other
    /// tournaments also need it below 0.7, with the bowl marker's z within 0.1. For example, y 0.8
    /// is out in the first group and not out in the others. Either way the delivery resets three
    /// seconds later.
    /// </summary>
    IEnumerator appleLBW()
    {
        yield return new WaitForSeconds(1f);
        StartCoroutine(_gameManager.Bowler.GetComponent<Bowler>().startApple());
        _gameManager.mainCamObject.GetComponent<CameraScript>().StartBowl();
        _gameManager.keeper.GetComponent<Animator>().SetBool("apple", true);
        _gameManager._fieldingManager.appleAllFielder();
        _gameManager._fieldingManager._isFielding = false;
        if (_gameManager.ScoreCard.getTournameforsave() == "country" || _gameManager.ScoreCard.getTournameforsave() == "bbl" || _gameManager.ScoreCard.getTournameforsave() == "ipl")
        {
            if (leghitPos.y < 0.9f)
            {
                _gameManager.isShowReplay = true;
                _gameManager.SetWicket("lbw", true);
            }
            else { _gameManager._isNotOut_lbw = true; }
        }
        else
        {
            if (leghitPos.y < 0.7f && _gameManager.bowlmarker.transform.position.z < 0.1f && _gameManager.bowlmarker.transform.position.z > -0.1f)
            {
                _gameManager.isShowReplay = true;
                _gameManager.SetWicket("lbw", true);
            }
            else { _gameManager._isNotOut_lbw = true; }
        }

        yield return new WaitForSeconds(3f);
        _gameManager.resetAllObj();

    }

    /// <summary>
    /// Delays the keeper's run to the stumps by half a second after a hit.
    /// </summary>
    public IEnumerator startRunKeeperToStump()
    {
        yield return new WaitForSeconds(0.5f);
        _gameManager._fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().moveKeepertoStump(true);
    }


    public void lbwCalculater()
    {
    }
    /// <summary>
    /// Starts the inner follow camera after 0.25 s and flags FixedUpdate to decide between that
    /// view and the long follow on its next step.
    /// </summary>
    public IEnumerator startfollowCam()
    {
        yield return new WaitForSeconds(0.25f);
        cameraController.GetComponent<CameraScript>().innerFollowStart();
        isfollowCam = true;
    }

    /// <summary>
    /// Ball displacement over the last recorded physics step. It only updates while _isAddBall is
    /// set, so it stays at its last value otherwise.
    /// </summary>
    public Vector3 BallMovementVal()
    {
        return currentPos - oldPos;
    }

    /// <summary>
    /// Estimates how many more steps the ball needs to reach the keeper, using the keeper's x gap
    /// and the latest x step. For example, a gap of 3 with a 0.15 step gives zMultiplier 20. The z
    /// step is kept so the keeper can project sideways movement by the same count.
    /// </summary>
    void TimeTakenToReachKeeper()
    {
        float distance = wicketkeeper.transform.position.x - transform.position.x;
        zDiff = BallMovementVal().z;
        xDiff = BallMovementVal().x;
        zMultiplier = distance / xDiff;
    }

    /// <summary>
    /// Runs every physics step. The camera and look-object work comes before the _isAddBall gate,
    /// so it runs even when no ball is in play. Position tracking, spin, camera switching, the
    /// keeper meeting point and the wide check only run after it.
    /// </summary>
    void FixedUpdate()
    {
        if (gameObject.transform.parent == null) //to improve end part realistic view
            gameObject.transform.Rotate(10f, 8f, 5.0f);

        // The keeper starts moving early once per delivery, when a bowled ball crosses x 1.5.
        // iskeepermoveCalled is cleared in resetBall.
        if (!iskeepermoveCalled && isBowling)
        {
            if (gameObject.transform.position.x > 1.5f)
            {
                iskeepermoveCalled = true;
                _gameManager.keeper.GetComponent<WicketKeeper>().KeeperEarlyMovement();
            }
        }

        // An unhit ball past x 4 plays the miss sound and switches to the keeper camera once,
        // guarded by ismisssoundcall.
        if (gameObject.transform.position.x > 4f && !isHit && !ismisssoundcall)
        {
            _gameManager.sounds_game.missTiming();
            _gameManager.mainCamObject.GetComponent<CameraScript>().wkCamActive();
            ismisssoundcall = true;
        }
        // The look object moves a fifth of its gap to the ball each step. For example, a 10-unit
        // gap closes by 2, then 1.6, and so on. When the ball is less than 0.5 above the look
        // object and ground shake is off, the object's height is held and only x and z follow.
        if (_gameManager && islookObjSmoothFollow && !ishitBountry)
        {
            var oldpos = _gameManager.dummyLookObj.transform.position;
            var newPos = oldpos + ((gameObject.transform.position - _gameManager.dummyLookObj.transform.position) / 5f);
            if (_gameManager.dummyLookObj.transform.position.y + 0.5f > gameObject.transform.position.y)
            {
                if (isGroundHitCamShake)
                {
                    _gameManager.dummyLookObj.transform.position = newPos;
                }
                else
                {
                    _gameManager.dummyLookObj.transform.position = new Vector3(newPos.x, _gameManager.dummyLookObj.transform.position.y, newPos.z);
                }
            }
            else
            {
                _gameManager.dummyLookObj.transform.position = newPos;
            }
        }
        else if (_gameManager._fieldingManager._isFielding && !ishitBountry)
        {
            _gameManager.dummyLookObj.transform.position +=
            (gameObject.transform.position - _gameManager.dummyLookObj.transform.position) / 5f;
        }

        if (!_gameManager._isAddBall)
        {
            return;
        }
        oldPos = currentPos;
        currentPos = transform.position;
        // Time.deltaTime inside FixedUpdate is the fixed step. With a rate of 10 that is 60
        // degrees per second, or 1.2 degrees per 0.02 s step.
        if (isRotate)
        {
            transform.Rotate(0f, 6f * rotationsPerMinute * Time.deltaTime, 0);
        }

        // This is a one-shot choice after a hit or body contact while fielding. A ball more than
        // 13 units from the origin on the ground plane that is still moving faster than 0.3 gets
        // the long follow camera, keyed to the batting animator's shortId. Otherwise the inner
        // follow camera is used.
        if (isfollowCam && _fieldingManager._isFielding && (isHit || isBallhitBody))
        {
            if (Vector2.Distance(new Vector2(currentPos.x, currentPos.z), new Vector2(0, 0)) > 13f && _gameManager._fieldingManager.ballVelocity > 0.3f)
            {
                isfollowCam = false;
                cameraController.GetComponent<CameraScript>().startFollow(_gameManager.striker.GetComponent<Animator>().GetFloat("shortId"));
                isSwitchCam = true;
            }
            else
            {
                isfollowCam = false;
                cameraController.GetComponent<CameraScript>().innerFollowStart();
            }
        }
        else
        {
            // Beyond 38 units the camera sweeps to the look object and is told to stop. The
            // 45-unit check below runs later in the same step and overrides it, so between 38 and
            // 45 the last call passes false.
            if (Vector2.Distance(new Vector2(currentPos.x, currentPos.z), new Vector2(0, 0)) > 38f)
            {
                if (!ishitBountry)
                {
                    _gameManager.dummyLookObj.transform.position +=
                  (gameObject.transform.position - _gameManager.dummyLookObj.transform.position) / 5f;
                }
                _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
                cameraController.GetComponent<CameraScript>().isStopAndResume(true);
            }
            else if (islookObjSmoothFollow)
            {
                cameraController.GetComponent<CameraScript>().isStopAndResume(false);
            }
            if (_fieldingManager._isFielding)
            {
                // A fielded ball past x -31 switches to the straight camera.
                if (gameObject.transform.position.x < -31)
                {
                    cameraController.GetComponent<CameraScript>().activeStrightCam();
                }
            }
        }
        if (Vector2.Distance(new Vector2(currentPos.x, currentPos.z), new Vector2(0, 0)) > 45f)
        {
            cameraController.GetComponent<CameraScript>().isStopAndResume(true);
        }
        else
        {
            cameraController.GetComponent<CameraScript>().isStopAndResume(false);
        }

        // While a fielder holds the ball as its child, the ball is pinned to the holder's origin
        // every step.
        if (gameObject.transform.parent != null)
        {
            gameObject.transform.localPosition = Vector3.zero;
        }
        // Once the ground collider reports a bounce before the batsman is passed, counter goes
        // from 0 to 5 over five steps. On the sixth step it reaches the else branch, which
        // computes the keeper's meeting point once from the latest per-step motion.
        if (_gameManager._groundCollider.isBounced && !passedBatsman)
        {
            if (counter <= 4)
            {
                counter++;
            }
            else if (counter >= 3)
            {
                TimeTakenToReachKeeper();
                wicketkeeper.GetComponent<WicketKeeper>().KeeperMeetingPoint();
                passedBatsman = true;
            }
        }
        if (isWideChance)
        {
            // In limited-overs matches the ball is judged between x 3.13 and 4.4. For a
            // right-handed batsman, z from -0.25 to 1 is legal, and so is z at or below -0.25 that
            // stays beyond the striker's z minus 0.1. A left-hander is mirrored. For example, a
            // right-hander's ball at z 1.2 is not cleared, and if it is still not cleared past x
            // 4.5, a wide is called.
            if (!_gameManager.MatchDetail_val.isTestMatch)
            {
                if (gameObject.transform.position.x > 3.13f && gameObject.transform.position.x < 4.4f)
                {
                    if (_gameManager.isRightHandBat)
                    {
                        if ((gameObject.transform.position.z < 1f && gameObject.transform.position.z > -0.25f) || (striker.transform.position.z - 0.1f < gameObject.transform.position.z && gameObject.transform.position.z <= -0.25f))
                        {
                            isWideChance = false;
                        }
                    }
                    else
                    {
                        if ((gameObject.transform.position.z < 0.25f && gameObject.transform.position.z > -1f) || (striker.transform.position.z - 0.1f > gameObject.transform.position.z && gameObject.transform.position.z >= 0.25f))
                        {
                            isWideChance = false;
                        }
                    }
                }
                else if (gameObject.transform.position.x > 4.5f)
                {
                    StartCoroutine(_fieldingManager.FielderActivationTime());

                    _gameManager.wideCall(); //called for wide.
                    isWideChance = false;
                }
            }
            else
            {
                // Test matches use a plain window: z between -1 and 1 anywhere before x 4.5 clears
                // the wide.
                if (gameObject.transform.position.z < 1f && gameObject.transform.position.z > -1f && gameObject.transform.position.x < 4.5f)
                    isWideChance = false;

                if (gameObject.transform.position.x > 4.5f)
                {
                    StartCoroutine(_fieldingManager.FielderActivationTime());

                    _gameManager.wideCall(); //called for wide.
                    isWideChance = false;
                }
            }
        }

        // Opens the tutorial panel once the ball passes x -2, then drops the arrow flag so it
        // opens only once.
        if (_gameManager.isArrow)
        {
            if (gameObject.transform.position.x > -2f)
            {
                _gameManager.tutorial_panel.SetActive(true);
                _gameManager.isArrow = false;
            }
        }

        if (gameObject.transform.position.y > 4f)
        { //if its too high
            isHitGround = false;

        }
    }

    /// <summary>
    /// Freezes the camera at the end of a scripted throw. The look object is snapped onto the ball
    /// and the camera sweeps to it, but only if smooth following was on, and it is then switched
    /// off.
    /// </summary>
    public void camFreseforEnd()
    {
        if (islookObjSmoothFollow)
        {
            islookObjSmoothFollow = false;
            _gameManager.mainCamObject.GetComponent<CameraScript>().isStopAndResume(true);
            _gameManager.dummyLookObj.transform.position = gameObject.transform.position;
            _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
        }
    }

    /// <summary>
    /// Scores a boundary once per delivery, and never on a catch. isHitGround picks four or six and
    /// the matching commentary for the shot type. Fielding and camera following stop, and a delayed
    /// reset of all objects is started.
    /// </summary>
    public void activateBoundry()
    {
        if (!ishitBountry && !_fieldingManager._caught)
        {
            _gameManager.sounds_game.boundrySound();
            ishitBountry = true;
            isHit = false;
            if (isHitGround)
            {
                _gameManager.hitBountry(4);
                _gameManager.sounds_game.boundryCommandry((int)_gameManager.striker.GetComponent<BattingAnimations>().ShortVal, true);
            }
            else
            {
                _gameManager.hitBountry(6);
                _gameManager.sounds_game.boundryCommandry((int)_gameManager.striker.GetComponent<BattingAnimations>().ShortVal, false);
            }
            _gameManager.dummyLookObj.transform.position = gameObject.transform.position;
            _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
            _gameManager.mainCamObject.GetComponent<CameraScript>().ballhitBoundry();

            _gameManager._fieldingManager._isFielding = false;
            islookObjSmoothFollow = false;
            isGroundHitCamShake = false;

            _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
            _gameManager.mainCamObject.GetComponent<CameraScript>().ballhitBoundry();
            StartCoroutine(_gameManager.delayedresetAllObj());
        }
    }

    /// <summary>
    /// Releases the ball from the fielder's hand, widens the keeper's collider and aims at 0.6
    /// above the keeper. The integer speed is from 15 to 24. Beyond 40 units from the origin, the
    /// target height is replaced by a random value between -3 and -4. rethrowBall is sent in both
    /// branches, so a throw that cannot be solved or does not move still arrives by the scripted
    /// arc.
    /// </summary>
    public void ThrowToKeeper()
    {
        ballLook = "keeper";
        isBallLookKeeper = true;
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        _gameManager.keeper.GetComponent<BoxCollider>().size = new Vector3(5.0f, 3.46f, 2.0f);
        _gameManager.keeper.GetComponent<WicketKeeper>().isthrowfromField = true;
        _gameManager.keeper.transform.LookAt(gameObject.transform.position);
        _gameManager.stumps.GetComponent<animStump>().OnOffColliders(false);
        gameObject.transform.parent = null;
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        float throwVel = UnityEngine.Random.Range(15, 25);
        Vector3 throwTarget = _gameManager.keeper.transform.position + new Vector3(0f, 0.6f, 0f);
        if (Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0)) > 40f)
        {
            throwTarget = new Vector3(throwTarget.x, UnityEngine.Random.Range(-3f, -4f), throwTarget.z);
        }
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        newForce = velocityForTargetpoint(transform.position, throwTarget, throwVel);
        if (float.IsNaN(newForce.x) || float.IsNaN(newForce.y) || float.IsNaN(newForce.z))
        {
            gameObject.SendMessage("rethrowBall");
        }
        else
        {
            gameObject.GetComponent<Rigidbody>().velocity = newForce;
            gameObject.SendMessage("rethrowBall");
        }
        islookObjSmoothFollow = true;

        isGroundHitCamShake = true;
        isThrowReset = true;
        // Polling for a stopped ball starts here. rethrowBall clears isThrowReset if it takes
        // over, which ends the polling.
        StartCoroutine(resetOnThrow());
    }

    /// <summary>
    /// Same as ThrowToKeeper, aimed at 0.6 above the bowler. It also turns on spin and records the
    /// look object's per-step height offset.
    /// </summary>
    public void throwToBowl()
    {
        ballLook = "bowler";

        isGroundHitCamShake = true;
        rotationCheck(true);

        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        _gameManager.keeper.GetComponent<BoxCollider>().size = new Vector3(5.0f, 3.46f, 2.0f);
        _gameManager.keeper.GetComponent<WicketKeeper>().isthrowfromField = true;
        _gameManager.Bowler.transform.LookAt(gameObject.transform.position);
        _gameManager.stumps.GetComponent<animStump>().OnOffColliders(false);
        gameObject.transform.parent = null;
        float throwVel = UnityEngine.Random.Range(15, 25);
        Vector3 throwTarget = _gameManager.Bowler.transform.position + new Vector3(0f, 0.6f, 0f);
        if (Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0)) > 40f)
        {
            throwTarget = new Vector3(throwTarget.x, UnityEngine.Random.Range(-3f, -4f), throwTarget.z);
        }

        newForce = velocityForTargetpoint(transform.position, throwTarget, throwVel);

        gameObject.GetComponent<Rigidbody>().useGravity = true;

        if (float.IsNaN(newForce.x) || float.IsNaN(newForce.y) || float.IsNaN(newForce.z))
        {
            gameObject.SendMessage("rethrowBall");
        }
        else
        {
            gameObject.GetComponent<Rigidbody>().velocity = newForce;
            gameObject.SendMessage("rethrowBall");
        }
        _dummyYchange = (gameObject.transform.position.y - _gameManager.dummyLookObj.transform.position.y) / 10f;
        islookObjSmoothFollow = true;
        isThrowReset = true;
        StartCoroutine(resetOnThrow());
    }

    /// <summary>
    /// Re-checks every half second. Once the fielding manager reports a speed of 0.01 or less,
    /// everything is reset, as long as the throw has not been handed to the scripted arc in the
    /// meantime.
    /// </summary>
    IEnumerator resetOnThrow()
    {
        yield return new WaitForSeconds(0.5f);
        if (_gameManager._fieldingManager.ballVelocity <= 0.01f)
        {
            if (isThrowReset)
            {
                _gameManager.resetAllObj();
            }
        }
        else
        {
            if (isThrowReset)
                StartCoroutine(resetOnThrow());
        }
    }

    /// <summary>
    /// Re-aims a returning throw when called. It clears spin and speed, then sends the ball at 0.72
    /// above its ballLook target with an integer speed from 15 to 19. With ballLook "none", nothing
    /// happens.
    /// </summary>
    public void OnePicthReach()
    {
        if (ballLook == "keeper")
        {
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            float throwVel = UnityEngine.Random.Range(15, 20);
            Vector3 throwTarget = _gameManager.keeper.transform.position + new Vector3(0f, 0.72f, 0f);
            newForce = velocityForTargetpoint(transform.position, throwTarget, throwVel);
            gameObject.GetComponent<Rigidbody>().velocity = newForce;
        }
        else if (ballLook == "bowler")
        {
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            float throwVel = UnityEngine.Random.Range(15, 20);
            Vector3 throwTarget = _gameManager.Bowler.transform.position + new Vector3(0f, 0.72f, 0f);
            newForce = velocityForTargetpoint(transform.position, throwTarget, throwVel);
            gameObject.GetComponent<Rigidbody>().velocity = newForce;
        }
    }

    private float getDistance2D(Vector3 obj1, Vector3 obj2)
    {
        return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
    }

    /// <summary>
    /// Checks the throw 0.01 s later. If the ball has not moved in x or z, it turns kinematic and
    /// is flown along a scripted arc instead of by physics.
    /// </summary>
    IEnumerator rethrowBall()
    {
        isGroundHitCamShake = true;
        Vector3 oldPos = gameObject.transform.position;
        yield return new WaitForSeconds(0.01f);
        Vector3 newPos = gameObject.transform.position;
        if (oldPos.x == newPos.x && oldPos.z == newPos.z)
        {
            isThrowReset = false;
            _gameManager.mainCamObject.GetComponent<CameraScript>().isStopAndResume(true);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<Rigidbody>().useGravity = false;
            float timestamp = Time.time;
            gameObject.transform.parent = null;

            Vector3 shooter = transform.position;
            Vector3 startPosition = new Vector3(shooter.x, shooter.y, shooter.z);
            Vector3 pitch_Area = _gameManager.keeper.transform.position + new Vector3(0f, 0.7f, 0f);
            if (ballLook == "bowler")
            {
                pitch_Area = _gameManager.Bowler.transform.position + new Vector3(0f, 0.7f, 0f);
            }
            Vector3 endPosition = new Vector3(pitch_Area.x, pitch_Area.y, pitch_Area.z);

            _gameManager.keeper.GetComponent<WicketKeeper>().isthrowfromField = true;

            // Flight time is the ground distance divided by 20, at least 1.3 s, and the arc's peak
            // height is 1.1 times that. For example, 40 units takes 2 s with a 2.2 peak, and 10
            // units is raised to 1.3 s with a 1.43 peak.
            float dist = getDistance2D(gameObject.transform.position, endPosition + new Vector3(0f, 0.75f, 0f));
            float Ball_Speed = dist / 20.0f;
            if (Ball_Speed < 1.3f)
            {
                Ball_Speed = 1.3f;
            }
            float BallCurve = Ball_Speed * 1.1f;
            Vector3 bender = new Vector3(0.0f, BallCurve, 0.0f);
            float timetotravel = Ball_Speed;
            ismanualPhysice = true;
            float flow_change = 0;
            _dummyYchange = (gameObject.transform.position.y - _gameManager.dummyLookObj.transform.position.y) / 10f;
            while (Time.time < timestamp + timetotravel)
            {
                // The sine of the elapsed fraction of pi is 0 at both ends and 1 halfway, so the
                // ball rises and falls once along the straight line to the target.
                Vector3 currentPos = Vector3.Lerp(startPosition, endPosition, (Time.time - timestamp) / timetotravel);
                currentPos.x += bender.x * Mathf.Sin(Mathf.Clamp01((Time.time - timestamp) / timetotravel) * Mathf.PI);
                currentPos.y += bender.y * Mathf.Sin(Mathf.Clamp01((Time.time - timestamp) / timetotravel) * Mathf.PI);
                currentPos.z += bender.z * Mathf.Sin(Mathf.Clamp01((Time.time - timestamp) / timetotravel) * Mathf.PI);
                transform.position = currentPos + new Vector3(0, flow_change, 0f);
                if (_gameManager._ballScript.islookObjSmoothFollow)
                {
                    if (_gameManager.dummyLookObj.transform.position.y + 0.5 > gameObject.transform.position.y)
                    {
                        _gameManager.dummyLookObj.transform.position = gameObject.transform.position;

                    }
                    else
                    {
                        _gameManager.dummyLookObj.transform.position = gameObject.transform.position;
                    }
                }
                yield return null;
            }
            // After the arc the ball is snapped exactly to 0.7 above the bowler or keeper, so it
            // ends on target even if the last frame fell short.
            camFreseforEnd();
            if (ballLook == "bowler")
            {
                gameObject.transform.position = _gameManager.Bowler.transform.position + new Vector3(0f, 0.7f, 0f);
            }
            else
            {
                gameObject.transform.position = _gameManager.keeper.transform.position + new Vector3(0f, 0.7f, 0f);
            }
        }
    }

    /// <summary>
    /// A right-arm fast bowler's ball past x 20 and out beyond z 1 sets the swing to 30. The
    /// private field is never set back to 20, so every later call also returns 30.
    /// </summary>
    public float getSwing()
    {
        if (_gameManager.isRightHandBowl)
        {
            if (_gameManager.isFastBowl)
            {
                if (gameObject.transform.position.x > 20f)
                {
                    if (gameObject.transform.position.z > 1f)
                    {
                        swingVal = 30f; //for pacer swing and stright edge
                    }
                }
            }
        }
        return swingVal;
    }

    public Texture[] ballTexture;
    bool ishardfieldAct;

    bool ismisssoundcall;
    bool isstrightcamAct;
    bool iskeepermoveCalled;

    /// <summary>
    /// Throws at the striker's end (true) or the other end. With ForceMode.Acceleration, 500 adds
    /// 10 units per second of speed over a 0.02 s step. isdirecthit is set so that OnTriggerEnter
    /// checks for a run-out.
    /// </summary>
    public void throwtoStump(bool isstriker)
    {
        if (isstriker)
        {
            // The targets are the two sets of stumps at x 4.23 and -10.16. The force follows the
            // facing set by LookAt.
            gameObject.transform.LookAt(new Vector3(4.23f, 0.3f, 0f));
        }
        else
        {
            gameObject.transform.LookAt(new Vector3(-10.16f, 0.3f, 0f));
        }

        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 500.0f, ForceMode.Acceleration);
        isdirecthit = true;
    }

    IEnumerator ballThrowtostumpChk()
    {
        yield return new WaitForSeconds(3f);
        if (isdirecthit)
            StartCoroutine(_gameManager.delayedresetAllObj());
    }

    /// <summary>
    /// Set when FixedUpdate switches to the long follow camera and cleared by resetBall.
    /// </summary>
    bool isSwitchCam;
    /// <summary>
    /// While true, the look object trails the ball and rethrowBall pins it to the ball.
    /// camFreseforEnd and activateBoundry switch it off.
    /// </summary>
    public bool islookObjSmoothFollow;

    bool isdirecthit;
    public bool isThrowReset;
    /// <summary>
    /// Marks a scripted, kinematic flight from rethrowBall; resetBall clears it.
    /// </summary>
    bool ismanualPhysice;
    float _dummyYchange;

    public bool isbowlerThrown;

    /// <summary>
    /// Marks a leg or spine contact. For legs it blocks repeats for a second, and it lets the
    /// follow camera treat the contact like a hit.
    /// </summary>
    bool isBallhitBody;
}
