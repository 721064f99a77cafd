/*
 * Drives a cricket wicket keeper in Unity. It places the keeper behind the stumps by bowling style
 * and batter hand, picks a catch animation from where the ball will arrive, and takes the ball
 * when it enters the keeper's trigger collider or when the keeper runs it down. Update acts as a
 * small state machine: after a hit it chases the ball (isWKCollectBall) or runs to a point near
 * the stumps (movetoStump) that moveKeepertoStump picks from the ball's position. Collect fixes
 * the ball in the keeper's hand and then settles the delivery: a catch, a run-out attempt on a
 * throw from the field, or a counted miss. resetKeeper restores the collider, flags, animator and
 * position between deliveries, and isEndCollectCalled keeps Collect's settling to one run per
 * delivery.
 */
using System.Collections;
using UnityEngine;

public class WicketKeeper : MonoBehaviour
{
    public nonstrikerAnims nonStriker;
    public GameManager gameManager;
    public BallScript _ballScript;
    public UnityEngine.Animator Anim;
    public int ballCount;
    
    private RootMotion.FinalIK.FullBodyBipedIK _ik;
    private RootMotion.FinalIK.LookAtIK _lookAtIk;
    private float ikWeight;
    
    /// <summary>
    /// Default target only; moveKeepertoStump overwrites it from the ball position before the
    /// run-to-stump branch uses it.
    /// </summary>
    public Vector3 stumpPos = new Vector3(5.22f, 0, 0);
    public bool isthrowfromField;
    /// <summary>
    /// Set once the ball enters the trigger; while true, Update skips all movement until
    /// resetKeeper clears it.
    /// </summary>
    private bool isCatch;
    public GameObject ball;

    public bool movetoStump;
    private Vector3 diffPos;
    private bool readyToKeep;
    private bool _startCatch;
    private bool isreadylookBall;
    /// <summary>
    /// Ensures ColliderFunction starts at most once per delivery after the ball is hit; resetKeeper
    /// clears it.
    /// </summary>
    private bool colliderFunction;
    public bool isWKCollectBall;
    public bool isEndCollectCalled;
    /// <summary>
    /// Counts deliveries that reach the keeper without being hit; wraps back to 0 on the fifth, or
    /// when a throw from the field is reset.
    /// </summary>
    private int missBallCount;
    public bool isKeeperReady;
    public bool isstartCollect;
    private int myFieldId;

    void Start()
    {
        _lookAtIk = GetComponent<RootMotion.FinalIK.LookAtIK>();
        _ik = GetComponent<RootMotion.FinalIK.FullBodyBipedIK>();
        Anim = GetComponent<UnityEngine.Animator>();
        // Must come after the Animator lookup, because resetKeeper calls Anim.Rebind.
        resetKeeper();
    }

    public void resetKeeper()
    {
        // This check has to run before isthrowfromField is cleared below, or the miss count would
        // never be reset after a throw-in.
        if (isthrowfromField)
        {
            missBallCount = 0;
        }

        isKeeperReady = true;
        isEndCollectCalled = false;
        isthrowfromField = false;
        colliderFunction = false;
        isWKCollectBall = false;
        isstartCollect = false;
        // Restores the full 5-unit-wide collider that ColliderFunction may have narrowed or
        // disabled.
        gameObject.GetComponent<BoxCollider>().size = new Vector3(5f, 3.46f, 2f);
        Anim.Rebind();
        
        // Fast bowling stands the keeper back at x 8.5, spin brings him up to x 6; a left-hand
        // batter flips the z offset from 0.3 to -0.3.
        if (gameManager.isFastBowl)
        {
            gameObject.transform.position = new Vector3(8.5f, 0f, 0.3f);
            if (!gameManager.isRightHandBat)
            {
                gameObject.transform.position = new Vector3(8.5f, 0f, -0.3f);
            }
            gameObject.GetComponent<AvatarInfo>().setMeAsKeeper(true, false, true);
        }
        else
        {
            gameObject.transform.position = new Vector3(6f, 0f, 0.3f);
            if (!gameManager.isRightHandBat)
            {
                gameObject.transform.position = new Vector3(6f, 0f, -0.3f);
            }
            gameObject.GetComponent<AvatarInfo>().setMeAsKeeper(true, true, false);
        }
        
        // Faces the world origin, ignoring the ball.
        gameObject.transform.LookAt(new Vector3(0f, 0f, 0f));
        movetoStump = false;
        isCatch = false;
        isreadylookBall = false;
        _startCatch = false;
    }

    public void readytoKeep()
    {
        Anim.SetBool("isStart", true);
    }

    public void readytoCatch()
    {
        Anim.SetBool("ready", true);
        isKeeperReady = false;
    }

    void Update()
    {
        #region gloves
        if (gameObject.GetComponent<UnityEngine.Animator>())
        {
            // Rebind returns the animator to its default state, so this reset fires once when the
            // state is entered rather than every frame.
            if (gameObject.GetComponent<UnityEngine.Animator>().GetCurrentAnimatorStateInfo(0).IsName("Gloves Adjusting"))
            {
                GetComponent<UnityEngine.Animator>().Rebind();
                gameManager.resetAllObj();
            }
        }
        #endregion

        // After a trigger catch, nothing below runs until resetKeeper clears isCatch.
        if (isCatch)
        {
            return;
        }

        if (_ballScript.isHit && !colliderFunction)
        {
            // Starts on the first frame that sees a hit; the flag stops it restarting each frame.
            StartCoroutine(ColliderFunction());
            colliderFunction = true;
        }

        // Chase branch: runs toward the ball's ground point at 12 units per second, facing it.
        if (isWKCollectBall)
        {
            Anim.SetBool("isRun", true);
            gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0f, ball.transform.position.z));
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(ball.transform.position.x, 0f, ball.transform.position.z), 12f * Time.deltaTime);
            
            // Within 0.5 units the keeper plays collection 17, slows the ball to 10% of its speed
            // and starts the Collect fallback timer; between 0.5 and 1 unit nothing changes this
            // frame.
            if (Vector3.Distance(ball.transform.position, gameObject.transform.position) < 0.5f)
            {
                movetoStump = false;
                isWKCollectBall = false;
                gameManager._fieldingManager._isFielding = false;
                Anim.SetFloat("collectionID", 17f);
                ball.GetComponent<Rigidbody>().velocity *= 0.1f;
                Anim.SetBool("isCatch", true);
                StartCoroutine(CollectChecking());
            }
            else if (Vector3.Distance(ball.transform.position, gameObject.transform.position) > 1f)
            {
                // With && binding tighter than ||, the chase is dropped when x < 0, when x > 9
                // together with z < -3, or when z > 3; the keeper then runs to the stumps instead.
                if (ball.transform.position.x < 0f || (ball.transform.position.x > 9f && ball.transform.position.z < -3f || ball.transform.position.z > 3f))
                {
                    isWKCollectBall = false;
                    movetoStump = true;
                }
            }
        }
        else if (movetoStump)
        {
            // Run-to-stump branch: the keeper only moves forward, at 3.5 units per second, once
            // the animator is actually in the Run state, so he waits out the transition.
            Anim.SetBool("isEarlyMove", false);
            gameObject.transform.LookAt(new Vector3(stumpPos.x, 0f, stumpPos.z));
            
            if (Anim.GetBool("isRun"))
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
                {
                    gameObject.transform.Translate(Vector3.forward * 3.5f * Time.deltaTime);
                }
            }

            // On arrival the keeper snaps to stumpPos; moveKeepertoStump(false) stops the run and
            // also recomputes stumpPos from the current ball position.
            if (Vector3.Distance(new Vector3(stumpPos.x, 0f, stumpPos.z), gameObject.transform.position) < 0.5f)
            {
                gameObject.transform.position = stumpPos;
                moveKeepertoStump(false);
                gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0f, ball.transform.position.z));
                
                // A ball still inside x 0 to 9 and z -3 to 3 sends the keeper back to chasing,
                // provided fielding is active and the bowler is not already in "readytoCollect".
                if (ball.transform.position.x > 0f && ball.transform.position.x < 9f && ball.transform.position.z > -3f && ball.transform.position.z < 3f)
                {
                    if (gameManager._fieldingManager._isFielding && gameManager.Bowler.GetComponent<Bowler>().currentState != "readytoCollect")
                    {
                        isWKCollectBall = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// For 1.5 s after a hit, fast bowling narrows the trigger from 5 to 2 units wide and spin
    /// turns it off entirely; both are then restored.
    /// </summary>
    private IEnumerator ColliderFunction()
    {
        if (gameManager.isFastBowl)
        {
            gameObject.GetComponent<BoxCollider>().size = new Vector3(2f, 3.46f, 2f);
        }
        else
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        yield return new WaitForSeconds(1.5f);
        gameObject.GetComponent<BoxCollider>().size = new Vector3(5f, 3.46f, 2f);
        gameObject.GetComponent<BoxCollider>().enabled = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        // Matches the ball by object name; the trail is hidden on every entry, even when no catch
        // follows.
        if (other.name == "Ball")
        {
            ball.GetComponent<TrailRenderer>().enabled = false;
            // A keeper already chasing does not trigger-catch; the chase branch collects by
            // distance instead.
            if (!isCatch && !isWKCollectBall)
            {
                _startCatch = true;
                // Read before startCatch, which uses diffPos to project where the ball is going.
                diffPos = other.GetComponent<BallScript>().BallMovementVal();
                startCatch();
                Anim.SetBool("isRun", false);
                Anim.SetBool("isCatch", true);
                Anim.SetBool("isEarlyMove", false);
                StartCoroutine(CollectChecking());
                isCatch = true;
            }
        }
    }

    /// <summary>
    /// Compares the bowling marker's z with the keeper's z, with a dead zone of ±0.15. Example:
    /// keeper at z 0.3 and marker at z 0 gives offset -0.3, so KeeperMoveID 1.
    /// </summary>
    public void KeeperEarlyMovement()
    {
        Vector3 offset = gameManager.bowlmarker.transform.position - transform.position;
        Debug.Log("keeper early movement z" + offset.z + "x" + offset.x + " move Char");
        if (offset.z <= -0.15f)
        {
            Anim.SetFloat("KeeperMoveID", 1f);
            Anim.SetBool("isEarlyMove", true);
        }
        else if (offset.z >= 0.15f)
        {
            Anim.SetFloat("KeeperMoveID", 0f);
            Anim.SetBool("isEarlyMove", true);
        }
    }

    public void KeeperMeetingPoint()
    {
        ballCount = gameManager.ScoreCard.ballCount;
        BallScript ballScript = ball.GetComponent<BallScript>();
        // Predicted arrival z; if zDiff*zMultiplier is not finite, the ball's z is mirrored about
        // the keeper's z instead.
        float targetZ = transform.position.z + ballScript.zDiff * ballScript.zMultiplier;
        if (float.IsNaN(targetZ) || float.IsInfinity(targetZ) || float.IsNegativeInfinity(targetZ))
        {
            targetZ = transform.position.z + (transform.position.z - ball.transform.position.z);
        }
        // Moves only when the prediction lies within ±2. Direction comes from the ball's current
        // z, with uneven limits: keeper z 0.3 and ball z -0.2 gives -0.5 < -0.35, so ID 1; ball z
        // 0.4 gives 0.1 > 0.05, so ID 0.
        if (targetZ >= -2f && targetZ <= 2f)
        {
            if (ball.transform.position.z - transform.position.z < -0.35f)
            {
                Anim.SetFloat("KeeperMoveID", 1f);
                Anim.SetBool("isMove", true);
            }
            else if (ball.transform.position.z - transform.position.z > 0.05f)
            {
                Anim.SetFloat("KeeperMoveID", 0f);
                Anim.SetBool("isMove", true);
            }
        }
    }

    public void startCatch()
    {
        isstartCollect = true;
        gameManager.dummyLookObj.transform.position = ball.transform.position;
        ball.GetComponent<BallScript>().islookObjSmoothFollow = false;
        ball.GetComponent<BallScript>().isGroundHitCamShake = false;
        gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(gameManager.dummyLookObj);
        // Integer Random.Range excludes its upper bound, so the idle pose is 0 or 1.
        Anim.SetFloat("catchIdleID", (float)Random.Range(0, 2));
        Vector3 ballPos = ball.transform.position;
        gameManager._fieldingManager._isFielding = false;
        if (!isthrowfromField)
        {
            // Projects the ball ten steps of diffPos ahead, unless any component is NaN.
            if (!float.IsNaN(diffPos.x) && !float.IsNaN(diffPos.y) && !float.IsNaN(diffPos.z))
            {
                ballPos += diffPos * 10f;
            }
            // Positive means the ball is on the keeper's +z side. The height band and this
            // distance pick collectionID. Example: keeper z 0.3, projected ball z 0.9, y 0.8 gives
            // offset 0.6 in the 0.54 to 1.15 band, and 0.15 < 0.6 < 0.65, so ID 10.
            float sideOffset = (transform.position.z - ballPos.z) * -1f;
            if (sideOffset >= 0f)
            {
                if (ballPos.y < 0.54f)
                {
                    if (sideOffset <= 0.2f)
                    {
                        Anim.SetFloat("collectionID", 0f);
                    }
                    else if (sideOffset < 1.15f)
                    {
                        Anim.SetFloat("collectionID", 4f);
                    }
                    else if (sideOffset >= 1.15f)
                    {
                        Anim.SetFloat("collectionID", 13f);
                    }
                }
                else if (ballPos.y < 1.15f)
                {
                    // In this band, offsets from 0.65 up to 0.85 fall through to 19; for example
                    // 0.7 passes none of the three tests.
                    if (sideOffset <= 0.15f)
                    {
                        Anim.SetFloat("collectionID", 6f);
                    }
                    else if (sideOffset < 0.65f)
                    {
                        Anim.SetFloat("collectionID", 10f);
                    }
                    else if (sideOffset >= 0.85f)
                    {
                        Anim.SetFloat("collectionID", 15f);
                    }
                    else
                    {
                        Anim.SetFloat("collectionID", 19f);
                    }
                }
                else if (sideOffset <= 0.25f)
                {
                    // High balls (y ≥ 1.15) on the +z side: up to 0.25 gives 12, below 0.65 gives
                    // 2, below 0.85 gives 15, otherwise 23.
                    Anim.SetFloat("collectionID", 12f);
                }
                else if (sideOffset < 0.65f)
                {
                    Anim.SetFloat("collectionID", 2f);
                }
                else if (sideOffset < 0.85f)
                {
                    Anim.SetFloat("collectionID", 15f);
                }
                else
                {
                    Anim.SetFloat("collectionID", 23f);
                }
            }
            else if (ballPos.y < 0.54f)
            {
                // Low balls on the -z side: down to -0.2 gives 0, above -0.85 gives 5, otherwise
                // 14.
                if (sideOffset >= -0.2f)
                {
                    Anim.SetFloat("collectionID", 0f);
                }
                else if (sideOffset > -0.85f)
                {
                    Anim.SetFloat("collectionID", 5f);
                }
                else
                {
                    Anim.SetFloat("collectionID", 14f);
                }
            }
            else if (ballPos.y < 1.4f)
            {
                // The -z side's mid band reaches up to 1.4, not 1.15. Example: offset -0.75 fails
                // all three tests, so ID 20.
                if (sideOffset >= -0.15f)
                {
                    Anim.SetFloat("collectionID", 7f);
                }
                else if (sideOffset >= -0.65f)
                {
                    Anim.SetFloat("collectionID", 11f);
                }
                else if (sideOffset < -0.85f)
                {
                    Anim.SetFloat("collectionID", 16f);
                }
                else
                {
                    Anim.SetFloat("collectionID", 20f);
                }
            }
            else if (ballPos.y >= 1.4f)
            {
                // High balls on the -z side: -0.25 or above gives 1, above -0.65 gives 3, from
                // -0.85 gives 16, otherwise 24.
                if (sideOffset >= -0.25f)
                {
                    Anim.SetFloat("collectionID", 1f);
                }
                else if (sideOffset > -0.65f)
                {
                    Anim.SetFloat("collectionID", 3f);
                }
                else if (sideOffset >= -0.85f)
                {
                    Anim.SetFloat("collectionID", 16f);
                }
                else
                {
                    Anim.SetFloat("collectionID", 24f);
                }
            }
        }
        else
        {
            // A throw from the field always uses collection 18 and starts its own Collect timer; a
            // duplicate timer is harmless because Collect ignores repeat calls.
            Anim.SetFloat("collectionID", 18f);
            Anim.SetBool("isCatch", true);
            Anim.SetBool("isEarlyMove", false);
            StartCoroutine(CollectChecking());
        }
        gameManager.Bowler.GetComponent<Bowler>().ishardActField = false;
        ball.GetComponent<BallScript>().camFreseforEnd();
    }

    /// <summary>
    /// Collect is called here as a fallback if it has not run yet and the keeper has not been reset
    /// since (the reset's Rebind clears isCatch). Whatever calls Collect first decides the outcome.
    /// </summary>
    private IEnumerator CollectChecking()
    {
        yield return new WaitForSeconds(2.4f);
        if (!isEndCollectCalled && Anim.GetBool("isCatch"))
        {
            Collect();
        }
    }

    /// <summary>
    /// This id is recorded on the scorecard as the fielder when Collect settles a delivery that was
    /// not thrown in.
    /// </summary>
    public void setMyFieldId(int val)
    {
        myFieldId = val;
    }

    public void collectBall()
    {
        Collect();
    }

    public void Collect()
    {
        // These three lines run on every call, even a repeat, because they come before the guard.
        gameManager.bat_ui.SetActive(false);
        gameManager.joystick.GetComponent<Joystick>().JoystrickOnOff(false);
        gameManager._fieldingManager._isFielding = false;
        if (isEndCollectCalled)
        {
            return;
        }
        ball.GetComponent<BallScript>().isThrowReset = false;
        isEndCollectCalled = true;
        gameManager._fieldingManager._isFielding = false;
        gameManager._ballScript.islookObjSmoothFollow = false;
        gameManager.hackEyeFn.endTrace();
        // Kinematic with no gravity and parented at zero local offset, the ball stays fixed in the
        // right-hand marker until catchCeleAnim or a reset releases it.
        Rigidbody ballBody = ball.GetComponent<Rigidbody>();
        ballBody.isKinematic = true;
        ballBody.useGravity = false;
        ball.transform.parent = gameObject.GetComponent<BallPossitions>().RightMarker.transform;
        ballBody.velocity = Vector3.zero;
        ballBody.angularVelocity = Vector3.zero;
        ball.transform.localPosition = new Vector3(0f, 0f, 0f);
        Debug.Log(" Collect Called " + ball);
        if (isthrowfromField)
        {
            readytoCollectFromField();
        }
        else
        {
            gameManager.ScoreCard.setCurrentFielderId(myFieldId);
            if (ball.GetComponent<BallScript>().isHit)
            {
                // A hit ball that never touched the ground is a catch out; any hit ball ends
                // fielding for all fielders.
                if (!ball.GetComponent<BallScript>().isHitGround)
                {
                    gameManager._isWide = false;
                    Anim.SetTrigger("apple");
                    gameManager._fieldingManager.appleAllFielder();
                    gameManager.SetWicket("catch", true, true);
                    gameManager.sounds_game.crowddissappointStart();
                }
                gameManager._fieldingManager.deactivateAllField();
            }
            else
            {
                // On the fourth unhit ball the striker plays disappoint; on the fifth the count
                // goes back to 0 and taunting starts.
                missBallCount++;
                if (missBallCount == 4)
                {
                    gameManager.striker.GetComponent<UnityEngine.Animator>().SetBool("disappoint", true);
                }
                else if (missBallCount == 5)
                {
                    missBallCount = 0;
                    gameManager.istauntingstart = true;
                }
            }
            // Only this branch schedules the keeper reset; the throw branch ends in StumpHit or
            // delayedresetAllObj.
            StartCoroutine(gameManager.delayresetKeeper());
        }
    }

    /// <summary>
    /// Faces the stumps and starts the stumping animation; stumpHitByKeeper then decides the
    /// result.
    /// </summary>
    public void StumpHit()
    {
        gameObject.transform.LookAt(gameManager.stumps.transform);
        Anim.SetBool("stumpstart", true);
    }

    public void stumpHitByKeeper()
    {
        gameManager.stumps.GetComponent<animStump>().animStump_for_hit("WK");
        bool callThirdUmpire = false;
        bool isOut = false;
        // The parity of the striker's Run picks the batter: odd means the striker (second
        // SetWicket argument true), even means the non-striker. That batter is out outright if his
        // x is above 2; otherwise the third umpire is called.
        if (gameManager.isRunoutChance())
        {
            gameManager.isShowReplay = true;
            gameManager.isWkRunout = true;
            if (gameManager.striker.GetComponent<BattingAnimations>().Run % 2 == 1)
            {
                gameManager.SetWicket("runOut", true, true);
                if (gameManager.striker.transform.position.x > 2f)
                {
                    isOut = true;
                }
                else
                {
                    callThirdUmpire = true;
                }
            }
            else
            {
                Debug.Log("Check gameManager.nonstriker.transform.position.x " + gameManager.nonstriker.transform.position.x);
                gameManager.SetWicket("runOut", false, true);
                if (gameManager.nonstriker.transform.position.x > 2f)
                {
                    isOut = true;
                }
                else
                {
                    callThirdUmpire = true;
                }
            }
            gameManager.isKeeperhitstump = true;
            gameManager.sounds_game.crowddissappointStart();
            StartCoroutine(startApple());
        }
        else if (Anim)
        {
            StartCoroutine(startApple());
            // With no run-out chance, values 5 to 9 out of 0 to 9 refer half the appeals to the
            // third umpire; the rest get a not-out decision.
            if (Random.Range(0, 10) > 4)
            {
                callThirdUmpire = true;
            }
        }

        // Exactly one follow-up starts: third umpire, not out, or a delayed reset after a clear
        // out.
        if (callThirdUmpire)
        {
            StartCoroutine(gameManager.thirdUmpCallStart());
        }
        else if (!isOut)
        {
            StartCoroutine(gameManager.umpirenotoutDessition());
        }
        else
        {
            StartCoroutine(gameManager.delayedresetAllObj());
        }

        // Every fielder except this keeper plays the other-player celebration.
        for (int i = 0; i < gameManager._fieldingManager.fielders.Length; i++)
        {
            if (gameManager._fieldingManager.fielders[i] != gameObject)
            {
                gameManager._fieldingManager.fielders[i].GetComponent<UnityEngine.Animator>().SetBool("otherCele", true);
            }
        }
    }

    public void throwtostump()
    {
        ball.GetComponent<BallScript>().throwtoStump(true);
    }

    /// <summary>
    /// After two 0.1 s waits the keeper turns 180 degrees only when the second umpire's local z is
    /// negative; the other branch rotates by zero.
    /// </summary>
    private IEnumerator startApple()
    {
        yield return new WaitForSeconds(0.1f);
        Anim.SetTrigger("apple");
        yield return new WaitForSeconds(0.1f);
        if (gameManager.secondUmp.transform.localPosition.z < 0f)
        {
            gameObject.transform.Rotate(new Vector3(0f, 180f, 0f));
        }
        else
        {
            gameObject.transform.Rotate(new Vector3(0f, 0f, 0f));
        }
    }

    /// <summary>
    /// Picks a stump-side target from the ball's position. Example: ball at (7, 0, 6) is outside
    /// |z| &lt; 5 and has x &gt; 6 and z ≥ 5, so the target is (3.78, 0, -0.71). Inside |z| &lt; 5,
    /// x &lt; 5 gives (4.8, 0, 0), otherwise (3.78, 0, 0).
    /// </summary>
    public void moveKeepertoStump(bool val)
    {
        if (val)
        {
            gameManager._fieldingManager._isFielding = true;
        }

        if (ball.transform.position.z < 5f && ball.transform.position.z > -5f)
        {
            if (ball.transform.position.x < 5f)
            {
                stumpPos = new Vector3(4.8f, 0f, 0f);
            }
            else
            {
                stumpPos = new Vector3(3.78f, 0f, 0f);
            }
        }
        else if (ball.transform.position.x > 6f)
        {
            if (ball.transform.position.z >= 5f)
            {
                stumpPos = new Vector3(3.78f, 0f, -0.71f);
            }
            else
            {
                stumpPos = new Vector3(3.78f, 0f, 0.71f);
            }
        }
        else if (ball.transform.position.x < 3f)
        {
            if (ball.transform.position.z >= 5f)
            {
                stumpPos = new Vector3(4.8f, 0f, -0.71f);
            }
            else
            {
                stumpPos = new Vector3(4.8f, 0f, 0.71f);
            }
        }
        else if (ball.transform.position.z >= 5f)
        {
            stumpPos = new Vector3(4.4f, 0f, -0.71f);
        }
        else
        {
            stumpPos = new Vector3(4.4f, 0f, 0.71f);
        }

        Anim.SetBool("isRun", val);
        movetoStump = val;
    }

    /// <summary>
    /// Horizontal distance on the x–z plane, ignoring height.
    /// </summary>
    private float getDistance2D(Vector3 obj1, Vector3 obj2)
    {
        return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
    }

    /// <summary>
    /// A ball thrown in from the field leads to a stumping attempt only when a run-out is possible;
    /// otherwise everything is reset after a delay.
    /// </summary>
    public void readytoCollectFromField()
    {
        if (gameManager.isRunoutChance())
        {
            StumpHit();
        }
        else
        {
            StartCoroutine(gameManager.delayedresetAllObj());
        }
    }

    /// <summary>
    /// Sets both the chase and run-to-stump flags, on the GameManager's keeper; Update checks
    /// isWKCollectBall first, so the chase takes priority.
    /// </summary>
    public void actBowlerForLegHit()
    {
        isWKCollectBall = true;
        gameManager._fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().moveKeepertoStump(true);
        gameManager.mainCamObject.GetComponent<CameraScript>().startFollowStright();
    }

    /// <summary>
    /// Releases the ball from the hand, restores its physics and pushes it upward with a force of
    /// 80.
    /// </summary>
    public void catchCeleAnim()
    {
        gameManager.sounds_game.catchout(true, false);
        ball.transform.parent = null;
        ball.GetComponent<Rigidbody>().useGravity = true;
        ball.GetComponent<Rigidbody>().isKinematic = false;
        ball.GetComponent<Rigidbody>().AddForce(0f, 80f, 0f);
    }
}
