/*
 * Picks which fielders chase a hit ball and puts them back between deliveries. Start stores each
 * fielder's start position. ReSetAllFielders clears the chase flags, and half a second later reset
 * moves the fielders back, mirrored in z when isrightbat is false. While the ball is in play after
 * a bat hit and isFielding is true, FixedUpdate samples the ball's angle and speed each physics
 * step and calls FielderActivation. That method picks up to four chasers and marks them through
 * FielderModel.isIamNearFielder. FielderActivationTime is the coroutine that turns isFielding on,
 * unless the keeper has already collected by then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FieldManager : MonoBehaviour {

    public GameObject[] fielders;
    public GameObject[] New11;
    /// <summary>
    /// One entry per fielders element, in the same order. reset restores fielders from these as
    /// stored when isrightbat is true, and with z negated otherwise.
    /// </summary>
    Vector3[] _field_pos; //holidng start pos of fielders
    /// <summary>
    /// Set at the end of each FielderActivation pass to the fielder nearest the ball. It is null
    /// when the ball was above 0.25 in height during that pass.
    /// </summary>
    public GameObject firstChaseObj; //ref of first chase field obj
    /// <summary>
    /// Gates the per-step chase selection in FixedUpdate. FielderActivationTime turns it on;
    /// ReSetAllFielders and the keeper script clear it.
    /// </summary>
    public bool isFielding;
    public bool IsBallCollected;
    public bool isFielderBallColl;
    public bool isBallThrowFromFielder;
    public gameplayController manager;
    public GameObject ball;
    /// <summary>
    /// Shared loop index used by several methods, including the reset coroutine.
    /// </summary>
    private int i;
    public float ballAngle;
    public float ballVelocity;
    /// <summary>
    /// Target the ZeroField chaser is measured against. FielderActivation may replace it with a
    /// point along the ball's direction when it lies more than 48 units from _ballShortStartPos.
    /// </summary>
    public Vector3 meetingPoint = new Vector3(0, 0, 0);
    /// <summary>
    /// Target the deep chaser (LongField) is measured against; it equals meetingPoint when the ball
    /// is nearly still.
    /// </summary>
    public Vector3 longMeetCalculate = new Vector3(0, 0, 0);
    public GameObject dubfielder;
    bool isInit;




    Transform closestFielder;
    Transform closestFielder1;
    Transform closestFielder2;
    Transform bestTarget;
    float closestDistanceSqr;


    Vector3 currentPosition;
    Vector3 directionToTarget;
    float dSqrToTarget;
    bool isNearFielderSet;
    public Vector3 _ballShortStartPos = Vector3.zero;   //holds the init pos of ball of shorter ball
    public List<Transform> fielderList = new List<Transform>();   //holds the all fielders
    private List<GameObject> _activeFielders = new List<GameObject>(); //holds the fielders considered for chasing the ball

    /// <summary>
    /// Positions and transforms are stored in fielders order, so index i matches between fielders
    /// and _field_pos in reset.
    /// </summary>
    void Start()
    {
        if (!ball)
        {
            ball = GameObject.Find("Ball");
        }
        _field_pos = new Vector3[fielders.Length];
        for (i = 0; i < fielders.Length; i++)
        {
            _field_pos[i] = fielders[i].transform.position;
        }
        for (i = 0; i < fielders.Length; i++)
        {
            fielderList.Add(fielders[i].transform);
        }
    }

    //delay the fielding, a little longer when the ball is in the air.
    public IEnumerator FielderActivationTime()
    {
        if (!isFielding)
        {
            yield return new WaitForSeconds(0.5f);
            // Checked once after the first half second, so the extra 0.15 s wait for a high ball
            // does not check it again.
            if (!manager.wicketkeeper.isEndCollectCalled)
            {
                if (ball.transform.position.y < 2)
                {
                    isFielding = true;
                }
                else
                {
                    yield return new WaitForSeconds(0.15f);
                    isFielding = true;
                }
            }
        }
    }
    void FixedUpdate()
    {
        if (!manager.isBallReachBoundary && manager.isBatHitBall && manager.fieldingManager.isFielding && !manager.fieldingManager.IsBallCollected)
        {
            // getAngle takes (x1, x2, z1, z2), so this is the ball's bearing from the point (4, 0)
            // in the xz plane, in degrees between -180 and 180. A ball at x 4, z 5 gives 90; one
            // at x 0, z 0 gives 180.
            ballAngle = Mathf.Round(getAngle(4, ball.transform.position.x, 0, ball.transform.position.z));
            ballVelocity = ball.GetComponent<Rigidbody>().velocity.magnitude;
            FielderActivation();
        }
    }
    float xdiff;
    float zdiff;
    float Angle;
    /// <summary>
    /// Returns atan2(z2 - z1, x2 - x1) in degrees; the parameters come as both x values first, then
    /// both z values.
    /// </summary>
    float getAngle(float x1, float x2, float z1, float z2)
    {
        xdiff = 0; zdiff = 0; Angle = 0;
        xdiff = x2 - x1;
        zdiff = z2 - z1;

        Angle = Mathf.Atan2(zdiff, xdiff) * Mathf.Rad2Deg;
        return Angle;
    }
    IEnumerator reset()
    {
        // Runs 0.5 s after ReSetAllFielders has already cleared the flags and called resetField on
        // each fielder.
        yield return new WaitForSeconds(0.5f);
        for (i = 0; i < fielders.Length; i++)
        {
            if (fielders[i] != null)
            {

                if (manager.isrightbat)
                {
                    fielders[i].transform.position = _field_pos[i];
                }
                else
                {
                    // Mirrors the field across the x axis by negating z.
                    fielders[i].transform.position = new Vector3(_field_pos[i].x, _field_pos[i].y, _field_pos[i].z * -1);
                }

                // Rebind returns the Animator to its default state, so no running or end pose
                // carries into the next delivery.
                fielders[i].transform.LookAt(new Vector3(4, 0, 0));
                fielders[i].GetComponent<Animator>().Rebind();
            }
        }
        if (_field_pos == null)
        {
            _field_pos = new Vector3[fielders.Length];
            for (i = 0; i < _field_pos.Length; i++)
            {
                _field_pos[i] = fielders[i].transform.position;
            }
        }
    }


    public void ReSetAllFielders()
    {
        _activeFielders.Clear();
        isFielderBallColl = false;
        isFielding = false;
        IsBallCollected = false;
        isBallThrowFromFielder = false;
        // Clearing this stops FixedUpdate from calling FielderActivation until it is true again.
        manager.isBatHitBall = false;
        for (i = 0; i < fielders.Length; i++)
        {
            fielders[i].GetComponent<FielderModel>().resetField();
        }
        // Positions are restored after the coroutine's 0.5 s delay, not in this frame.
        StartCoroutine(reset());
    }

    public void appleAllFielder()
    {
        for (i = 0; i < fielders.Length; i++)
        {
            fielders[i].GetComponent<Animator>().SetTrigger("isapple");
        }
    }

    public void deactivateAllField()
    {
        foreach (GameObject field in fielders)
        {
            // Clears chase status and switches each Animator from running to its end state.
            field.GetComponent<FielderModel>().isIamNearFielder = false;
            field.GetComponent<Animator>().SetBool("run", false);
            field.GetComponent<Animator>().SetBool("end", true);
        }
    }

    public void StartWalkin()
    {
        for (i = 0; i < fielders.Length; i++)
        {
            fielders[i].GetComponent<FielderModel>().ReadyToField();
        }
    }


    float getDistance2D(Vector3 obj1, Vector3 obj2)
    {
        // Distance in the ground plane only; height is ignored.
        return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
    }

    public void FielderActivation()
    {
        GameObject ZeroField = null;
        GameObject LongField = null;
        float obj1distance = 0;
        obj1distance = getDistance2D(meetingPoint, new Vector3(0, 0, 0));
        // Above speed 0.2, the chase targets are placed along the line from _ballShortStartPos
        // through meetingPoint. Slower balls use meetingPoint for both targets.
        if (ballVelocity > 0.2f)
        {
            float dist = getDistance2D(meetingPoint, _ballShortStartPos);
            // Unit direction in the xz plane from the ball's start point to the meeting point.
            Vector3 normal = new Vector3((meetingPoint.x - _ballShortStartPos.x) / dist, 0, (meetingPoint.z - _ballShortStartPos.z) / dist);
            if (dist > 48)
            {
                // The new radius is 101 - dist, measured from the origin. For example, dist 60
                // gives a point 41 along normal, and dist 50 gives 51.
                meetingPoint = new Vector3(normal.x * (50 - (dist - 51)), 0, normal.z * (50 - (dist - 51)));
            }
            // Because normal has length 1, this point lies 50 from the origin. obj1distance is
            // then 50, and the first branch gives 49 - (50 - 51) = 50 again.
            longMeetCalculate = new Vector3(normal.x * 50, 0, normal.z * 50);
            obj1distance = getDistance2D(longMeetCalculate, new Vector3(0, 0, 0));
            if (obj1distance > 49)
            {
                longMeetCalculate = new Vector3(normal.x * (49 - (obj1distance - 51)), 0, normal.z * (49 - (obj1distance - 51)));
            }
            else if (obj1distance < 47)
            {
                longMeetCalculate = new Vector3(normal.x * (49 + (48 - obj1distance)), 0, normal.z * (49 + (48 - obj1distance)));
            }
        }
        else
        {
            longMeetCalculate = meetingPoint;
        }
        // Every fielder is a candidate on each step, and chase flags are cleared first, so only
        // this pass's choices stay set.
        _activeFielders.Clear();
        for (int j = 0; j < fielders.Length; j++)
        {
            GameObject field = null;
            field = fielders[j];
            fielders[j].GetComponent<FielderModel>().isIamNearFielder = false;
            _activeFielders.Add(field);
        }
        if (_activeFielders.Count > 0)
        {
            GameObject obj3distobj2 = null; //2nd closest to the ball
            GameObject obj1 = null; //closest to the ball

            if (ball.transform.position.x < 2.91f && ball.transform.position.x > -5.91f && ball.transform.position.z < 2.5f && ball.transform.position.z > -2.5f)
            {
                obj3distobj2 = null;
                obj1 = null;
                ZeroField = null;
                LongField = null;
            }
            foreach (GameObject field in _activeFielders)
            {
                // ZeroField ends as the fielder closest to meetingPoint; on a tie the earlier
                // fielder stays.
                if (!ZeroField)
                {
                    ZeroField = field;
                }
                else
                {
                    if (Vector2.Distance(new Vector2(ZeroField.transform.position.x, ZeroField.transform.position.z), new Vector2(meetingPoint.x, meetingPoint.z)) > Vector2.Distance(new Vector2(field.transform.position.x, field.transform.position.z), new Vector2(meetingPoint.x, meetingPoint.z)))
                    {
                        ZeroField = field;
                    }
                }

                // Ball-nearest tracking only runs while the ball is at or below 0.25 in height.
                // Otherwise obj1 and obj3distobj2 stay null for this pass.
                if (ball.transform.position.y <= 0.25f)
                {
                    if (obj1 == null)
                    {
                        obj1 = field;
                    }
                    else if (obj3distobj2 == null)
                    {
                        // obj3distobj2 is first taken from the second fielder seen. After that it
                        // changes only when obj1 is displaced, and then it takes the former obj1.
                        obj3distobj2 = field;
                        if (Vector2.Distance(new Vector2(obj1.transform.position.x, obj1.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)) > Vector2.Distance(new Vector2(field.transform.position.x, field.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)))
                        {
                            obj3distobj2 = obj1;
                            obj1 = field;
                        }
                    }
                    else
                    {
                        if (Vector2.Distance(new Vector2(obj1.transform.position.x, obj1.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)) > Vector2.Distance(new Vector2(field.transform.position.x, field.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)))
                        {
                            obj3distobj2 = obj1;
                            obj1 = field;
                        }
                    }
                }


                // LongField is limited to fielders farther from (4, 0) than the ball is, and among
                // those it keeps the one nearest longMeetCalculate. With the ball 20 from (4, 0),
                // a fielder 15 away is never chosen.
                if (!LongField)
                {
                    if (Vector2.Distance(new Vector2(field.transform.position.x, field.transform.position.z), new Vector2(4, 0)) > Vector2.Distance(new Vector2(ball.transform.position.x, ball.transform.position.z), new Vector2(4, 0)))
                    {
                        LongField = field;
                    }
                }
                else
                {
                    if (Vector2.Distance(new Vector2(LongField.transform.position.x, LongField.transform.position.z), new Vector2(longMeetCalculate.x, longMeetCalculate.z)) > Vector2.Distance(new Vector2(field.transform.position.x, field.transform.position.z), new Vector2(longMeetCalculate.x, longMeetCalculate.z)))
                    {
                        if (Vector2.Distance(new Vector2(field.transform.position.x, field.transform.position.z), new Vector2(4, 0)) > Vector2.Distance(new Vector2(ball.transform.position.x, ball.transform.position.z), new Vector2(4, 0)))
                        {
                            LongField = field;
                        }
                    }
                }

            }
            // Removes shared roles: the ball-nearest role wins over ZeroField, and ZeroField wins
            // over LongField.
            if (obj1 == ZeroField)
            {
                ZeroField = null;
            }
            if (LongField == ZeroField)
            {
                LongField = null;
            }

            // When all three roles are filled, the second ball-nearest fielder is dropped.
            if (LongField && ZeroField && obj1)
            {
                obj3distobj2 = null;
            }
            // A second chaser that is nearer (4, 0) than the ball is dropped.
            if (obj3distobj2 != null)
            {
                if (Vector2.Distance(new Vector2(obj3distobj2.transform.position.x, obj3distobj2.transform.position.z), new Vector2(4, 0)) < Vector2.Distance(new Vector2(ball.transform.position.x, ball.transform.position.z), new Vector2(4, 0)))
                {
                    obj3distobj2 = null;
                }
            }
            if (ball != null && obj1 != null)
            {
                // If the nearest fielder is within 2.5 of the ball, it chases alone.
                if (Vector2.Distance(new Vector2(obj1.transform.position.x, obj1.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)) < 2.5f)
                {
                    obj3distobj2 = null;
                    ZeroField = null;
                    LongField = null;
                }
            }
            foreach (GameObject field in _activeFielders)
            {
                if (field == obj1 || field == obj3distobj2 || field == ZeroField || field == LongField)
                {
                    field.GetComponent<FielderModel>().isIamNearFielder = true;
                    // This method only ever sets isLongFielder to true; it never clears it.
                    if (field == LongField && field != ZeroField && field != obj1)
                    {
                        field.GetComponent<FielderModel>().isLongFielder = true;
                    }
                }
                else
                {
                    field.GetComponent<FielderModel>().isIamNearFielder = false;
                }
            }
            // obj1 is non-null whenever obj3distobj2 is, because obj3distobj2 is only assigned
            // once obj1 exists.
            if(obj3distobj2 != null && obj1.name.Equals(obj3distobj2.name))
            {
                obj3distobj2 = null;
            }
            // Null when no fielder was tracked against the ball in this pass.
            firstChaseObj = obj1;
        }
    }
    public void setFielderLookAt()
    {
        if (!IsBallCollected && !IsBallCollected && manager.isBatHitBall)
        {
            for (i = 0; i < fielders.Length; i++)
            {
                // Turns each fielder toward the ball's x and z, using this manager's own y as the
                // target height.
                fielders[i].transform.LookAt(new Vector3(ball.transform.position.x, gameObject.transform.position.y, ball.transform.position.z));
            }
        }
    }
}
