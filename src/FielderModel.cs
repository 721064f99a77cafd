/*
 * Drives one fielder's reaction to a ball in play. Each physics step, FixedUpdate samples the ball
 * and fielder positions and decides whether the ball is in front of or behind the fielder,
 * measured from the point (4,0,0). For a fielder flagged isIamNearFielder, it then picks a
 * ground-collection or catch animation from the ball's bearing, height, per-step travel and the
 * distance field. Progress is shared through Fmanager flags (isFielding, IsBallCollected,
 * isFielderBallColl, isBallThrowFromFielder) and the gameplayController. collectBall freezes the
 * ball in a hand and picks a throw target, ThrowBall releases it to gameplaychkBall, and
 * resetField clears the per-ball state.
 */
using System;
using UnityEngine;

public class FielderModel : MonoBehaviour
{
    [Tooltip("game manager")]
    public gameplayController manager;

    public FieldManager Fmanager; // Script for managing all fielders

    /// <summary>
    /// Falls back to manager.ball in Start; some methods use this field and others manager.ball, so
    /// both must refer to the same object.
    /// </summary>
    public GameObject ball;
    public Animator Anim;
    /// <summary>
    /// Body-rotation targets for RotateFielder and FixedUpdate; manager.bowler and
    /// manager.wicketkeeper are the objects turned to face this fielder.
    /// </summary>
    public GameObject _bowler, _keeper;

    /// <summary>
    /// Only when true does FixedUpdate run FrontBack, getAngle and BallCollections for this
    /// fielder, and only then may it run toward the ball instead of stopping.
    /// </summary>
    public bool isIamNearFielder;
    /// <summary>
    /// Toggled by startRotate and stopRotate; while true, FixedUpdate turns the fielder a step
    /// toward the bowler or keeper each physics step.
    /// </summary>
    public bool isRotate;
    /// <summary>
    /// Set whenever a collection animation is started and cleared only by resetField.
    /// </summary>
    public bool isCollect;

    /// <summary>
    /// Written by DestinationGetter; its y is forced to 0 except when longMeetCalculate is used as
    /// given.
    /// </summary>
    public Vector3 destinationPath;

    public GameObject self;
    public GameObject rightHand;
    public GameObject leftHand;

    public float distance;

    /// <summary>
    /// Ball height change between the two most recent BallPos samples.
    /// </summary>
    private float oldychange, newychange;

    /// <summary>
    /// These four samples are shifted by BallPos so that old-to-new is the movement over one
    /// sampling interval, which BallCollections reads as ball speed.
    /// </summary>
    public Vector3 myOldPos = new Vector3(0f, 0f, 0f);
    public Vector3 myNewPos = new Vector3(0f, 0f, 0f);
    public Vector3 ballOldPos = new Vector3(0f, 0f, 0f);
    public Vector3 ballNewPos = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// Fielder's bearing in degrees around (4,0,0), from getAngle in the range -180 to 180;
    /// compared with Fmanager.ballAngle using plain ± windows that do not wrap across ±180.
    /// </summary>
    public float playerAngle;
    /// <summary>
    /// Set to true by groundCollect and CatchAnimation and cleared only by resetField.
    /// </summary>
    public bool controlballMovement;
    /// <summary>
    /// Set when the ball enters this fielder's trigger; the airborne catch branch of
    /// BallCollections is skipped until then.
    /// </summary>
    private bool isCatchActivate;

    // this is for checking is fielder is keeper or bowler;
    public bool isIamBowler, isIamKeeper;

    public Transform shooter; // this value will be updated when fielder catch the ball. this is shooter object in hierarchy.

    private Vector3 diffPos;

    private bool isBallEnter;

    /// <summary>
    /// Holds the thrower's name from ThrowBall; resetField empties it.
    /// </summary>
    private string ballCollectedby = string.Empty;

    /// <summary>
    /// ballInFront and ballInBack are maintained by FrontBack; isPlayerReadytoTakeBall is only
    /// cleared here, by resetField.
    /// </summary>
    public bool ballInFront, ballInBack, isPlayerReadytoTakeBall;
    /// <summary>
    /// While true, DestinationGetter aims at Fmanager.longMeetCalculate; several proximity and
    /// ground-contact checks clear it.
    /// </summary>
    public bool isLongFielder;

    /// <summary>
    /// Decided in collectBall; selects the rotation target and whether ThrowBall calls
    /// ThrowToKeeper or throwToBowl.
    /// </summary>
    public bool throwToKeeper;
    bool isEndCollectCalled;
    bool isEntered;
    private float distance1;

    /// <summary>
    /// Runs once before the first FixedUpdate, so ball and self are assigned before any per-step
    /// logic reads them.
    /// </summary>
    private void Start()
    {
        if (ball == null)
        {
            ball = manager.ball;
        }

        self = gameObject;
    }

    public void setSpeed(float val)
    {
    }


    // Ball parenting to Shooter
    public void ballMoveToShooter()
    {
        // While shooter is null, which is how resetField leaves it, this call does nothing.
        if (shooter != null)
        {
            ball.transform.parent = shooter;
        }
    }

    public void StopField()
    {
        // Setting both flags together keeps the animator from blending between running and the end
        // pose.
        Anim.SetBool("end", true);
        Anim.SetBool("run", false);
    }

    /// <summary>
    /// Fielders standing within 8 units of (4,0,0) take the slip idle pose. For example, (10,0,3)
    /// is sqrt(36+9) ≈ 6.7 away, so it gets fieldIdleId 1. The full 3D distance is used here, so
    /// height also counts.
    /// </summary>
    public void ReadyToField()
    {
        if (Vector3.Distance(gameObject.transform.position, new Vector3(4f, 0f, 0f)) < 8f)
        {
            Anim.SetFloat("fieldIdleId", 1f);
            Anim.SetBool("isslip", true);
        }
        else
        {
            Anim.SetFloat("fieldIdleId", 0f);
            Anim.SetBool("isslip", false);
        }

        Anim.SetBool("readytofield", true);
    }


    /// <summary>
    /// Ignores y and measures only on the ground plane; for example, (3,5,4) to (0,0,0) gives 5.
    /// </summary>
    public float getDistance2D(Vector3 obj1, Vector3 obj2)
    {
        return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
    }


    void OnTriggerEnter(Collider other)
    {
        // The name match is case-insensitive, and any collider whose object is named "ball" arms
        // the catch branch through isCatchActivate.
        if (other.gameObject.name.ToLower().Equals("ball"))
        {
            other.gameObject.GetComponent<Rigidbody>().velocity = other.gameObject.GetComponent<Rigidbody>().velocity * 1.0f;
            isCatchActivate = true;
            isEntered = true;
        }
    }

    /// <summary>
    /// The old samples must be shifted before the new ones are read, or the old-to-new displacement
    /// would always be zero. If ball is null, ballNewPos keeps its previous value, so the measured
    /// travel becomes zero.
    /// </summary>
    public void BallPos()
    {
        ballOldPos = ballNewPos;
        oldychange = newychange;
        myOldPos = myNewPos;
        if (ball)
        {
            ballNewPos = ball.transform.position;
        }

        myNewPos = gameObject.transform.position;
        newychange = ballNewPos.y - ballOldPos.y;
    }


    // this function is main function where fielders collects ball.
    public void collectBall()
    {
        // Setting IsBallCollected makes every fielder's FixedUpdate call StopField and skip
        // further collection checks.
        Fmanager.IsBallCollected = true;

        Rigidbody ballrb = manager.ball.GetComponent<Rigidbody>();

        ballrb.useGravity = false;

        StartCoroutine(manager.resetallobjs());

        // If a fielder has already thrown, this collection only resets the objects and does not
        // take the ball into a hand.
        if (Fmanager.isBallThrowFromFielder)
        {
            manager.resetallobj();
        }
        else if (!Fmanager.isBallThrowFromFielder)
        {
            // CollectionId 4, the running one-handed pick from BallCollections, takes the ball in
            // the left hand; every other id uses the right hand.
            if (Anim.GetFloat("CollectionId") != 4)
            {
                ball.transform.parent = rightHand.transform;
            }
            else
            {
                ball.transform.parent = leftHand.transform;
            }

            // throwToKeeper becomes true when the keeper is farther from this fielder than the
            // bowler is; otherwise it keeps its previous value, which is false after resetField.
            if (Vector3.Distance(gameObject.transform.position, manager.wicketkeeper.transform.position) >
                Vector3.Distance(gameObject.transform.position, manager.bowler.transform.position))
            {
                throwToKeeper = true;
            }

            // Within 12 ground units of the origin, the throw blend is turned off and the objects
            // are reset at once.
            if (getDistance2D(gameObject.transform.position, new Vector3(0f, 0f, 0f)) < 12f)
            {
                Anim.SetBool("isThrowBlend", false);
                manager.resetallobj();
            }

            manager.ball.GetComponent<SphereCollider>().radius = 0.0044f;

            // The ball is made kinematic and its motion is zeroed before snapping it, so physics
            // cannot move it away from the hand. The zero localPosition lands on the hand pivot
            // only because the parent was assigned above.
            ballrb.isKinematic = true;
            ballrb.velocity = Vector3.zero;
            ballrb.angularVelocity = Vector3.zero;

            manager.ball.transform.localPosition = new Vector3(0f, 0f, 0f);


            manager.fieldingManager.isFielding = false;
        }
    }

    /// <summary>
    /// Sets the ball's ballLook text, turns the receiver to face this fielder, and then makes one
    /// Slerp step of the fielder toward the receiver at the fielder's own height.
    /// </summary>
    public void RotateFielder()
    {
        if (!throwToKeeper)
        {
            ball.GetComponent<BallScript>().ballLook = "bowler";

            manager.bowler.transform.LookAt(gameObject.transform.position);
            RotateTowards(new Vector3(_bowler.transform.position.x,
                                      gameObject.transform.position.y,
                                      _bowler.transform.position.z),
                90f);
        }
        else
        {
            ball.GetComponent<BallScript>().ballLook = "Keeper";

            manager.wicketkeeper.transform.LookAt(gameObject.transform.position);
            RotateTowards(new Vector3(_keeper.transform.position.x,
                                      gameObject.transform.position.y,
                                      _keeper.transform.position.z),
                90f);
        }
    }

    public void ThrowBall()
    {
        // Gravity is restored here because collectBall turned it off.
        manager.ball.GetComponent<Rigidbody>().useGravity = true;
        Fmanager.isFielding = false;
        ballCollectedby = gameObject.name;

        // This guard means the throw happens at most once per ball, even if ThrowBall is called
        // again before resetField.
        if (!Fmanager.isBallThrowFromFielder)
        {
            Fmanager.isBallThrowFromFielder = true;
            if (!throwToKeeper)
            {
                Debug.Log("throw............ThrowToBowler");
                manager.ball.GetComponent<gameplaychkBall>().throwToBowl();
            }
            else
            {
                Debug.Log("throw............ThrowToKeeper");
                manager.ball.GetComponent<gameplaychkBall>().ThrowToKeeper();
            }
        }
    }

    /// <summary>
    /// Slerp clamps its factor to 1, so with a 0.02 s step the factor 90 × 0.02 = 1.8 turns the
    /// fielder fully in a single call.
    /// </summary>
    void RotateTowards(Vector3 target, float rotationSpeed)
    {
        Vector3 relativePos = target - transform.position;
        Quaternion toRotation = Quaternion.LookRotation(relativePos, Vector3.up);
        transform.rotation = Quaternion.Slerp(transform.rotation, toRotation, Time.deltaTime * rotationSpeed);
    }


    /// <summary>
    /// Anim.Rebind returns the Animator to its default state, after which the fielder faces (4,0,0)
    /// again, ready for the next ball.
    /// </summary>
    public void resetField()
    {
        isEndCollectCalled = false;

        playerAngle = 0;
        isIamNearFielder = isPlayerReadytoTakeBall = isRotate = false;

        ballCollectedby = string.Empty;

        Anim.Rebind();
        ballInFront = ballInBack = isCatchActivate =
        isCollect = controlballMovement =
        throwToKeeper = false;
        shooter = null;
        isLongFielder = false;

        gameObject.transform.LookAt(new Vector3(4f, 0f, 0f));
    }

    /// <summary>
    /// Compares ground distances from (4,0). If the fielder is 20 away and the ball 21, then 20
    /// &lt; 20.5 and the ball counts as behind; if the ball is 20.4 away, it counts as in front.
    /// Once ballInBack is set, this method never clears it, so only resetField returns the fielder
    /// to front mode.
    /// </summary>
    public void FrontBack()
    {
        float myDistFromCenter, ballDistFromCenter;

        myDistFromCenter = Vector2.Distance(new Vector2(4f, 0f), new Vector2(transform.position.x, transform.position.z));
        ballDistFromCenter = Vector2.Distance(new Vector2(4f, 0f), new Vector2(ball.transform.position.x, ball.transform.position.z));

        if (myDistFromCenter < ballDistFromCenter - .5f)
        {
            ballInBack = true;
            ballInFront = false;
        }
        else if (!ballInBack)
        {
            ballInFront = true;
            ballInBack = false;
        }
    }


    /// <summary>
    /// Ball in front: the ball's bearing must be within ±4 degrees of the fielder's. Faster
    /// per-step travel allows a longer reach: above 1.2 the reach is 15.55, above 0.6 it is 12.55,
    /// and so on down to 0.75. For example, a travel of 0.55 with distance 9 falls in the band
    /// above 0.5 and triggers groundCollect.
    /// </summary>
    public void BallCollections()
    {
        if (!Fmanager.isFielding)
            return;

        if (ballInFront)
        {
            var myDist = getDistance2D(transform.position, new Vector3(4f, 0f, 0f));
            var ballDist = getDistance2D(ball.transform.position, new Vector3(4f, 0f, 0f));

            if ((playerAngle + 4) > Fmanager.ballAngle && (playerAngle - 4) < Fmanager.ballAngle)
            {
                // At a 0.02 s fixed step, the band above 1.2 per step means the ball is moving
                // faster than 60 units per second.
                if (ball.transform.position.y < .1f)
                {
                    if (getDistance2D(ballOldPos, ballNewPos) > 1.2f)
                    {
                        if (distance <= 15.55f)
                        {
                            Fmanager.isFielderBallColl = true;
                            groundCollect();
                        }
                    }
                    else if (getDistance2D(ballOldPos, ballNewPos) > .6f)
                    {
                        if (distance <= 12.55f)
                        {
                            groundCollect();
                            Fmanager.isFielderBallColl = true;
                        }
                    }
                    else if (getDistance2D(ballOldPos, ballNewPos) > .5f)
                    {
                        if (distance <= 10.55f)
                        {
                            groundCollect();

                            Fmanager.isFielderBallColl = true;
                        }
                    }
                    else if (getDistance2D(ballOldPos, ballNewPos) > .4f)
                    {
                        if (distance <= 7.55f)
                        {
                            groundCollect();
                            Fmanager.isFielderBallColl = true;
                        }
                    }
                    else if (getDistance2D(ballOldPos, ballNewPos) > .3f)
                    {
                        if (distance <= 5.75f)
                        {
                            groundCollect();
                            Fmanager.isFielderBallColl = true;
                        }
                    }
                    else if (getDistance2D(ballOldPos, ballNewPos) > .2f)
                    {
                        if (distance <= .75f)
                        {
                            groundCollect();
                            Fmanager.isFielderBallColl = true;
                        }
                    }
                    else
                    {
                        // Balls moving less than 0.2 per step fall back to Fmanager.ballVelocity
                        // and the tightest reaches, 0.5, 1 and 0.45.
                        if (Fmanager.ballVelocity > .5f)
                        {
                            if (distance <= .5f)
                            {
                                if (ball.transform.position.y < 2.0f)
                                {
                                    groundCollect();
                                    Fmanager.isFielderBallColl = true;
                                }
                            }
                        }
                        else if (getDistance2D(ballOldPos, ballNewPos) > .1f)
                        {
                            if (distance <= 1f)
                            {
                                groundCollect();
                                Fmanager.isFielderBallColl = true;
                            }
                        }
                        else if (distance <= .45f)
                        {
                            groundCollect();

                            Fmanager.isFielderBallColl = true;
                        }
                    }
                }
                else if (isCatchActivate)
                {
                    if (ball.transform.position.y < 2f)
                    {
                        // Dot products of the ball's world position with each hand's world
                        // position; the smaller one decides the left-side or right-side catch id.
                        var rh = Vector3.Dot(ball.transform.position, rightHand.transform.position);
                        var lh = Vector3.Dot(ball.transform.position, leftHand.transform.position);

                        // Height bands select the catch: above 1.65 gives 5, or 9/8 off-center;
                        // above 0.8 gives 6, or 11/10; from 0.2 up gives 7; lower gives 12 before
                        // the ball has hit the ground and 7 after. For example, y 1.0 at 3 degrees
                        // off-center gives 11 or 10.
                        if (ball.transform.position.y > 1.65f)
                        {
                            if (Fmanager.ballAngle < playerAngle + 2 && Fmanager.ballAngle > playerAngle - 2)
                            {
                                Anim.SetFloat("CollectionId", 5);
                            }
                            else if (Fmanager.ballAngle < playerAngle + 4 && Fmanager.ballAngle > playerAngle - 4)
                            {
                                if (lh < rh)
                                {
                                    Anim.SetFloat("CollectionId", 9);
                                }
                                else
                                {
                                    Anim.SetFloat("CollectionId", 8);
                                }
                            }
                            CatchAnimation();
                        }
                        else if (ball.transform.position.y > .8f)
                        {
                            if (Fmanager.ballAngle < playerAngle + 2 && Fmanager.ballAngle > playerAngle - 2)
                            {
                                Anim.SetFloat("CollectionId", 6);
                            }
                            else if (Fmanager.ballAngle < playerAngle + 4 && Fmanager.ballAngle > playerAngle - 4)
                            {
                                if (lh < rh)
                                {
                                    Anim.SetFloat("CollectionId", 11);
                                }
                                else
                                {
                                    Anim.SetFloat("CollectionId", 10);
                                }
                            }
                            else if (Fmanager.ballAngle < playerAngle + 4 && Fmanager.ballAngle > playerAngle - 4)
                            {
                                if (lh < rh)
                                {
                                    Anim.SetFloat("CollectionId", 3);
                                }
                                else
                                {
                                    Anim.SetFloat("CollectionId", 2);
                                }
                            }
                            CatchAnimation();
                        }
                        else if (ball.transform.position.y >= .2f)
                        {
                            if (lh < rh)
                            {
                                Anim.SetFloat("CollectionId", 7);
                            }
                            else
                            {
                                Anim.SetFloat("CollectionId", 7);
                            }
                            CatchAnimation();
                        }
                        else
                        {
                            if (!(ball.GetComponent<gameplaychkBall>().isHitGround))
                            {
                                Anim.SetFloat("CollectionId", 12);
                            }
                            else
                            {
                                Anim.SetFloat("CollectionId", 7);
                            }
                            CatchAnimation();
                        }
                    }
                }
            }
        }
        else
        {
            // Ball behind: a ±3 degree window. Inside ±1.5, a ball faster than 0.5 on the ground,
            // with the fielder 25 to 40 units from (4,0,0) and distance under 2, starts the
            // running pick id 4 and returns early.
            if ((playerAngle + 3) > Fmanager.ballAngle && (playerAngle - 3) < Fmanager.ballAngle)
            {
                if ((playerAngle + 1.5f) > Fmanager.ballAngle && (playerAngle - 1.5f) < Fmanager.ballAngle)
                {
                    if (Fmanager.ballVelocity > .5f)
                    {
                        if (getDistance2D(new Vector3(4f, 0f, 0f), gameObject.transform.position) < 40f &&
                            getDistance2D(new Vector3(4f, 0f, 0f), gameObject.transform.position) > 25f)
                        {
                            if (ball.transform.position.y < .1f)
                            {
                                if (distance < 2f)
                                {
                                    isCollect = true;
                                    Anim.SetFloat("CollectionId", 4);
                                    ball.GetComponent<Rigidbody>().velocity *= .5f;
                                    Anim.SetBool("collect", true);
                                    Anim.SetBool("run", false);
                                    Fmanager.isFielderBallColl = true;
                                    return;
                                }
                            }
                        }
                    }
                }

                // Otherwise the fielder only collects when the ball is under 1 unit high and
                // distance is below 0.2.
                if (ball.transform.position.y < 1f)
                {
                    if (distance < .2f)
                    {
                        groundCollect();
                    }
                }
            }
        }
    }

    void CatchAnimation()
    {
        // Ids 2 and 3 face the point (4,0,0); every other id turns the fielder to the ball's last
        // sampled ground position.
        if (Anim.GetFloat("CollectionId") != 3 && Anim.GetFloat("CollectionId") != 2)
        {
            transform.LookAt(new Vector3(ballNewPos.x, gameObject.transform.position.y, ballNewPos.z));
        }
        else
        {
            transform.LookAt(new Vector3(4f, 0f, 0f));
        }

        controlballMovement = true;

        isCollect = true;
        // Halving the ball's velocity slows it as the animation starts; collectBall later zeroes
        // it completely.
        ball.GetComponent<Rigidbody>().velocity *= .5f;
        Anim.SetBool("collect", true);
        Anim.SetBool("run", false);
        Fmanager.isFielderBallColl = true;

        // A ball that has already hit the ground leads to a throw blend if no fielder has thrown
        // yet and the id is above 1; a ball that has not yet hit the ground plays the celebration
        // instead.
        if (ball.GetComponent<gameplaychkBall>().isHitGround)
        {
            if (!Fmanager.isBallThrowFromFielder && Anim.GetFloat("CollectionId") > 1f)
            {
                Anim.SetBool("isThrowBlend", true);
            }
        }
        else
        {
            Anim.SetBool("isCele", true);
            Anim.SetBool("run", false);
        }

        ball.GetComponent<TrailRenderer>().enabled = false;
    }

    /// <summary>
    /// Chooses the pick-up animation by the ball's ground distance from the origin: under 8 gives
    /// 13, under 30 gives 1, farther gives 0. For example, a ball at (20,0,15) is 25 away, which
    /// gives 1. Only the front case turns the fielder toward the ball.
    /// </summary>
    private void groundCollect()
    {
        controlballMovement = true;

        if (ballInFront)
        {
            isCollect = true;

            if (getDistance2D(ball.transform.position, new Vector3(0f, 0f, 0f)) < 8f)
            {
                Anim.SetFloat("CollectionId", 13);
            }
            else if (getDistance2D(ball.transform.position, new Vector3(0f, 0f, 0f)) < 30f)
            {
                Anim.SetFloat("CollectionId", 1);
            }
            else
            {
                Anim.SetFloat("CollectionId", 0);
            }
            transform.LookAt(new Vector3(ballNewPos.x, gameObject.transform.position.y, ballNewPos.z));
        }
        else if (ballInBack)
        {
            isCollect = true;

            if (getDistance2D(ball.transform.position, new Vector3(0f, 0f, 0f)) < 8f)
            {
                Anim.SetFloat("CollectionId", 13);
            }
            else if (getDistance2D(ball.transform.position, new Vector3(0f, 0f, 0f)) < 30f)
            {
                Anim.SetFloat("CollectionId", 1);
            }
            else
            {
                Anim.SetFloat("CollectionId", 0);
            }
        }

        // If neither ballInFront nor ballInBack is set, CollectionId keeps its previous value, but
        // the collect flags below are still raised.
        if (!ball.GetComponent<gameplaychkBall>().isHitGround)
        {
            Anim.SetBool("run", false);
        }
        ball.GetComponent<Rigidbody>().velocity *= .5f;
        Anim.SetBool("collect", true);
        Anim.SetBool("run", false);
        Fmanager.isFielderBallColl = true;
        manager.ball.GetComponent<TrailRenderer>().enabled = false;
    }

    public void Collect()
    {
        // Public wrapper that only forwards to collectBall.
        collectBall();
    }


    public void startRotate()
    {
        isRotate = true;
    }

    /// <summary>
    /// The fielder stops within 0.35 of the destination when the ball is in front, or when it is
    /// behind and nearly still (velocity under 0.1). While the ball is above 0.5 high, the fielder
    /// also snaps exactly onto the spot and faces (4,0,0).
    /// </summary>
    public void FielderMovement()
    {
        DestinationGetter();

        if (getDistance2D(transform.position, destinationPath) < .35f &&
            (ballInFront || (ballInBack && Fmanager.ballVelocity < .1f)))
        {
            Anim.SetBool("run", false);
            Anim.SetBool("end", true);
            if (ball.transform.position.y > .5f)
            {
                gameObject.transform.position = destinationPath;
                transform.LookAt(new Vector3(4f, 0f, 0f));
            }
        }
        else
        {
            Anim.SetBool("run", true);
            Anim.SetBool("end", false);
            // Until it arrives, the run animation stays on and each call turns the fielder one
            // Slerp step toward the destination at its own height.
            RotateTowards(new Vector3(destinationPath.x,
                                      gameObject.transform.position.y,
                                      destinationPath.z),
                90f);
        }
    }

    public void stopRotate()
    {
        isRotate = false;
    }

    /// <summary>
    /// Later assignments override earlier ones. Meeting point first, then the live ball position
    /// when the ball is behind, and last longMeetCalculate while isLongFielder is still true. A
    /// long target more than 51 ground units from the origin is replaced by the meeting point.
    /// </summary>
    private void DestinationGetter()
    {
        destinationPath = new Vector3(Fmanager.meetingPoint.x, 0f, Fmanager.meetingPoint.z);

        // Long-field mode ends within 5 units of the long point once the ball has hit the ground
        // and is on the fielder's bearing (±3) or nearly stopped, and ends unconditionally within
        // 2 units.
        if (getDistance2D(Fmanager.longMeetCalculate, gameObject.transform.position) < 5f &&
            ball.GetComponent<gameplaychkBall>().isHitGround)
        {
            if (((playerAngle + 3) > Fmanager.ballAngle && (playerAngle - 3) < Fmanager.ballAngle) ||
                Fmanager.ballVelocity < .1f)
            {
                isLongFielder = false;
            }
        }

        if (getDistance2D(Fmanager.longMeetCalculate, gameObject.transform.position) < 2f)
        {
            isLongFielder = false;
        }

        if (ballInBack)
        {
            destinationPath = new Vector3(ball.transform.position.x, 0f, ball.transform.position.z);

            if (ball.GetComponent<gameplaychkBall>().isHitGround)
            {
                isLongFielder = false;
            }
        }

        if (isLongFielder)
        {
            destinationPath = Fmanager.longMeetCalculate;
            if (getDistance2D(destinationPath, new Vector3(0f, 0f, 0f)) > 51f)
            {
                destinationPath = new Vector3(Fmanager.meetingPoint.x, 0f, Fmanager.meetingPoint.z);
            }
        }
    }

    void FixedUpdate()
    {
        // Runs every physics step while isRotate is true, repeating RotateFielder's turn without
        // setting ballLook.
        if (isRotate)
        {
            if (!throwToKeeper)
            {
                manager.bowler.transform.LookAt(gameObject.transform.position);
                RotateTowards(new Vector3(_bowler.transform.position.x,
                                          gameObject.transform.position.y,
                                          _bowler.transform.position.z),
                    90f);
            }
            else
            {
                manager.wicketkeeper.transform.LookAt(gameObject.transform.position);
                RotateTowards(new Vector3(_keeper.transform.position.x,
                                          gameObject.transform.position.y,
                                          _keeper.transform.position.z),
                    90f);
            }
        }


        if (Fmanager.IsBallCollected)
        {
            StopField();
        }

        // Sampling is skipped while animator layer 0 is in a state named "Idle". BallPos and
        // FrontBack must run before BallCollections, which reads their results.
        if (!Fmanager.IsBallCollected)
        {
            if (!Anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            {
                BallPos();

                if (isIamNearFielder)
                {
                    FrontBack();
                    // The fielder's bearing is taken around the same (4,0,0) point that FrontBack
                    // and ReadyToField use.
                    playerAngle = getAngle(4f, transform.position.x, 0f, transform.position.z);
                    BallCollections();
                }
            }
        }

        // A ball reaching the boundary stops this fielder and clears isFielding for everyone,
        // which also blocks BallCollections.
        if (manager.isBallReachBoundary)
        {
            StopField();
            Fmanager.isFielding = false;
        }
        else
        {
            if (Fmanager.isFielding && !Fmanager.IsBallCollected)
            {
                // Once any fielder has begun a collection, or for fielders not flagged as near,
                // the fielder watches the ball and stands still.
                if (Fmanager.isFielderBallColl || !isIamNearFielder)
                {
                    self.transform.LookAt(new Vector3(manager.ball.transform.position.x, self.transform.position.y, manager.ball.transform.position.z));
                    StopField();
                }
                else if (isIamNearFielder && getDistance2D(new Vector3(0f, 0f, 0f), destinationPath) < 50f)
                {
                    self.transform.LookAt(new Vector3(manager.ball.transform.position.x, self.transform.position.y, manager.ball.transform.position.z));
                    Anim.SetBool("run", true);
                    Anim.SetBool("end", false);
                }
            }
        }
    }


    /// <summary>
    /// Scratch values overwritten on each getAngle call.
    /// </summary>
    float xdiff, zdiff, Angle;

    /// <summary>
    /// Returns Atan2(z2−z1, x2−x1) in degrees, measured from +x toward +z. The call in FixedUpdate
    /// passes (4, x, 0, z), so a fielder at (4,0,10) gets 90.
    /// </summary>
    private float getAngle(float x1, float x2, float z1, float z2)
    {
        xdiff = zdiff = Angle = 0;
        xdiff = x2 - x1;
        zdiff = z2 - z1;

        Angle = Mathf.Atan2(zdiff, xdiff) * Mathf.Rad2Deg;

        return Angle;
    }
}
