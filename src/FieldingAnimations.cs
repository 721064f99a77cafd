/*
 * Drives one fielder during a delivery. It moves the character toward a point where the ball can
 * be met, chooses a ground pick-up or catch pose through Animator parameters and FinalIK hand
 * targets, then parents the ball to a hand and throws it on. FixedUpdate runs the loop: once the
 * ball is bowled or hit and the fielder is near and fielding, each step samples ball and fielder
 * positions (BallPos), sorts the ball as in front or behind (FrontBack), updates playerAngle, and
 * calls FielderMovement and BallCollections until FieldingManager._caught is set. Collection ends
 * in groundCollect or CatchAnimation, which choose between boundary, bounced pick-up and clean
 * catch. collectBall, ThrowBall and the rotate toggles then carry the ball on, and resetField
 * clears the per-delivery flags these steps share with FieldingManager, Bowler and GameManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RootMotion.FinalIK;


public class FieldingAnimations : MonoBehaviour
{
 /// <summary>
 /// Fetched in Start, and fetched again in resetField and FixedUpdate whenever it is missing, so
 /// the Animator calls below can run before Start has finished.
 /// </summary>
 public   Animator Anim;

    /// <summary>
    /// Hand effectors on this solver are retargeted by every collection path, and its overall
    /// weight is driven from the Animator curve "catchIKWeight" in FixedUpdate.
    /// </summary>
    FullBodyBipedIK _ik;
    /// <summary>
    /// Its weight is raised to 0.5 in ReadyToField and dropped to 0 on a trigger hit or a
    /// collection; its head weight depends on distance from the origin.
    /// </summary>
    LookAtIK _lookAtIk;

    /// <summary>
    /// Horizontal (XZ) distance from fielder to ball, recomputed in FixedUpdate before
    /// BallCollections compares it against the reach radii there.
    /// </summary>
    float distance;
    /// <summary>
    /// Copied from the Animator float "catchIKWeight" and applied to the body IK only while the
    /// ball is within 0.4 units horizontally.
    /// </summary>
    float ikWeight;
    /// <summary>
    /// Degrees from the point (4,0,0) to the fielder in the XZ plane (see getAngle), compared with
    /// _fieldingManager.ballAngle inside windows of ±1.5 to ±4 degrees to decide if the ball is
    /// coming at this fielder.
    /// </summary>
    float playerAngle;

    /// <summary>
    /// Its rotation is set to the fielder's rotation just before each ground pick-up in
    /// BallCollections.
    /// </summary>
    public GameObject BallIKTargetFollow;
   public GameObject _bowler, _keeper;

    /// <summary>
    /// Hand markers taken from BallPossitions; collectBall parents the ball to one of them, and
    /// BallCollections dot-products their positions with the ball's to choose a mirrored pose.
    /// </summary>
    Transform leftHand;
    Transform rightHand;

   public FieldingManager _fieldingManager;
    /// <summary>
    /// near gates the whole movement and collection block in FixedUpdate; this class only clears
    /// it. throwToKeeper is decided in collectBall and read by the rotation in FixedUpdate and by
    /// ThrowBall.
    /// </summary>
    public bool near,throwToKeeper;
    /// <summary>
    /// Set by FrontBack. Once ballInBack is true it stays true, and ballInFront stays false, until
    /// resetField.
    /// </summary>
    public bool ballInFront,ballInBack;

    /// <summary>
    /// Ball position at the previous and current BallPos sample; their XZ distance serves as the
    /// ball's per-step speed in BallCollections, BallFreeze and getMettingPoint_front.
    /// </summary>
    Vector3 ballOldPos = new Vector3(0, 0, 0);
    Vector3 ballNewPos = new Vector3(0, 0, 0);

    /// <summary>
    /// Vertical change of the ball between the two latest samples, shifted along with the positions
    /// in BallPos.
    /// </summary>
    float oldychange, newychange;

    /// <summary>
    /// Copied from the DiveAnimations arguments and cleared again as soon as the dive branch has
    /// used them.
    /// </summary>
    bool diveRight, diveLeft;
    /// <summary>
    /// Set the first time the ball comes within 4 units while nothing is caught; it then stays set
    /// until resetField, so that one-off step happens once per delivery.
    /// </summary>
    bool isFineTune;
    /// <summary>
    /// Fielder position at the previous and current BallPos sample; their difference is
    /// extrapolated in getMettingPoint_front.
    /// </summary>
    Vector3 myOldPos = new Vector3(0, 0, 0);
    Vector3 myNewPos = new Vector3(0, 0, 0);

    /// <summary>
    /// isCatchActivate is set by OnTriggerEnter and is required for every in-air catch; isCollect
    /// stops the per-step movement block; isRotate is toggled by startRotate and stopRotate;
    /// ballMovement turns on BallFreeze.
    /// </summary>
    public bool isCatchActivate,isCollect,isRotate,ballMovement;

    /// <summary>
    /// Transforms used as hand-effector targets, one pair per collection pose (ground, underarm,
    /// dive, face, hip and ground-level catches).
    /// </summary>
    [Header("IK_Positions")]
    [Header("CollectFromGround")]

    public Transform collectRightIKHand;
    public Transform collectLeftIKHand;
    public Transform underArmCollectRightHand;
    public Transform underArmCollectLeftHand;
    public Transform diveCatch;
    public Transform faceLevelCatchRightHand;
    public Transform faceLevelCatchLeftHand;
    public Transform faceLevelLongRightHand;
    public Transform faceLevelLongLeftHand;
    public Transform hipLevelCatchRightHand;
    public Transform hipLevelCatchLeftHand;
    public Transform hipLevelLongRightHand;
    public Transform hipLevelLongLeftHand;
    public Transform groundLevelCatchRightHand;
    public Transform groundLevelCatchLeftHand;

    /// <summary>
    /// While true, DestinationGetter sends this fielder to _fieldingManager.longMeetCalculate for
    /// an airborne ball. This class only ever clears it.
    /// </summary>
    public bool isLongFielder;
    /// <summary>
    /// Latch that keeps isLongFielder cleared once the fielder has reached the long meeting point
    /// or the ball has bounced near it.
    /// </summary>
    bool isReachLong;
    /// <summary>
    /// Set in FixedUpdate when the fielder has nearly reached a bounced ball; DestinationGetter
    /// then chases the ball's own position instead of the predicted meeting point.
    /// </summary>
    bool isReachingShort;
    /// <summary>
    /// Rebuilt on every FielderMovement call by DestinationGetter; y is kept at 0 except where
    /// getMettingPoint_front passes through a y of 0.1 or less.
    /// </summary>
    public Vector3 destinationPath;
    GameObject ball;

    GameManager _gameManager;
     public Transform shooter;
    /// <summary>
    /// Sent to the score card in collectBall so the collection is credited to this fielder.
    /// </summary>
    int myFieldId;
    /// <summary>
    /// Fielder position at the start and at the end of FixedUpdate. fieldeOldPos is copied from the
    /// previous step's end value, so their distance is how far the fielder moved over the last
    /// step.
    /// </summary>
    private Vector3 fieldeOldPos = new Vector3(0, 0, 0);
    private Vector3 fielderNewpos = new Vector3(0, 0, 0);
    /// <summary>
    /// Last-step movement and remaining distance to destinationPath; FixedUpdate compares them to
    /// decide whether one more step would overshoot.
    /// </summary>
    private float next_move_dist;
    private float dist_mine;
    /// <summary>
    /// When either leg reports a boundary or rope touch, groundCollect and CatchAnimation turn the
    /// collection into a boundary instead of a catch or pick-up.
    /// </summary>
    public boundrytouchColider leftleg, rightleg;
    void Start()
    {
        // Looks the GameManager up by object name, so a scene object with exactly that name and
        // component must exist before Start runs.
        _gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        leftHand = gameObject.GetComponent<BallPossitions>().LeftMarker.transform;
        rightHand = gameObject.GetComponent<BallPossitions>().RightMarker.transform;
        ball = gameObject.GetComponent<BallPossitions>().Ball;
        _ik = GetComponent<FullBodyBipedIK>();
        _lookAtIk = GetComponent<LookAtIK>();

        // With two int arguments Random.Range returns 0 to 49, so the first three branches each
        // get 10 of the 50 values and the last gets 20; for example A = 25 falls through to
        // setMeAsFielder(true, false).
        float A = Random.Range(0, 50);
       
        if (A < 10f)
        {
            gameObject.GetComponent<AvatarInfo>().setMeAsFielder(false, false);
        }
        else if (A < 20)
        {
            gameObject.GetComponent<AvatarInfo>().setMeAsFielder(false, true);
        }
        else
            if (A < 30)
        {
            gameObject.GetComponent<AvatarInfo>().setMeAsFielder(true, false);
        }
        else
        {
            gameObject.GetComponent<AvatarInfo>().setMeAsFielder(true, true);
        }
        Anim = gameObject.GetComponent<Animator>();
        // Called last so Anim has been fetched and can be rebound.
        resetField();
    }

    /// <summary>
    /// Returns every per-delivery flag to its idle value so the next ball starts clean; shooter is
    /// cleared, so ballMoveToShooter does nothing until collectBall sets it again.
    /// </summary>
    public void resetField()
    {
        fieldeOldPos = new Vector3(0, 0, 0);
        fielderNewpos = new Vector3(0, 0, 0);
        near = false;
        ballInFront = false;
        ballInBack = false;
        diveRight = diveLeft = false;
        isFineTune = false;
        isCatchActivate = false;
        isCollect = false;
        ballMovement = false;
        throwToKeeper = false;
        shooter = null;
        isLongFielder = false;
        isReachLong = false;
        isReachingShort = false;
        if (!(bool)Anim )
        {
            Anim = gameObject.GetComponent<Animator>();
        }
        if ((bool)Anim)
        {
            // Rebind rebuilds the Animator's bindings and restarts its state machine, so bools
            // like collect, hitfour or isCele left from the last ball do not carry over.
            Anim.Rebind();
        }
        if ((bool)_lookAtIk)
            _lookAtIk.solver.IKPositionWeight = 0f;
        // Every fielder starts facing the point (4,0,0).
        gameObject.transform.LookAt(new Vector3(4, 0, 0));
    }

    /// <summary>
    /// Expects Start to have run, because _lookAtIk and Anim are used without null checks. Fielders
    /// within 8 units of (4,0,0) get idle variant 1 and "isslip"; for example a fielder at (10,0,3)
    /// is about 6.7 away and becomes a slip. isslip later picks the catch-out sound.
    /// </summary>
    public void ReadyToField()
    {
        _lookAtIk.solver.IKPositionWeight = 0.5f;
        if (Vector3.Distance(gameObject.transform.position, new Vector3(4f, 0f, 0f)) < 8)
        {
            Anim.SetFloat("fieldIdleId", 1f);
            Anim.SetBool("isslip",true);
        }
        else
        {
            Anim.SetFloat("fieldIdleId", 0f);
            Anim.SetBool("isslip", false);
        }
        Anim.SetBool("readytofield", true);
    }

    /// <summary>
    /// Compares XZ distances from (4,0,0). With the fielder 20 away and the ball 25 away, 20 &lt;
    /// 24.5 puts the ball behind. With the ball 20.3 away the test fails and the ball counts as in
    /// front, but only if it has not already been marked behind.
    /// </summary>
    void FrontBack()
    {
        float A, B;
        A = Vector2.Distance(new Vector2(4f, 0f), new Vector2(transform.position.x, transform.position.z));
        B = Vector2.Distance(new Vector2(4f, 0f), new Vector2(ball.transform.position.x, ball.transform.position.z));
        if (A < B-.5f)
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
    /// Pick-up from the ground. A ball in front uses the over-hand collect targets and turns the
    /// fielder to face it; a ball behind uses the underarm targets without turning. CollectionId
    /// follows the ball's distance from the origin: under 8 gives 13, under 30 gives 1, otherwise
    /// 0, so a ball 20 away gives 1. When the ball is neither in front nor behind, the IK and id
    /// are left unchanged but the outcome and tail steps still run.
    /// </summary>
    void groundCollect()
    {
        ballMovement = true;
        if (ballInFront)
        {
            isCollect = true;
            // Tells the bowler the ball is being collected; CatchAnimation, DiveAnimations and
            // BallCollections set the same flag.
            _bowler.GetComponent<Bowler>()._isCollect = true;
            _ik.solver.rightHandEffector.positionWeight = 1f;
            _ik.solver.leftHandEffector.positionWeight = 1f;
            _ik.solver.rightHandEffector.target = collectRightIKHand;
            _ik.solver.leftHandEffector.target = collectLeftIKHand;
            if (getDistance2D(ball.transform.position, new Vector3(0, 0, 0)) < 8)
            {
                Anim.SetFloat("CollectionId", 13f);
            }
            else
            {
                if (getDistance2D(ball.transform.position, new Vector3(0, 0, 0)) < 30)
                {
                    Anim.SetFloat("CollectionId", 1f);
                }
                else
                    Anim.SetFloat("CollectionId", 0f);
            }
            transform.LookAt(new Vector3(ballNewPos.x, gameObject.transform.position.y, ballNewPos.z));
        }
        else if(ballInBack)
        {
            isCollect = true;
            _bowler.GetComponent<Bowler>()._isCollect = true;
            _ik.solver.rightHandEffector.positionWeight = 1f;
            _ik.solver.leftHandEffector.positionWeight = 1f;
            _ik.solver.rightHandEffector.target = underArmCollectRightHand;
            _ik.solver.leftHandEffector.target = underArmCollectLeftHand;
            if (getDistance2D(ball.transform.position, new Vector3(0, 0, 0)) < 8)
            {
                Anim.SetFloat("CollectionId", 13f);
            }
            else
            {
                if (getDistance2D(ball.transform.position, new Vector3(0, 0, 0)) < 30)
                {
                    Anim.SetFloat("CollectionId", 1f);
                }
                else
                    Anim.SetFloat("CollectionId", 0f);
            }
        }
        // Outcome choice: a boundary or rope touch by either leg makes it a boundary and ends
        // fielding; a ball that has hit the ground leads into a throw; any other ball counts as
        // taken on the full, which starts the celebration and the delayed reset.
        if(leftleg.isboundrytouch || leftleg.isropetouch || rightleg.isboundrytouch || rightleg.isropetouch)
        {
            Anim.SetBool("isCele", false);
            Anim.SetBool("isThrowBlend", false);
            Anim.SetBool("hitfour", true);
            _fieldingManager._caught = false;
            _fieldingManager._isFielding = false;
            ball.GetComponent<BallScript>().activateBoundry();
            Anim.SetBool("run", false);
        }
        else if (ball.GetComponent<BallScript>().isHitGround)
        {
                Anim.SetBool("isThrowBlend", true);
        }
        else
        {
            Anim.SetBool("isCele", true);
            StartCoroutine(_gameManager.delayedresetAllObj());
            Anim.SetBool("run", false);
            // Catch-out sound: a slip fielder always calls catchout(false, false); otherwise the
            // second argument follows whether the striker's accVal equals 1.
            if (_gameManager.striker.GetComponent<BattingAnimations>().accVal == 1)
            {
                if (Anim.GetBool("isslip"))
                {
                    _gameManager.sounds_game.catchout(false, false);
                }
                else
                {
                    _gameManager.sounds_game.catchout(true, true);
                }
            }
            else
            {
                if (Anim.GetBool("isslip"))
                {
                    _gameManager.sounds_game.catchout(false, false);
                }
                else
                {
                    _gameManager.sounds_game.catchout(true, false);
                }
            }
        }
        
        // Runs for every outcome above, so _caught ends true even after the boundary branch has
        // set it false, and the ball keeps a quarter of its speed until collectBall zeroes it.
        ball.GetComponent<Rigidbody>().velocity *= 0.25f;
        Anim.SetBool("collect", true);
        Anim.SetTrigger("iscollectImm");
        Anim.SetBool("run", false);
        Anim.SetBool("end", true);
        _fieldingManager._caught = true;
        ball.GetComponent<TrailRenderer>().enabled = false;
        // The camera is swept to a look object placed at the ball's current position, and smooth
        // ball-following is switched off so the sweep stays fixed.
        _gameManager.dummyLookObj.transform.position = ball.transform.position;
        ball.GetComponent<BallScript>().islookObjSmoothFollow = false;
        ball.GetComponent<BallScript>().isGroundHitCamShake = false;
        _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
    }

    /// <summary>
    /// Catch or pick-up from the air or on the bounce. Dive ids 2 and 3 face the point (4,0,0); all
    /// others face the ball. It sets the collect IK targets, halves the ball's speed, and then
    /// picks boundary, bounced or clean-catch handling.
    /// </summary>
    void CatchAnimation()
    {
        if (Anim.GetFloat("CollectionId") == 3f || (Anim.GetFloat("CollectionId") == 2f))
        {  
            transform.LookAt(new Vector3(4f, 0f, 0f));
        }
        else
        {
            transform.LookAt(new Vector3(ballNewPos.x, gameObject.transform.position.y, ballNewPos.z));
        }
        ballMovement = true;
        _bowler.GetComponent<Bowler>()._isCollect = true;  
        isCollect = true;
        _ik.solver.rightHandEffector.positionWeight = 1f;
        _ik.solver.leftHandEffector.positionWeight = 1f;
        _ik.solver.rightHandEffector.target = collectRightIKHand;
        _ik.solver.leftHandEffector.target = collectLeftIKHand;
        ball.GetComponent<Rigidbody>().velocity *= 0.5f;
        Anim.SetBool("collect", true);
        Anim.SetBool("run", false);
        _fieldingManager._caught = true;
        if (leftleg.isboundrytouch || leftleg.isropetouch || rightleg.isboundrytouch || rightleg.isropetouch)
        {
            Anim.SetBool("isCele", false);
            Anim.SetBool("isThrowBlend", false);
            Anim.SetBool("hitfour", true);
            _fieldingManager._caught = false;
            _fieldingManager._isFielding = false;
            ball.GetComponent<BallScript>().activateBoundry();
            _gameManager.isShowReplay = true;
            Anim.SetBool("run", false);
        }
        else if (ball.GetComponent<BallScript>().isHitGround || _gameManager._noBall || _gameManager.isFreehit)
        {
            ball.GetComponent<BallScript>().isHitGround = true;
            // Only ids above 1 blend into a throw, so the ground pick-ups 0 and 1 do not.
            if (Anim.GetFloat("CollectionId") > 1f)
                Anim.SetBool("isThrowBlend", true);
            if (_gameManager._noBall)
            {
                _gameManager.noballcatchDissapp = true;
            }
        }
        else
        {
            // Clean catch: records the wicket, starts the crowd reaction and celebration, and then
            // plays the same catch-out sound choice as groundCollect.
            _gameManager.SetWicket("catch", true, false);
            _gameManager.sounds_game.crowddissappointStart();
            Anim.SetBool("isCele", true);
            StartCoroutine(_gameManager.delayedresetAllObj());
            _gameManager.isShowReplay = true;
            Anim.SetBool("run", false);
            if (_gameManager.striker.GetComponent<BattingAnimations>().accVal == 1)
            {
                if (Anim.GetBool("isslip"))
                {
                    _gameManager.sounds_game.catchout(false, false);
                }
                else
                {
                    _gameManager.sounds_game.catchout(true, true);
                }
            }
            else
            {
                if (Anim.GetBool("isslip"))
                {
                    _gameManager.sounds_game.catchout(false, false);
                }
                else
                {
                    _gameManager.sounds_game.catchout(true, false);
                }
            }
        }
        ball.GetComponent<TrailRenderer>().enabled = false;
        _gameManager.dummyLookObj.transform.position = ball.transform.position;
        ball.GetComponent<BallScript>().islookObjSmoothFollow = false;
        ball.GetComponent<BallScript>().isGroundHitCamShake = false;
        _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
    }


    /// <summary>
    /// Returns straight away half of the time, for the tournaments "div3", "div2" and "div1", and
    /// when ball velocity is below 0.4. Otherwise it dives only for a ball in front, while
    /// fielding, not yet collecting, faster than 1.5, with the fielder inside 35 of the origin.
    /// Left wins when both flags are set.
    /// </summary>
    public void DiveAnimations(bool left,  bool right)
    {
        if (Random.Range(0, 100) < 50 || _gameManager.ScoreCard.getTournameforsave() == "div3" || _gameManager.ScoreCard.getTournameforsave() == "div2" || _gameManager.ScoreCard.getTournameforsave() == "div1" || _gameManager._fieldingManager.ballVelocity < 0.4f)
            return;
        if (ballInFront&&_fieldingManager._isFielding  && !Anim.GetBool("collect")  && _fieldingManager.ballVelocity > 1.5f && getDistance2D(gameObject.transform.position,Vector3.zero) < 35)
        {
            diveLeft = left;
            diveRight = right;
            _gameManager.dummyLookObj.transform.position = ball.transform.position;
            ball.GetComponent<BallScript>().islookObjSmoothFollow = false;
            ball.GetComponent<BallScript>().isGroundHitCamShake = false;
            _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
            if (diveLeft)
            {
                _ik.solver.rightHandEffector.positionWeight = 0f;
                _ik.solver.leftHandEffector.positionWeight = 1f;
                _ik.solver.leftHandEffector.target = diveCatch;
                // Translate works in local space here, so the fielder jumps 2 units to its own
                // left (id 3) or right (id 2) with one hand on the dive target.
                transform.Translate(Vector3.left * 2);
                Anim.SetFloat("CollectionId", 3f);
                ball.GetComponent<Rigidbody>().velocity *= 0.5f;
                diveLeft = false;
            }
            else if (diveRight)
            {

                _ik.solver.rightHandEffector.positionWeight = 1f;
                _ik.solver.leftHandEffector.positionWeight = 0f;
                _ik.solver.rightHandEffector.target = diveCatch;
                transform.Translate(Vector3.right*2);
                Anim.SetFloat("CollectionId", 2f);
                ball.GetComponent<Rigidbody>().velocity *= 0.5f;
                diveRight = false;
            }
            // A ball slowed to under 2.5 is stopped dead and the dive becomes a catch through
            // CatchAnimation; a faster ball keeps half its speed and the fielder only plays the
            // dive pose.
            if (_fieldingManager.ballVelocity < 2.5f)
            {
                ball.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
                ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
                ball.GetComponent<TrailRenderer>().enabled = false;
                Anim.SetBool("collect", true);
                Anim.SetBool("run", false);
                diveRight = false;
                _bowler.GetComponent<Bowler>()._isCollect = true;
                isCollect = true;
                _fieldingManager._caught = true;
                CatchAnimation();
            }
        }
    }

    public void setSpeed(float val)
    {
    }
    /// <summary>
    /// Decides, each step while fielding, whether this fielder collects the ball now and with which
    /// pose. A ball in front must be within ±4 degrees of playerAngle; it is picked up on the
    /// ground or caught in the air. A ball behind uses a narrower ±3 window and close range.
    /// </summary>
    private void BallCollections()
    {
        if (!_fieldingManager._isFielding)
            return;

        _gameManager._ballScript.islookObjSmoothFollow = false;
        if (ballInFront)
        {
                float playerz = getDistance2D(transform.position, new Vector3(4f, 0f, 0));
                float ballz = getDistance2D(ball.transform.position, new Vector3(4f, 0f, 0));
                if ((playerAngle + 4f > _fieldingManager.ballAngle) && (playerAngle - 4 < _fieldingManager.ballAngle))
                {
                    // Ground ball: the faster it moved in the last step, the farther away it can
                    // be reached. For example a step of 0.55 uses the 10.55 radius, so a fielder 9
                    // away collects; a step of 0.25 allows only 0.75. Below 0.2 per step, a ball
                    // velocity over 0.5 allows 0.5, then a step over 0.1 allows 1, else 0.45.
                    if (ball.transform.position.y < 0.1f)
                    {
                        if (getDistance2D(ballOldPos, ballNewPos) > 1.2f)
                        {
                            if (distance <= 15.55f)
                            {

                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }
                        }
                        else if (getDistance2D(ballOldPos, ballNewPos) > 0.6f)
                        {
                            if (distance <= 12.55f)
                            {
                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }


                        }
                        else if (getDistance2D(ballOldPos, ballNewPos) > 0.5f)
                        {
                            if (distance <= 10.55f)
                            {
                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }
                        }
                        else if (getDistance2D(ballOldPos, ballNewPos) > 0.4f)
                        {
                            if (distance <= 7.55f)
                            {
                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }
                        }
                        else if (getDistance2D(ballOldPos, ballNewPos) > 0.3f)
                        {
                            if (distance <= 5.75f)
                            {
                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }
                        }
                        else if (getDistance2D(ballOldPos, ballNewPos) > 0.2f)
                        {
                            if (distance <= 0.75f)
                            {
                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }
                        }
                        else if (_fieldingManager.ballVelocity > 0.5f)
                        {
                            if (distance <= 0.5f)
                            {
                                if (ball.transform.position.y < 2f)
                                {
                                    BallIKTargetFollow.transform.rotation = transform.rotation;
                                    groundCollect();
                                    _fieldingManager._caught = true;
                                }
                            }
                        }
                        else if (getDistance2D(ballOldPos, ballNewPos) > 0.1f)
                        {
                            if (distance <= 1f)
                            {
                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }
                        }
                        else
                        {
                            if (distance <= 0.45f)
                            {
                                BallIKTargetFollow.transform.rotation = transform.rotation;
                                groundCollect();
                                _fieldingManager._caught = true;
                            }
                        }
                    }
                    else
                    {
                        // Airborne ball below 2 units, only after the trigger has armed catching.
                        // Height picks the band: above 1.65 face level, above 0.8 hip level, 0.2
                        // and up ground level, lower still a low catch.
                        if (isCatchActivate)
                        {
                            if (ball.transform.position.y < 2f)
                            {
                                // Dot products of the ball with each hand marker's position; which
                                // is larger picks the mirrored id in each band (9 or 8, 11 or 10).
                                float rightMarker = Vector3.Dot(ball.transform.position, rightHand.position);
                                float leftMarker = Vector3.Dot(ball.transform.position, leftHand.position);
                                if (ball.transform.position.y > 1.65f)
                                {
                                    _ik.solver.rightHandEffector.positionWeight = 1f;
                                    _ik.solver.leftHandEffector.positionWeight = 1f;
                                    // Within ±2 degrees the straight catch is used (id 5 at face,
                                    // 6 at hip); between 2 and 4 degrees the reaching variant is
                                    // used.
                                    if (_fieldingManager.ballAngle < playerAngle + 2 && _fieldingManager.ballAngle > playerAngle - 2)
                                    {
                                        _ik.solver.rightHandEffector.target = faceLevelCatchRightHand;
                                        _ik.solver.leftHandEffector.target = faceLevelCatchLeftHand;
                                        Anim.SetFloat("CollectionId", 5);
                                    }
                                    else
                                        if (_fieldingManager.ballAngle < playerAngle + 4 && _fieldingManager.ballAngle > playerAngle - 4)
                                    {
                                        _ik.solver.rightHandEffector.target = faceLevelLongRightHand;
                                        _ik.solver.leftHandEffector.target = faceLevelLongLeftHand;
                                        if (leftMarker < rightMarker)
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
                                else if (ball.transform.position.y > 0.8f)
                                {
                                    if (_fieldingManager.ballAngle < playerAngle + 2 && _fieldingManager.ballAngle > playerAngle - 2)
                                    {
                                        _ik.solver.rightHandEffector.positionWeight = 1f;
                                        _ik.solver.leftHandEffector.positionWeight = 1f;
                                        _ik.solver.rightHandEffector.target = hipLevelCatchRightHand;
                                        _ik.solver.leftHandEffector.target = hipLevelCatchLeftHand;
                                        Anim.SetFloat("CollectionId", 6);
                                    }
                                    else if (_fieldingManager.ballAngle < playerAngle + 4 && _fieldingManager.ballAngle > playerAngle - 4)
                                    {
                                        _ik.solver.rightHandEffector.positionWeight = 1f;
                                        _ik.solver.leftHandEffector.positionWeight = 1f;
                                        _ik.solver.rightHandEffector.target = hipLevelLongRightHand;
                                        _ik.solver.leftHandEffector.target = hipLevelLongLeftHand;
                                        if (leftMarker < rightMarker)
                                        {
                                            Anim.SetFloat("CollectionId", 11);
                                        }
                                        else
                                        {
                                            Anim.SetFloat("CollectionId", 10);
                                        }
                                    }
                                    else if (_fieldingManager.ballAngle < playerAngle + 4 && _fieldingManager.ballAngle > playerAngle - 4)
                                    {
                                        _ik.solver.rightHandEffector.positionWeight = 0f;
                                        _ik.solver.leftHandEffector.positionWeight = 0f;
                                        _ik.solver.rightHandEffector.target = diveCatch;
                                        _ik.solver.leftHandEffector.target = diveCatch;
                                        if (leftMarker < rightMarker)
                                        {
                                            _ik.solver.leftHandEffector.positionWeight = 1f;
                                            Anim.SetFloat("CollectionId", 3);
                                        }
                                        else
                                        {
                                            _ik.solver.rightHandEffector.positionWeight = 1f;
                                            Anim.SetFloat("CollectionId", 2);
                                        }
                                    }
                                    CatchAnimation();

                                }
                                else if (ball.transform.position.y >= 0.2f)
                                {
                                    _ik.solver.rightHandEffector.positionWeight = 1f;
                                    _ik.solver.leftHandEffector.positionWeight = 1f;
                                    _ik.solver.rightHandEffector.target = groundLevelCatchRightHand;
                                    _ik.solver.leftHandEffector.target = groundLevelCatchLeftHand;
                                    if (leftMarker < rightMarker)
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
                                    // Below 0.2: id 12 while the ball has not yet bounced, 7 once
                                    // it has.
                                    if (!ball.GetComponent<BallScript>().isHitGround)
                                    {
                                        Anim.SetFloat("CollectionId", 12f);
                                    }
                                    else
                                    {
                                        Anim.SetFloat("CollectionId", 7f);
                                    }
                                    CatchAnimation();
                                }
                            }
                        }
                    }
                }
        }
        else
        {
            if ((playerAngle + 3f > _fieldingManager.ballAngle) && (playerAngle - 3f < _fieldingManager.ballAngle))
            {
                if (playerAngle + 1.5f > _fieldingManager.ballAngle && playerAngle - 1.5f < _fieldingManager.ballAngle)
                {
                    if (_fieldingManager.ballVelocity > 0.5f)
                    {
                        // Ball behind, within ±1.5 degrees, moving faster than 0.5, with the
                        // fielder 25 to 40 from (4,0,0): a rolling ball within 2 units is taken
                        // with id 4, which collectBall places in the left hand. The early return
                        // skips the close pick-up below.
                        if (getDistance2D(new Vector3(4f, 0, 0), gameObject.transform.position) < 40 && getDistance2D(new Vector3(4f, 0, 0), gameObject.transform.position) > 25)
                        {
                            if (ball.transform.position.y < 0.1f && distance < 2f)
                            {
                                isCollect = true;
                                _bowler.GetComponent<Bowler>()._isCollect = true;
                                Anim.SetFloat("CollectionId", 4);
                                ball.GetComponent<Rigidbody>().velocity *= 0.5f;
                                Anim.SetBool("collect", true);
                                Anim.SetBool("run", false);
                                _fieldingManager._caught = true;
                                ball.GetComponent<TrailRenderer>().enabled = false;
                                _gameManager.dummyLookObj.transform.position = ball.transform.position;
                                ball.GetComponent<BallScript>().islookObjSmoothFollow = false;
                                ball.GetComponent<BallScript>().isGroundHitCamShake = false;
                                _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(_gameManager.dummyLookObj);
                                return;
                            }
                        }
                    }
                }

                // Otherwise a ball behind inside ±3 degrees is taken only when it is below 1 unit
                // high and within 0.2 horizontally.
                if (ball.transform.position.y < 1f && distance < 0.2f)
                {
                    groundCollect();
                }
            }
        }
    }

    /// <summary>
    /// Angle in degrees of the XZ vector from (x1, z1) to (x2, z2), from -180 to 180 as Atan2
    /// gives; for example from (4, 0) to (4, 10) it returns 90.
    /// </summary>
    float getAngle(float x1, float x2, float z1, float z2)
    {
        float dx =0;
        float dy = 0;

        dx = x2 - x1;
        dy = z2 - z1;
        float ret1 = Mathf.Atan2(dy, dx);
        return ret1 *Mathf.Rad2Deg;

    }

    /// <summary>
    /// Distance in the XZ plane only, so height never affects the reach and arrival thresholds.
    /// </summary>
    float getDistance2D(Vector3 obj1, Vector3 obj2)
    {
        return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
    }
    /// <summary>
    /// Must run once per step, before the movement and collection calls, so the old/new pairs
    /// differ by exactly one sample. With no ball, ballNewPos keeps its last value and the ball
    /// displacement reads as zero.
    /// </summary>
    void BallPos()
    {
        ballOldPos = ballNewPos;
        oldychange = newychange;
        myOldPos = myNewPos;
        if ((bool)ball)
            ballNewPos = ball.transform.position;
        myNewPos = gameObject.transform.position;

        newychange = ballNewPos.y - ballOldPos.y;
    }

    /// <summary>
    /// Chooses where the fielder runs this step. It starts from the shared meeting point flattened
    /// to y 0 and then applies, in order, the in-front override, the long-fielder latches, the
    /// behind override and the long-fielder target. Later steps overwrite earlier ones.
    /// </summary>
    void DestinationGetter()
    {
        destinationPath = new Vector3(_fieldingManager.meetingPoint.x, 0, _fieldingManager.meetingPoint.z);
        // A bounced ball in front is chased to the predicted meeting point, or straight to its
        // position once isReachingShort is set; before the bounce the shared meeting point stands.
        if (ballInFront)
        {
            if (ball.GetComponent<BallScript>().isHitGround)
            {
                if (!isReachingShort)
                {
                    destinationPath = getMettingPoint_front();
                }
                else
                {
                    destinationPath = new Vector3(ball.transform.position.x, 0, ball.transform.position.z);
                }
            }
        }
        // Near the long meeting point (under 5) with a bounced ball, either the ball lining up
        // within ±3 degrees or a nearly stopped ball (velocity under 0.1) ends the long-fielder
        // run. Under 2 units ends it whatever the angle.
        if (getDistance2D(_fieldingManager.longMeetCalculate, gameObject.transform.position) < 5 && ball.GetComponent<BallScript>().isHitGround)
        {
            if ((playerAngle + 3f > _fieldingManager.ballAngle) && (playerAngle - 3 < _fieldingManager.ballAngle) || _gameManager._fieldingManager.ballVelocity < 0.1f)
            {
                isLongFielder = false;
                isReachLong = true;
            }
        }
        if (getDistance2D(_fieldingManager.longMeetCalculate, gameObject.transform.position) < 2 || (isReachLong && ball.GetComponent<BallScript>().isHitGround))
        {
            isLongFielder = false;
            isReachLong = true;
        }
        // A ball behind is always chased to its own position, and once it has bounced the fielder
        // stops acting as the long fielder.
        if (ballInBack)
        {
            destinationPath = new Vector3(ball.transform.position.x, 0, ball.transform.position.z);
            if (ball.GetComponent<BallScript>().isHitGround)
            {
                isLongFielder = false;
                isReachLong = true;
            }
        }
        // Long fielders run to longMeetCalculate while the ball is still moving and in the air;
        // any target more than 51 from the origin falls back to the shared meeting point.
        if (isLongFielder)
        {
            if (_fieldingManager.ballVelocity > 0.1f && !ball.GetComponent<BallScript>().isHitGround)
            {
                destinationPath = _fieldingManager.longMeetCalculate;
            }
            if (getDistance2D(destinationPath, new Vector3(0, 0, 0)) > 51)
            {
                destinationPath = new Vector3(_fieldingManager.meetingPoint.x, 0, _fieldingManager.meetingPoint.z);
            }
        }
    }

    /// <summary>
    /// Predicts where a ball in front can be met. The ball's last step is extrapolated to 50 points
    /// (ballNewPos + i·step) and the fielder's last step to 50 positions. Every pair is checked,
    /// and the ball point closest to any fielder position wins. A slow ball (velocity 0.1 or less)
    /// returns its current spot; an unbounced one returns the shared meeting point.
    /// </summary>
    Vector3 getMettingPoint_front()
    {
        Vector3 finalobj1 = new Vector3(ball.transform.position.x, 0, ball.transform.position.z);
        Vector3 ballvector = ballNewPos - ballOldPos;
        Vector3 fieldervector = myNewPos - myOldPos;

        if (_fieldingManager.ballVelocity > 0.1f)
        {
            int calcLength = 50;
            Vector3[] obj1Array = new Vector3[calcLength];

            float calcVal = 0;
            for (int i = 0; i < calcLength; i++)
            {
                obj1Array[i] = ballNewPos + ballvector * (i);
            }
            finalobj1 = obj1Array[calcLength - 1]; ;
            // Example: a ball moving 0.5 per step along x from (10,0,0) and a still fielder at
            // (20,0,3) give ball points at x 10 to 34.5; j = 20 at x 20 is 3 away, the smallest,
            // and is returned.
            calcVal = getDistance2D(obj1Array[calcLength - 1], myNewPos);
            for (int i = 0; i < calcLength; i++)
            {
                for (int j = 0; j < calcLength; j++)
                {
                    float canculation = getDistance2D(obj1Array[j], myNewPos + (fieldervector * i));

                    if (canculation < calcVal)
                    {
                        finalobj1 = obj1Array[j];
                        calcVal = canculation;
                    }
                }
            }
            if (!ball.GetComponent<BallScript>().isHitGround)
            {
                finalobj1 = new Vector3(_fieldingManager.meetingPoint.x, 0, _fieldingManager.meetingPoint.z);
            }
        }
        // Only a height above 0.1 is flattened, so a point up to 0.1 high keeps its y.
        if (finalobj1.y > 0.1f)
            finalobj1 = new Vector3(finalobj1.x, 0, finalobj1.z);
        return finalobj1;
    }

    /// <summary>
    /// Runs DestinationGetter, then either stops the fielder on arrival or keeps running and
    /// turning toward destinationPath. Arrival means within 0.35 in XZ, for a ball in front or for
    /// a ball behind that has nearly stopped (under 0.1).
    /// </summary>
    void FielderMovement()
    {
        DestinationGetter();
        if (getDistance2D(transform.position, destinationPath) < 0.35f)
        {

            if (ballInFront || ballInBack && _fieldingManager.ballVelocity<0.1f)
            {
                Anim.SetBool("run", false);
                Anim.SetBool("end", true);
                if (getDistance2D(transform.position, new Vector3(0, 0, 0)) > 15)
                {
                    // Head look-at weight is 0.4 beyond 15 units from the origin and 0.15 closer
                    // in; the same split is repeated below and in FixedUpdate.
                    _lookAtIk.solver.headWeight = 0.4f;
                }
                else
                {
                    _lookAtIk.solver.headWeight = 0.15f;
                }
                // With the ball still above 0.5 the fielder is snapped exactly onto the target and
                // faces (4,0,0) to wait for it.
                if (ball.transform.position.y > 0.5f)
                {
                    gameObject.transform.position = destinationPath;
                    transform.LookAt(new Vector3(4f, 0, 0));
                  
                }
                return;
            }
        }
        if (getDistance2D(transform.position, new Vector3(0, 0, 0)) > 15)
        {
            _lookAtIk.solver.headWeight = 0.4f;
        }
        else
        {
            _lookAtIk.solver.headWeight = 0.15f;
        }
        Anim.SetBool("run", true);
        Anim.SetBool("end", false);
        Anim.SetBool("end_imm", false);
        // Turn speed 90 with a fixed step of 0.02 s gives a Slerp factor of 1.8, which Slerp
        // clamps to 1, so the fielder faces the target at once.
        RotateTowards(new Vector3(destinationPath.x, gameObject.transform.position.y, destinationPath.z), 90);

    }
    /// <summary>
    /// Only an object named "ball" in any letter case, whose ballLook is "none", counts. It loses
    /// 25% of its velocity, the head look-at is dropped, and in-air catches are armed for
    /// BallCollections.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
            if (other.gameObject.name.ToLower().Equals("ball"))
            {
                if (other.gameObject.GetComponent<BallScript>().ballLook == "none")
                {
                    other.gameObject.GetComponent<Rigidbody>().velocity = other.gameObject.GetComponent<Rigidbody>().velocity * 0.75f;
                    _lookAtIk.solver.IKPositionWeight = 0f;
                    isCatchActivate = true;
                }
            }
        
    }

    /// <summary>
    /// Releases the ball from the hand with gravity and an upward force of 500 so it is tossed up,
    /// and sets "otherCele" on every other fielder's Animator.
    /// </summary>
    public void catchCeleAnim()
    {
        ball.transform.parent = null;
        ball.GetComponent<Rigidbody>().useGravity = true;
        ball.GetComponent<Rigidbody>().isKinematic = false;
        ball.GetComponent<Rigidbody>().AddForce(0, 500, 0);
        for (int i = 0; i < _fieldingManager.fielders.Length; i++)
        {
            if (_fieldingManager.fielders[i] != gameObject)
            {
                _fieldingManager.fielders[i].GetComponent<Animator>().SetBool("otherCele", true);

            }    
        }
    }

    public void setMyFieldId(int val)
    {
        myFieldId = val;
    }

    /// <summary>
    /// Reparents the ball to the hand marker chosen in collectBall; does nothing after resetField
    /// cleared shooter.
    /// </summary>
    public void ballMoveToShooter()
    {
        if (shooter != null)
        {
            ball.transform.parent = shooter;
        }
    }

    public void Collect()
    {
        collectBall();
    }
    /// <summary>
    /// Takes the ball into the hand: ends the wagon trace, credits this fielder, and parents the
    /// ball to the right marker, or the left one for the id 4 pick-up. It also decides where the
    /// throw goes, stops physics on the ball and ends fielding for every fielder.
    /// </summary>
    public void collectBall()
    {
        _gameManager.wagon.endTrace();
        ball.GetComponent<BallScript>().rotationCheck(false);
        _gameManager.ScoreCard.setCurrentFielderId(myFieldId);
        _lookAtIk.solver.IKPositionWeight = 0;
        Rigidbody ballRd = ball.GetComponent<Rigidbody>();
        ballRd.useGravity = false;

        if (Anim.GetFloat("CollectionId") != 4f)
        {
            ball.transform.parent = rightHand.transform;
            shooter = gameObject.GetComponent<BallPossitions>().RightMarker.transform;
        }
        else
        {
            ball.transform.parent = leftHand.transform;
            shooter = gameObject.GetComponent<BallPossitions>().LeftMarker.transform;
        }
        // Throw to the keeper only when the keeper stands within 1.5 of its stumpPos and is nearer
        // to this fielder than the bowler is; otherwise throwToKeeper is cleared for the bowler.
        if ((Vector3.Distance(_fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().stumpPos, _fieldingManager.wicketKeeper.transform.position) < 1.5f)&&(Vector3.Distance(gameObject.transform.position, _fieldingManager.wicketKeeper.transform.position) < Vector3.Distance(gameObject.transform.position, _gameManager.Bowler.transform.position)))
        {

            throwToKeeper = true;
        }
        else
        {
            throwToKeeper = false;
        }
        // Within 12 of the origin, if the striker is ready to run, the throw blend is cancelled,
        // the reset coroutine starts and the batting controls are hidden.
        if (getDistance2D(gameObject.transform.position,new Vector3(0,0,0)) < 12)
        {

            if (_gameManager.striker.GetComponent<BattingAnimations>().isreadytoRun)
            {
                Anim.SetBool("isThrowBlend", false);
                StartCoroutine(_gameManager.delayedresetAllObj());
                _gameManager.bat_ui.SetActive(false);
                _gameManager.joystick.GetComponent<Joystick>().JoystrickOnOff(false);
            }
        }
        // Kinematic with zeroed velocities so physics cannot move the ball off the hand; the local
        // position is zeroed after parenting so the ball sits exactly on the marker.
        ballRd.isKinematic = true;
        ballRd.velocity = Vector3.zero;
        ballRd.angularVelocity = Vector3.zero;
        ball.transform.localPosition = new Vector3(0, 0, 0);
        _fieldingManager._isFielding = false;
        _fieldingManager.deactivateAllField();
        _gameManager.moveRunoutPos();
    }

    public void startRotate()
    {
        isRotate = true;
    }
    public void stopRotate()
    {
        isRotate = false;
    }

    /// <summary>
    /// Sends the collected ball on. It goes to the keeper when throwToKeeper is set and the keeper
    /// has not collected, or whenever the bowler's state is not "readytoCollect"; otherwise to the
    /// bowler. For example, throwToKeeper false with the bowler in "readytoCollect" calls
    /// throwToBowl.
    /// </summary>
    public void ThrowBall()
    {
        ball.GetComponent<BallScript>().isGroundHitCamShake = true;
        if ((bool)ball.GetComponent<BallScript>())
            ball.GetComponent<BallScript>().enabled = true;
        _fieldingManager._isFielding = false;
        if (throwToKeeper && !_fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().isWKCollectBall || _bowler.GetComponent<Bowler>().currentState != "readytoCollect")
        {
            ball.GetComponent<BallScript>().ThrowToKeeper();
        }
        else
        {
            ball.GetComponent<BallScript>().throwToBowl();
        }
        // Keeper is told not to move to the stumps and turns to face the thrower.
        _fieldingManager.wicketKeeper.GetComponent<WicketKeeper>().moveKeepertoStump(false);
        _fieldingManager.wicketKeeper.transform.LookAt(gameObject.transform.position);
        StartCoroutine(retargetObj());
    }

    /// <summary>
    /// After 0.1 s the camera's smooth follow of the ball is switched back on.
    /// </summary>
    IEnumerator retargetObj()
    {
        yield return new WaitForSeconds(.1f);
        _gameManager._ballScript.islookObjSmoothFollow = true;  
    }
    /// <summary>
    /// Waits 2 s, then sweeps the main camera back to the ball.
    /// </summary>
    IEnumerator ChangeCamtarget()
    {
        yield return new WaitForSeconds(2f);
        _gameManager.mainCamObject.GetComponent<CameraScript>().sweepCamtoObj(ball);
    }

    /// <summary>
    /// Stops the ball when it has reached the fielder's distance from (4,0,0), with 2 units slack,
    /// and moved more than 0.4 in the last step. For example, a fielder 20 away and a ball 18.5
    /// away gives 20.5 &gt; 20, so it is stopped.
    /// </summary>
    void BallFreeze()
    {
        if(getDistance2D(ballNewPos,new Vector3(4f,0,0)) + 2f > getDistance2D(transform.position, new Vector3(4f, 0, 0)) && getDistance2D(ballNewPos,ballOldPos) > 0.4f)
        {
            ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
            ball.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        }
    }

    /// <summary>
    /// Per-step driver; order matters because early returns cut the step short. Stop flags come
    /// first (keeper finished, boundary), then the pre-delivery facing, throw rotation and
    /// tracking. Fielding must be active for movement and collection, which need near and no
    /// isCollect.
    /// </summary>
    void FixedUpdate()
    {
        if ((bool)_gameManager && (bool)_gameManager.keeper.GetComponent<WicketKeeper>() && _gameManager.keeper.GetComponent<WicketKeeper>().isEndCollectCalled)
        {
            _fieldingManager._isFielding = false;
        }
        // Keeps a fielder that has sunk below -0.3 from falling through, lifting it to 0.05.
        if (gameObject.transform.position.y < -0.3f)
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, 0.05f, gameObject.transform.position.z);
        if ((bool)Anim && Anim.GetBool("hitfour"))
            return;
        if ((bool)ball && ball.GetComponent<BallScript>().ishitBountry)
        {
            Anim.SetBool("end", true);
            Anim.SetBool("run", false);
            return;
        }
        // Captures last step's end position before anything moves the fielder this step.
        fieldeOldPos = fielderNewpos;
        if ((bool)Anim && (bool)ball)
        {
            // Until the ball is bowled, bowled out (isBold) or hit, the fielder only faces the
            // bowler.
            if (!ball.GetComponent<BallScript>().isBowling && !ball.GetComponent<BallScript>().isBold && !ball.GetComponent<BallScript>().isHit)
            {
                gameObject.transform.LookAt(_gameManager.Bowler.transform);
                return;
            }
        }
        else
        {
            // This branch also runs when the ball is missing, and then just re-fetches the
            // Animator.
            Anim = gameObject.GetComponent<Animator>();
        }
        if (ballMovement)
            BallFreeze();
        // During the throw wind-up the fielder turns toward the keeper or bowler at the same speed
        // as in FielderMovement, ignoring height.
        if (isRotate)
        {
            if (throwToKeeper)
            {
                RotateTowards(new Vector3(_keeper.transform.position.x, gameObject.transform.position.y, _keeper.transform.position.z), 90);
            }
            else
            {
                RotateTowards(new Vector3(_bowler.transform.position.x, gameObject.transform.position.y, _bowler.transform.position.z), 90);
            }
        }
        // Before collecting, the fielder faces the hit ball except during the RunEnd or
        // ReadyToField states, so those animations are not turned.
        if (!near && !isCollect)
        {
            if (ball && ball.GetComponent<BallScript>().isHit)
            {
                if (!gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("RunEnd"))
                {
                    if (!gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("ReadyToField"))
                    {
                        gameObject.transform.LookAt(new Vector3(ball.transform.position.x, gameObject.transform.position.y, ball.transform.position.z));
                    }
                }
            }
        }

        if (!(bool)_fieldingManager)
            return;

        // Not fielding: body IK off and the fielder is brought to an immediate stop.
        if (!_fieldingManager._isFielding)
        {
            _ik.solver.IKPositionWeight = 0;
            if (getDistance2D(transform.position, new Vector3(0, 0, 0)) > 15)
            {
                _lookAtIk.solver.headWeight = 0.4f;
            }
            else
            {
                _lookAtIk.solver.headWeight = 0.15f;
            }
            Anim.SetBool("end_imm", true);
            Anim.SetBool("end", true);
            Anim.SetBool("run", false);
            return;
        }
        // Overshoot check. If last step's movement is shorter than the remaining distance and more
        // than 0.25 remains, the fielder keeps running. For example, having moved 0.12 with 0.1
        // left, it stops: a bounced ball sets isReachingShort, otherwise the fielder snaps onto
        // the target and halts.
        if (near&&getDistance2D(new Vector3(0f, 0f, 0f), destinationPath) < 50f)
        {

            next_move_dist = getDistance2D(fieldeOldPos, fielderNewpos);
            dist_mine = getDistance2D(destinationPath, fielderNewpos);

            if (next_move_dist < dist_mine && getDistance2D(fielderNewpos, destinationPath) > 0.25f) {
                Anim.SetBool("end", false);
                Anim.SetBool("run", true);
                Anim.SetBool("end_imm", false);
            }
            else {
                if (ball.GetComponent<BallScript>().isHitGround)
                {
                    isReachingShort = true;
                }
                else
                {
                    gameObject.transform.position = destinationPath;
                    gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0, gameObject.transform.position.z));
                    Anim.SetBool("end_imm", true);
                    Anim.SetBool("end", true);
                    Anim.SetBool("run", false);
                }
            }
        }

        if ((bool)ball)
        {
            // Skips the rest of the step when the striker's angle exceeds 30 and the shared
            // meeting point is more than 50 from the origin.
            if (_gameManager.striker.GetComponent<BattingAnimations>().getAngle() > 30f && getDistance2D(_fieldingManager.meetingPoint, new Vector3(0f, 0f, 0f)) > 50)
                return;
            if (ball.GetComponent<BallScript>().ishitBountry)
            {
                Anim.SetBool("end", true);
                Anim.SetBool("run", false);
                _fieldingManager._isFielding = false;
                return;
            }
        }

        ikWeight = Anim.GetFloat("catchIKWeight");
        distance = Vector2.Distance(new Vector2(transform.position.x, transform.position.z),
            new Vector2(ball.transform.position.x, ball.transform.position.z));
        // Body IK follows the Animator's catch curve only within 0.4 of the ball, so the hands
        // reach for it only at the end.
        if (getDistance2D(ballNewPos, gameObject.transform.position) < 0.4f)
        {
            _ik.solver.IKPositionWeight = ikWeight;
        }
        else
        {
            _ik.solver.IKPositionWeight = 0;
        }
        if (!isCollect)
        {
            // Nothing is sampled or moved while the Animator is in the "Idle" state.
            if (!Anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            {
                BallPos();
                if (near)
                {
                    // cb marks the single step where fine-tuning starts; _caught is cleared at the
                    // end of that step, after the movement and collection calls.
                    bool cb = false;
                        if (!isFineTune && !_fieldingManager._caught)
                        {
                            if ((getDistance2D(ball.transform.position, gameObject.transform.position) < 4))
                            {
                                isFineTune = true;
                                cb = true;
                            }
                        }
                    FrontBack();
                    // Angle from (4,0) to the fielder, the same origin FrontBack uses, compared
                    // with the ball's angle.
                    playerAngle = getAngle(4f, transform.position.x, 0f, transform.position.z);
                   
                    if (!_fieldingManager._caught )
                    {
                        FielderMovement();
                        BallCollections();
                    }
                    // Once caught, a ball within 0.15 is stopped so it stays by the hands.
                    if (_fieldingManager._caught && distance <= 0.15f)
                    {
                        ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
                    }
                    if (cb)
                    {
                        _fieldingManager._caught = false;
                    }
                }
                else
                    if (!near)
                {
                    Anim.SetBool("end", true);
                    Anim.SetBool("run", false);
                }
            }
        }
        // Stored as this step's end position; the next step copies it into fieldeOldPos.
        fielderNewpos = gameObject.transform.position;
    }

    void RotateTowards(Vector3 target, float rotationSpeed)
    {
        Vector3 relativePos = target - transform.position;

        //What this does is, it takes the target direction, then creates a new veiwing direction based on the target direction, then sets the object to point towards that.        
        Quaternion rotation = Quaternion.LookRotation(relativePos, Vector3.up);

        // Slerp clamps its factor to 0–1, so any rotationSpeed times the step at or above 1 turns
        // fully in one call.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationSpeed);
    }
}
