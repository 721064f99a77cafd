/*
 * Controls the bowler through one delivery and the fielding that follows. reset() sets the pose
 * and the "Bowl" state, and startBowl() starts the run-up. startThrow() then takes the ball from
 * the hand, pushes it toward the bowl marker and starts the timers that follow the release. After
 * a hit, bathittheBall() or actBowlerForLegHit() choose a chase state, and Update() drives the
 * currentState string machine each frame. When the ball enters the trigger, OnTriggerEnter() picks
 * a CollectId and collectBall() settles the ball into a catch, a run-out throw or a reset. All of
 * this shares state with GameManager and its fielding manager.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.PostProcessing;

public class Bowler : Bowlingvariation {
    /// <summary>
    /// Ball is moved between world space and the hand markers. It goes free in startThrow and
    /// catchCeleAnim, and into a hand in collectBall.
    /// </summary>
    public GameObject Ball, Keeper, Bowl_Marker;
    public Animator Anim;
    /// <summary>
    /// When true, movetoStump snaps the bowler onto its target at once, however far away it is.
    /// reset() clears it.
    /// </summary>
    public bool _isCollect;
    private float airswingVal = -50;
    private float gravityActVal;
    /// <summary>
    /// isRotate makes Update turn the bowler toward the keeper every frame. isBall_Leghit stops
    /// bathittheBall from overriding the chase that actBowlerForLegHit started.
    /// </summary>
    private bool isRotate, isBall_Leghit;
    /// <summary>
    /// Passed to the score card as the fielder credited when a catch is taken.
    /// </summary>
    private int myFieldId;
    public GameManager manager;
    private Vector3 point = new Vector3(50, 50, 50);
    /// <summary>
    /// The marker the ball moves to in ballMoveToShooter. collectBall sets it and reset clears it,
    /// so the move does nothing outside that window.
    /// </summary>
    private Transform shooter;
    public Transform leftHand, rightHand;

    Vector3 waitingPos = Vector3.zero,
        ballNewPos = Vector3.zero,
        ballOldPos = Vector3.zero;

    /// <summary>
    /// Set at release and cleared by Update once fielding starts. The 8-second fallback in
    /// actFieldermanualy only runs while it is still true.
    /// </summary>
    public bool ishardActField;
    /// <summary>
    /// A string state machine read by Update and OnTriggerEnter. Its values are "Bowl",
    /// "ChaseBall", "movetoStump", "readytoCollect", "Collect", "throwball" and "End", and they
    /// must match exactly.
    /// </summary>
    public string currentState = "Bowl";
    private string valchange = "Div3";

    /// <summary>
    /// isBowlerReady is true from reset until the throw. isReadytoCollect is set when a chase
    /// begins.
    /// </summary>
    public bool isBowlerReady, isReadytoCollect;

    /// <summary>
    /// Needs a BallPossitions component on the same object for the hand markers. The GameManager is
    /// looked up by object name only when none was assigned.
    /// </summary>
    void Start() {
        Anim = gameObject.GetComponent<Animator>();
        if (!manager) {
            manager = GameObject.Find("GameManager").GetComponent<GameManager>();
        }
        leftHand = gameObject.GetComponent<BallPossitions>().LeftMarker.transform;
        rightHand = gameObject.GetComponent<BallPossitions>().RightMarker.transform;
    }

    public void startBowl() {
        currentState = "Bowl";
        Anim.SetBool("ready", true);
    }

    public void setMyFieldId(int val) {
        myFieldId = val;
    }

    /// <summary>
    /// Releases the delivery. The ball is detached from the hand and made non-kinematic before any
    /// force is added, because a kinematic body ignores AddForce.
    /// </summary>
    public void startThrow() {
        isBowlerReady = false;
        manager._isAddBall = true;
        manager.hackEyeFn.startTrace();
        manager.bowlmarker.GetComponent<BoxCollider>().enabled = false;
        manager.BowlingUIBtn.SetActive(false);
        Bowl_Marker.GetComponent<markerMovements>().isManualMove = false;
        Ball.GetComponent<BallScript>().rotationCheck(false);
        Ball.transform.parent = null;
        // Nudges the ball by (0.3, 0.2, 0) and shrinks its collider once it leaves the hand.
        Ball.transform.position += new Vector3(0.3f, 0.2f, 0);
        Ball.GetComponent<SphereCollider>().radius = 0.02f;
        Ball.GetComponent<BallScript>().isBowling = true;
        Ball.GetComponent<Rigidbody>().isKinematic = false;
        manager.sounds_game.ballDelivery(manager.isFastBowl);
        manager.bowlmarker.GetComponent<BoxCollider>().enabled = false;
        // LookAt treats the marker's local position as a world point, so the force below points at
        // it only when the marker has no offset parent.
        Ball.transform.LookAt(Bowl_Marker.transform.localPosition);
        // In the player's own innings, a fast delivery takes its force from Bowlingvariation.
        // Other deliveries there use a random whole number from 530 to 649. In the other innings
        // the manager's bowlSpeed is used. The force is applied once, in Force mode.
        if (manager.ScoreCard.currentInn == manager.ScoreCard.myInn) {
            if (manager.isFastBowl) {
                Ball.GetComponent<Rigidbody>().AddForce(Ball.transform.forward * getFastBowlForce(manager.MatchDetail_val), ForceMode.Force);
            } else {
                float xforce = UnityEngine.Random.Range(530, 650);
                Debug.Log("speed" + xforce);
                Ball.GetComponent<Rigidbody>().AddForce(Ball.transform.forward * xforce, ForceMode.Force);
            }
        } else {
            Ball.GetComponent<Rigidbody>().AddForce(Ball.transform.forward * manager.bowlSpeed, ForceMode.Force);
        }
        Keeper.GetComponent<WicketKeeper>().readytoCatch();
        manager.minimap.SetActive(false);
        // Turning the joystick off and then on runs its disable and enable handlers again.
        manager.joystick.SetActive(false);
        manager.joystick.SetActive(true);
        // The JoystrickControl pref must hold a string bool.Parse accepts, such as "True" or
        // "False", or this line throws.
        if (bool.Parse(PlayerPrefs.GetString("JoystrickControl"))) {
            manager.front_foot_btn.SetActive(true);
            manager.back_foot_btn.SetActive(true);
            if (manager.isAngleSet && manager.isfootvalSet) {
                manager.joystick.GetComponent<Joystick>().playShotOn();
            }
        }
        manager.mainCamObject.GetComponent<CameraScript>().bowlZoomCAM();
        if (manager.ScoreCard.currentInn != manager.ScoreCard.myInn) {
            Bowl_Marker.SetActive(false);
        }
        if (manager._noBall) {
            manager.sounds_game.playUmpSound("noball");
            manager.sounds_game.ExtraComm("noball");
        }
        StartCoroutine(addGravityForBall());
        ishardActField = true;
        StartCoroutine(actFieldermanualy());
        StartCoroutine(enabletrailrender());
    }

    /// <summary>
    /// Turns the ball's trail on 0.25 seconds after release.
    /// </summary>
    IEnumerator enabletrailrender() {
        yield return new WaitForSeconds(0.25f);
        Ball.GetComponent<TrailRenderer>().enabled = true;
    }

    /// <summary>
    /// A fallback for when no fielding has begun within 8 seconds of release. It forces the
    /// fielding phase itself and uses the bowler's position as both the fielding start and the
    /// meeting point.
    /// </summary>
    IEnumerator actFieldermanualy() {
        yield return new WaitForSeconds(8);
        if (ishardActField) {
            StartCoroutine(manager._fieldingManager.FielderActivationTime());
            manager.striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
            manager._fieldingManager._ballShortStartPos = gameObject.transform.position;
            StartCoroutine(Ball.GetComponent<BallScript>().startfollowCam());
            StartCoroutine(Ball.GetComponent<BallScript>().showRunBtn());
            manager._fieldingManager.meetingPoint = gameObject.transform.position;
            StartCoroutine(Ball.GetComponent<BallScript>().startRunKeeperToStump());
        }
    }

    IEnumerator startSpinBowl() {
        int segment = 100;
        yield return new WaitForSeconds(2);
    }

    IEnumerator addGravityForBall() {
        if (!manager.isFastBowl) {
            yield return new WaitForSeconds(gravityActVal);
        }
    }

    /// <summary>
    /// Starts the chase straight away and marks the leg hit, so that the pending bathittheBall
    /// makes no choice of its own.
    /// </summary>
    public void actBowlerForLegHit() {
        currentState = "ChaseBall";
        isBall_Leghit = true;
        isReadytoCollect = true;
        manager._fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().moveKeepertoStump(true);
        manager.mainCamObject.GetComponent<CameraScript>().startFollowStright();
    }

    /// <summary>
    /// One second after a bat hit, the bowler chases only if the fielders' meeting point lies
    /// inside the box -11.91 &lt; x &lt; 2.91, -3.5 &lt; z &lt; 3.5. Otherwise it goes toward the
    /// stumps. For example, a meeting point of (-5, 0, 1) gives ChaseBall and (10, 0, 0) gives
    /// movetoStump. Nothing changes after a leg hit or a keeper throw from the field.
    /// </summary>
    public IEnumerator bathittheBall() {
        yield return new WaitForSeconds(1);
        if (!isBall_Leghit && !manager.keeper.GetComponent<WicketKeeper>().isthrowfromField) {
            isReadytoCollect = true;
            point = manager._fieldingManager.meetingPoint;
            if (manager._fieldingManager.meetingPoint.x < 2.91f && point.x > -11.91f && point.z < 3.5f && point.z > -3.5f) {
                currentState = "ChaseBall";
            } else {
                currentState = "movetoStump";
            }
        }
    }

    private void Update() {
        // Clears the 8-second fallback once real fielding is running.
        if (ishardActField && manager._fieldingManager._isFielding) {
            ishardActField = false;
        }
        if (isRotate) {
            transform.LookAt(manager._fieldingManager.wicketKeeper.transform.position);
        }
        // Keeps the ball's position from the last frame and this frame.
        if (Ball) {
            ballOldPos = ballNewPos;
            ballNewPos = Ball.transform.position;
        }
        // The bowler faces the ball at ground height. It hands the chase to firstChaseObj once
        // that fielder is nearer the ball, and it stops as soon as fielding ends.
        if (currentState == "ChaseBall") {
            transform.LookAt(new Vector3(Ball.transform.position.x, 0, Ball.transform.position.z));
            if (manager._fieldingManager.firstChaseObj) {
                if (Vector3.Distance(Ball.transform.position, manager._fieldingManager.firstChaseObj.transform.position) <
                Vector3.Distance(Ball.transform.position, transform.position)) {
                    currentState = "movetoStump";
                }
            }
            Anim.SetBool("run", true);
            if (!manager._fieldingManager._isFielding) {
                currentState = "End";
                Anim.SetBool("end", true);
            }
        } else if (currentState == "movetoStump") {
            if (manager.striker.GetComponent<BattingAnimations>().ShortVal == BattingAnimatorValues.StrightDrive) {
                if (Vector3.Distance(new Vector3(-9.62f, 0, 0), transform.position) >= 0.3f && !_isCollect) {
                    transform.LookAt(new Vector3(-9.62f, 0, 0));
                    Anim.SetBool("run", true);
                } else if (Vector3.Distance(new Vector3(-9.62f, 0, 0), transform.position) < 0.3f || _isCollect) {
                    transform.localPosition = new Vector3(-9.62f, 0, 0);
                    Anim.SetBool("run", false);
                    Anim.SetBool("readyToCollect", true);
                    transform.LookAt(new Vector3(Ball.transform.position.x, 0, Ball.transform.position.z));
                    currentState = "readytoCollect";
                }
            } else {
                if (Ball.transform.position.z < 0) {
                    if (Vector3.Distance(new Vector3(-10.6f, 0, 0.7f), transform.position) >= 0.5f && !_isCollect) {
                        transform.LookAt(new Vector3(-10.6f, 0, 0.7f));
                        Anim.SetBool("run", true);
                    } else if (Vector3.Distance(new Vector3(-10.6f, 0, 0.7f), transform.position) < 0.5f || _isCollect) {
                        Anim.SetBool("run", false);
                        Anim.SetBool("readyToCollect", true);
                        transform.localPosition = new Vector3(-10.6f, 0, 0.8f);
                        transform.LookAt(new Vector3(Ball.transform.position.x, 0, Ball.transform.position.z));
                        currentState = "readytoCollect";
                    }
                } else {
                    if (Vector3.Distance(new Vector3(-10.6f, 0, -0.7f), transform.position) >= 0.5f && !_isCollect) {
                        transform.LookAt(new Vector3(-10.6f, 0, -0.7f));
                        Anim.SetBool("run", true);
                    } else if (Vector3.Distance(new Vector3(-10.6f, 0, -0.7f), transform.position) < 0.5f || _isCollect) {
                        transform.localPosition = new Vector3(-10.6f, 0, -0.8f);
                        Anim.SetBool("run", false);
                        Anim.SetBool("readyToCollect", true);
                        transform.LookAt(new Vector3(Ball.transform.position.x, 0, Ball.transform.position.z));
                        currentState = "readytoCollect";
                    }
                }
            }
        } else if (currentState == "readytoCollect") {
            transform.LookAt(new Vector3(Ball.transform.position.x, 0, Ball.transform.position.z));
        }
    }

    /// <summary>
    /// The ball is ignored while the state is "Bowl", so the bowler's own delivery never triggers a
    /// collection.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "ball") {
            if (currentState != "Bowl") {
                Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
                Ball.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
                // Reads as A || (B && C && D): a throw from the field, or a hit ball above 0.05
                // that has not yet touched the ground.
                if (manager.keeper.GetComponent<WicketKeeper>().isthrowfromField || Ball.transform.position.y > 0.05f && !Ball.GetComponent<BallScript>().isHitGround && Ball.GetComponent<BallScript>().isHit) {
                    // CollectId depends on ball height. Below 0.2 it is 1 and below 0.5 it is 2.
                    // Below 1 it is 5 when ballLook is "none", otherwise 2, and it is 2 at 1 or
                    // above. For example, y 0.7 with ballLook "none" gives 5. A grounded or low
                    // collection gives 0.
                    if (Ball.transform.position.y < 0.2f) {
                        Anim.SetFloat("CollectId", 1f);
                    } else if (Ball.transform.position.y < 0.5f) {
                        Anim.SetFloat("CollectId", 2f);
                    } else if (Ball.transform.position.y < 1f) {
                        if (Ball.GetComponent<BallScript>().ballLook == "none") {
                            Anim.SetFloat("CollectId", 5f);
                        } else {
                            Anim.SetFloat("CollectId", 2f);
                        }
                    } else {
                        Anim.SetFloat("CollectId", 2f);
                    }
                } else {
                    Anim.SetFloat("CollectId", 0f);
                }
                Anim.SetBool("Catch", true);
                currentState = "Collect";
                // Ends fielding and moves the camera to a fixed look object at the ball's
                // position, so the view stops following the ball.
                manager._fieldingManager._isFielding = false;
                manager.dummyLookObj.transform.position = Ball.transform.position;
                Ball.GetComponent<BallScript>().islookObjSmoothFollow = false;
                Ball.GetComponent<BallScript>().isGroundHitCamShake = false;
                manager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(manager.dummyLookObj);
                Ball.GetComponent<BallScript>().camFreseforEnd();
            }
        }
    }

    public void ballMoveToShooter() {
        if (shooter != null) {
            Ball.transform.parent = shooter;
        }
    }

    /// <summary>
    /// Restores the state before a delivery. Anim.Rebind resets the animator's parameters and pose.
    /// Then the ball is placed for the bowling type: spin 0 for off-spin, 1 for leg-spin, and left
    /// unset for fast.
    /// </summary>
    public void reset(bool isFastBowl, bool isOffSpin) {
        isBowlerReady = true;
        ishardActField = false;
        shooter = null;
        currentState = "Bowl";
        Anim.Rebind();
        isRotate = false;
        isBall_Leghit = false;
        if (isFastBowl) {
            gameObject.GetComponent<BallPossitions>().fastBowlPos(manager.isRightHandBowl, manager.isOverSide);
        } else if (isOffSpin) {
            Anim.SetFloat("spin", 0);
            gameObject.GetComponent<BallPossitions>().offspinBowlPos(manager.isRightHandBowl, manager.isOverSide);
        } else {
            Anim.SetFloat("spin", 1);
            gameObject.GetComponent<BallPossitions>().legspinBowlPos(manager.isRightHandBowl, manager.isOverSide);
        }
        isReadytoCollect = false;
        _isCollect = false;
    }

    public void startRotate() {
        isRotate = true;
    }

    public void stopRotate() {
        isRotate = false;
    }

    /// <summary>
    /// Hands the ball to BallScript's throw to the keeper. It turns the bowler and the keeper to
    /// face each other and clears isthrowBlend so the throw does not start again.
    /// </summary>
    public void ThrowBall() {
        currentState = "throwball";
        Ball.GetComponent<BallScript>().ThrowToKeeper();
        gameObject.transform.LookAt(manager._fieldingManager.wicketKeeper.transform.position);
        manager._fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().moveKeepertoStump(false);
        manager._fieldingManager.wicketKeeper.transform.LookAt(gameObject.transform.position);
        Anim.SetBool("isthrowBlend", false);
    }

    public void Collect() {
        collectBall();
    }

    /// <summary>
    /// Attaches the caught ball to a hand and decides what happens next. CollectId 4 uses the left
    /// hand and any other value the right. shooter is the right marker in both cases.
    /// </summary>
    public void collectBall() {
        Ball.GetComponent<BallScript>().isThrowReset = false;
        manager.bat_ui.SetActive(false);
        manager._ballScript.islookObjSmoothFollow = false;
        Ball.GetComponent<BallScript>().rotationCheck(false);
        Rigidbody rb = Ball.GetComponent<Rigidbody>();
        rb.useGravity = false;
        // Within 3 units of the keeper on the ground plane, a reset is started whatever the
        // branches below decide.
        if (getDistance2D(gameObject.transform.position, manager.keeper.transform.position) < 3) {
            StartCoroutine(manager.delayedresetAllObj());
        }
        if (Anim.GetFloat("CollectId") == 4f) {
            Ball.transform.parent = leftHand.transform;
            shooter = gameObject.GetComponent<BallPossitions>().RightMarker.transform;
        } else {
            Ball.transform.parent = rightHand.transform;
            shooter = gameObject.GetComponent<BallPossitions>().RightMarker.transform;
        }

        // The ball is made kinematic, with zero velocity, at the marker's origin so it rides with
        // the hand animation.
        rb.isKinematic = true;
        rb.velocity = Vector3.zero;
        rb.angularVelocity = Vector3.zero;
        Ball.transform.localPosition = new Vector3(0f, 0f, 0f);
        manager._fieldingManager._isFielding = false;
        manager._fieldingManager.deactivateAllField();
        // The outcome tree works as follows. A ball that was not hit just resets. A hit ball still
        // in the air counts as a catch only when CollectId is 0 and it was not thrown from the
        // field; otherwise it resets. A grounded hit ball is stumped directly within 1.5 units of
        // (-10.16, 0, 0) when a run-out is possible, and otherwise thrown. With no run-out chance,
        // a nonzero CollectId resets and 0 throws.
        if (Ball.GetComponent<BallScript>().isHit) {
            if (!Ball.GetComponent<BallScript>().isHitGround) {
                if (Anim.GetFloat("CollectId") != 0 || manager.keeper.GetComponent<WicketKeeper>().isthrowfromField) {
                    manager.bat_ui.SetActive(false);
                    StartCoroutine(manager.delayedresetAllObj());
                } else {
                    manager.bat_ui.SetActive(false);
                    manager.isShowReplay = true;
                    manager.SetWicket("catch", true, false);
                    manager.sounds_game.crowddissappointStart();
                    Anim.SetBool("celeberate", true);
                    manager.ScoreCard.setCurrentFielderId(myFieldId);
                    StartCoroutine(manager.delayedresetAllObj());
                }
                manager.mainUmp.GetComponent<Animator>().SetBool("gotoidle", true);
            } else {
                if (manager.isRunoutChance()) {
                    if (getDistance2D(gameObject.transform.position, new Vector3(-10.16f, 0f, 0)) < 1.5f) {
                        StumpHit();
                    } else {
                        Anim.SetBool("isthrowBlend", true);

                    }
                } else if (Anim.GetFloat("CollectId") != 0) {
                    manager.bat_ui.SetActive(false);
                    manager.mainUmp.GetComponent<Animator>().SetBool("gotoidle", true);
                    StartCoroutine(manager.delayedresetAllObj());
                } else if (getDistance2D(gameObject.transform.position, new Vector3(0, 0, 0)) < 12) {
                    manager.bat_ui.SetActive(false);
                    Anim.SetBool("isthrowBlend", true);
                } else {
                    Anim.SetBool("isthrowBlend", true);
                }
            }
        } else {
            manager.bat_ui.SetActive(false);
            StartCoroutine(manager.delayedresetAllObj());
        }
    }

    /// <summary>
    /// Measures distance on the ground plane only, ignoring height. For example, (3, 5, 4) against
    /// the origin gives 5.
    /// </summary>
    float getDistance2D(Vector3 obj1, Vector3 obj2) {
        return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
    }

    /// <summary>
    /// Plays the stumping animation and sets every other fielder in the fielders array celebrating.
    /// </summary>
    public void StumpHit() {
        manager.transform.LookAt(manager.stumps.transform);
        Anim.SetBool("stumping", true);

        for (int i = 0; i < manager._fieldingManager.fielders.Length; i++) {
            if (manager._fieldingManager.fielders[i] != gameObject) {
                manager._fieldingManager.fielders[i].GetComponent<Animator>().SetBool("otherCele", true);
            }
        }
    }

    public void throwtostump() {
        Ball.GetComponent<BallScript>().throwtoStump(false);
    }

    /// <summary>
    /// On a run-out chance, an even Run count puts the striker out and an odd count the
    /// non-striker. That batsman being at x below -7.5 goes to the third umpire, and otherwise the
    /// ball resets. Without a chance the bowler appeals, and a random 0 to 9 above 4 (five of ten
    /// rolls) calls the third umpire. For example, a roll of 3 leads to the not-out decision.
    /// </summary>
    public void stumpHitByKeeper() {
        manager.stumps.GetComponent<animStump>().animStump_for_hit("Bowl");
        bool isThirdUmpireCall = false;
        bool isBallReset = false;
        if (manager.isRunoutChance()) {
            manager.isShowReplay = true;
            manager.sounds_game.crowddissappointStart();
            if (manager.striker.GetComponent<BattingAnimations>().Run % 2 == 0) {
                Debug.Log("Check gameManager.striker.transform.position.x " + manager.striker.transform.position.x);
                manager.SetWicket("runOut", true, false);
                if (manager.striker.transform.position.x < -7.5f) {
                    isThirdUmpireCall = true;
                } else {
                    isBallReset = true;
                }
            } else {
                Debug.Log("Check gameManager.nonstriker.transform.position.x " + manager.nonstriker.transform.position.x);
                manager.SetWicket("runOut", false, false);
                if (manager.nonstriker.transform.position.x < -7.5f) {
                    isThirdUmpireCall = true;
                } else {
                    isBallReset = true;
                }
            }
            manager.isKeeperhitstump = false;
            StartCoroutine(startApple());
        } else if (Anim) {
            StartCoroutine(startApple());
            if (Random.Range(0, 10) > 4) {
                isThirdUmpireCall = true;
            }
        }
        if (isThirdUmpireCall) {
            StartCoroutine(manager.thirdUmpCallStart());
        } else if (!isBallReset) {
            StartCoroutine(manager.umpirenotoutDessition());
        } else {
            StartCoroutine(manager.delayedresetAllObj());
        }
    }

    /// <summary>
    /// Triggers the appeal 0.1 seconds after it starts, then turns toward the main umpire 0.1
    /// seconds later.
    /// </summary>
    public IEnumerator startApple() {
        yield return new WaitForSeconds(0.1f);
        Anim.SetTrigger("apple");
        yield return new WaitForSeconds(0.1f);
        gameObject.transform.LookAt(manager.mainUmp.transform.localPosition);
    }

    public void setSpeed() {

    }

    public void activeBowlMarker() {
        manager.bowlmarker.SetActive(true);
    }

    /// <summary>
    /// Frees the caught ball and tosses it upward with a 500 force. The catch sound varies with the
    /// striker's accVal being 1.
    /// </summary>
    public void catchCeleAnim() {
        Ball.transform.parent = null;
        Ball.GetComponent<Rigidbody>().useGravity = true;
        Ball.GetComponent<Rigidbody>().isKinematic = false;
        Ball.GetComponent<Rigidbody>().AddForce(0, 500f, 0);
        if (manager.striker.GetComponent<BattingAnimations>().accVal == 1) {
            manager.sounds_game.catchout(true, true);
        } else {
            manager.sounds_game.catchout(true, false);
        }
    }
}
