/*
 * Places and drives the nine fielders for each delivery. Start and selectFieldSetup choose a named
 * field setup, and setFieldPos turns each name into a randomised position. ResetAll then moves
 * each fielder to its position, mirrored for a left-handed batter. Once FielderActivationTime sets
 * _isFielding, Update runs FielderActivation every frame. FielderActivation picks up to four
 * fielders (nearest to the ball, second nearest, nearest to meetingPoint, and a deep fielder) and
 * sets their FieldingAnimations.near flags, which the other fielders have cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FieldingManager : MonoBehaviour
{
	public GameManager _gameManager;

	public GameObject[] fielders;
	public GameObject firstChaseObj;
	public GameObject wicketKeeper;
	public GameObject ball;

	public bool _isFielding = false;
	public bool _caught;

    public Vector3 _meetingPoint = Vector3.zero;
    public Vector3 _ballShortStartPos = Vector3.zero;
	Rigidbody _ballRb;

    
    GameObject[] _rightFielders = new GameObject[9];
    GameObject[] _leftFielders = new GameObject[9];
    GameObject[] _upFielders = new GameObject[9];
    GameObject[] _downFielders = new GameObject[9];
    GameObject[] _firstSector = new GameObject[9];
    GameObject[] _secondSector = new GameObject[9];
    GameObject[] _thirdSector = new GameObject[9];
    GameObject[] _fourthSector = new GameObject[9];

    List<GameObject> _activeFielders = new List<GameObject>();


    public float ballAngle;
    public float ballVelocity;
    public Vector3 meetingPoint = new Vector3(0.0f, 0.0f, 0.0f);
    public Vector3 longMeetCalculate = new Vector3(0.0f, 0.0f, 0.0f);

    bool stoppingSecondFielder = false;

    internal bool isAcc=false;
    Vector3[] _field_pos;

    public bool isTutStopField;
    public bool isPowerplay=true;

    /// <summary>
    /// fieldPosX/fieldPosZ hold the minimum corner and fieldPosXMax/fieldPosZMax the maximum corner
    /// of each named position. All four arrays are parallel to fieldPos_name by index. For example,
    /// index 16 ("Backward Point") gives an x between 8.8 and 10.74.
    /// </summary>
    float[] fieldPosX = new float[]{ 42.7f,27.3f ,8.53f ,-10f ,-34.4f,-44.9f , -47.9f, -44.9f, -34.8f, -11.86f, 6.8f, 28.8f, 42.976f, 47.9f, 16.12f, 13.9f, 8.8f, 3.59f, -7.36f, -14.8f, -21.88f, -21.3f, -7.73f, 1.8f, 7.2f, 12.8f, 10.63f, 7.7f, 2.73f, -5.51f, 5.51f, 2.73f, 7.7f, 9.54f, 9.64f, 8.65f, 7.71f, 7.0f, 7.03f, 7.08f, 6.3f, 7.0f  };
    float[] fieldPosZ = new float[]{ 23.9f, 40.1f,48.1f ,48.1f,34.5f,17.6f , 0f, -17.6f, -34.8f, -47.3f, -47.3f, -39.2f, -24.1f, 0f, 4.8f, 11.5f, 15.8f, 19.43f, 19.55f, 16f, 7.5f, -8.177f, -19.37f, -18.9f, -17.29f, -11.5f, -4.9f, -6.37f, -3.29f, -3.83f, 3.83f, 3.29f, 6.37f, 2.4f ,3.8f ,5.2f ,6.5f ,7.7f ,1.85f, 3.15f, 4.57f, -1.83f };

    float[] fieldPosXMax = new float[]{ 42.7f, 27.3f, 8.53f, -10f, -34.4f, -44.9f, -47.9f, -44.9f, -34.8f, -11.86f, 6.8f, 28.8f, 42.976f, 47.9f, 16.12f, 13.9f, 10.74f, 1.73f, -4.67f, -16.68f, -21.88f, -21.3f, -10.83f, 1.8f, 7.2f, 12.8f, 10.63f, 7.7f, 2.73f, -5.51f, 5.51f, 2.73f, 7.7f, 9.54f, 9.64f, 8.65f, 7.71f, 7f, 7.03f, 7.08f, 6.3f, 7f };
    float[] fieldPosZMax = new float[]{ 23.9f, 40.1f, 48.1f, 48.1f, 34.5f, 17.6f, 0f, -17.6f, -34.8f, -47.3f, -47.3f, -39.2f, -24.1f, 0f, 4.8f, 11.5f, 14.06f, 18.94f, 19.55f, 13.25f, 7.5f, -8.177f, -18.75f, -18.9f, -17.29f, -11.5f, -4.9f, -6.37f, -3.29f, -3.83f, 3.83f, 3.29f, 6.37f, 2.4f, 3.8f, 5.2f, 6.5f, 7.7f, 1.85f, 3.15f, 4.57f, -1.83f };
    /// <summary>
    /// The active setup's position names, one per fielder. The two arrays after it hold the sampled
    /// x and z for those names, at the same index.
    /// </summary>
    public string[] temp_fieldname;
    public float[] temp_fieldposX;
    public float[] temp_fieldposZ;



    /// <summary>
    /// Matching against these names ignores case and surrounding spaces, so "Long On" in a setup
    /// finds "Long on" here.
    /// </summary>
    string[] fieldPos_name = new string[]
    {"Third Man","Deep Backward Point","Deep Point","Deep Cover","Deep Extra Cover","Long off","Straight Hit","Long on","Cow Cover","Deep Mid wicket","Deep Square Leg","Long leg","Fine leg","Long stop","Fly Slip","Short Third Man",
"Backward Point", "Point","Cover","Extra Cover","Mid off","Mid on","Mid wicket","Square leg","Backward Square leg","Short fine leg","leg slip","leg gully","Short leg","Silly Mid on","Silly Mid off","Silly Point",
        "Gully","Slip 1","Slip  2","Slip 3","Slip 4","Slip 5","Slip1_Spin","Slip2_Spin","Slip3_Spin","legspin_slip" };

    /// <summary>
    /// Ten rows of nine names each, with one name per fielder. selectFieldSetup draws from rows 0–3
    /// for fast bowling and rows 5–8 otherwise.
    /// </summary>
    string[][] powerplaySetup = {new string[]{"Slip 1", "Gully", "Cover","Extra Cover","Mid off","Mid on","Mid wicket","Fine leg","Third Man" },
        new string[]{"Slip 1", "Point", "Extra Cover", "Mid off", "Mid on", "Mid wicket", "Third Man","Short Fine leg","Deep Square leg" },
        new string[]{ "Slip 1", "Gully", "Extra Cover","Mid off","Mid on","Mid wicket", "Short Fine leg","Deep Cover", "Deep Square leg" },
        new string[]{ "Slip 1","Point", "Gully", "Mid off", "Extra Cover","Mid wicket","Short Fine leg","Long On", "Deep Square leg" },
        new string[]{ "Slip 1",  "Point", "Gully", "Cover","Extra Cover", "Mid on",  "Mid wicket", "Long Off", "Long leg" },
        new string[]{ "Slip 1", "Point", "Extra Cover", "Mid off", "Mid on", "Mid wicket", "Short Fine leg", "Long leg", "Deep Backward Point" },
        new string[]{ "Slip 1", "Point", "Extra Cover", "Mid off", "Mid on", "Mid wicket", "Fine leg", "Square leg", "Deep Point" },
        new string[]{ "Slip 1", "Point", "Cover","Extra Cover","Mid off", "Mid on", "Mid wicket", "Fine leg", "Deep Square leg" },
        new string[]{ "Slip 1", "Deep Backward Point", "Deep Cover", "Extra Cover", "Mid off", "Mid on", "Mid wicket", "Short Fine leg", "Square leg" },
        new string[]{ "Slip 1",  "Point", "Extra Cover",  "Mid off", "Mid on",  "Mid wicket", "Square leg", "Fine leg", "Deep Backward Point" } };

    /// <summary>
    /// Ten rows of nine names, used outside the powerplay. selectFieldSetup draws a row index from
    /// 0 to 8.
    /// </summary>
    string[][] nonpowerplaySetup = { new string[]{ "Third Man", "Gully", "Deep Cover","Extra Cover","Long off","Long on","Mid wicket", "Deep Square leg","Short Fine leg"} ,
        new string[]{ "Short Third Man", "Gully", "Deep Cover", "Extra Cover", "Long off", "Long on", "Mid wicket", "Deep Square leg", "Fine leg" } ,
        new string[]{ "Short Third Man", "Point", "Deep Cover", "Extra Cover", "Long off", "Mid on", "Deep Mid wicket", "Deep Square leg","Fine leg" } ,
        new string[]{ "Short Third Man","Backward Point", "Deep Cover", "Extra Cover", "Long off", "Long on", "Deep Mid wicket", "Deep Square leg", "Short Fine leg" } ,
        new string[]{ "Third Man","Gully", "Deep Cover", "Extra Cover", "Mid off", "Long on","Mid wicket", "Deep Square leg", "Fine leg" } ,
        new string[]{ "Third Man", "Deep Point","Deep Backward Point", "Extra Cover", "Mid off", "Mid on", "Mid wicket", "Deep Square leg", "Fine leg" } ,
        new string[]{ "Third Man", "Deep Backward Point", "Cover", "Extra Cover", "Mid off", "Long on",  "Mid wicket", "Deep Square leg", "Fine leg" } ,
        new string[]{ "Short Third Man","Deep Backward Point",  "Point", "Extra Cover",  "Long off",  "Mid on",  "Deep Mid wicket","Deep Square leg", "Fine leg" },
        new string[]{ "Short Third Man", "Deep Backward Point", "Point", "Extra Cover","Mid off", "Long on",  "Deep Mid wicket", "Long leg", "Fine leg" } ,
        new string[]{ "Short Third Man", "Deep Backward Point",  "Cover", "Deep Extra Cover", "Mid off",  "Long on",  "Mid wicket", "Deep Square leg", "Fine leg" }  };

    Vector3 distDiff = Vector3.zero;

    /// <summary>
    /// Defaults to the first powerplay row. It keeps each fielder's starting height, because only x
    /// and z are replaced later. It then samples positions and places the fielders.
    /// </summary>
    void Start()
    {
        temp_fieldname = powerplaySetup[0];
        _field_pos = new Vector3[fielders.Length];
        for (int a = 0; a < _field_pos.Length; a++)
        {
            _field_pos[a] = fielders[a].transform.position;
        }
        setFieldPos();
        ResetAll();
    }

    /// <summary>
    /// Each name is found by a linear search through fieldPos_name, and x and z are drawn
    /// independently inside that name's range. A name with no match leaves its slot at 0. Fielder a
    /// takes the a-th name, so there must be no more fielders than names in the setup.
    /// </summary>
    void setFieldPos()
    {
        temp_fieldposX = new float[temp_fieldname.Length];
        temp_fieldposZ = new float[temp_fieldname.Length];
        for (int a = 0; a < temp_fieldname.Length; a++)
        {

            for (int b = 0; b < fieldPos_name.Length; b++)
            {

                // Trimming and lower-casing both sides lets names that differ only in case or
                // padding still match.
                if (temp_fieldname[a].TrimStart().TrimEnd().ToLower().Equals(fieldPos_name[b].TrimStart().TrimEnd().ToLower()))
                {
                    temp_fieldposX[a] = Random.Range(fieldPosX[b], fieldPosXMax[b]);
                    temp_fieldposZ[a] = Random.Range(fieldPosZ[b], fieldPosZMax[b]);
                    break;
                }
            }

        }

        for (int a = 0; a < _field_pos.Length; a++)
        {
            _field_pos[a] = new Vector3(temp_fieldposX[a], _field_pos[a].y, temp_fieldposZ[a]);
        }
    }

    /// <summary>
    /// Sets the "isapple" animator trigger on every fielder.
    /// </summary>
    public void appleAllFielder()
    {
        for (int a = 0; a < fielders.Length; a++)
        {
            fielders[a].GetComponent<Animator>().SetTrigger("isapple");
        }
    }

    /// <summary>
    /// Clears all per-delivery fielding state and tells each fielder's FieldingAnimations to reset.
    /// It then moves each fielder to the sampled positions. Call this after selectFieldSetup so
    /// that a new setup actually appears on the field.
    /// </summary>
    public void ResetAll()
    {
        isAcc = false;
        for (int a = 0; a < fielders.Length; a++)
        {
            fielders[a].GetComponent<FieldingAnimations>().resetField();
        }
        stoppingSecondFielder = false;
        _caught = false;
        _activeFielders.Clear();
        _isFielding = false;
        isTutStopField = false;
        if (_field_pos == null)
        {
            _field_pos = new Vector3[fielders.Length];
            for (int a = 0; a < _field_pos.Length; a++)
            {
                _field_pos[a] = fielders[a].transform.position;
            }
        }
        for (int a = 0; a < _field_pos.Length; a++)
        {
            _field_pos[a] = new Vector3(temp_fieldposX[a], _field_pos[a].y, temp_fieldposZ[a]);
        }

        for (int a = 0; a < _field_pos.Length; a++)
        {
            if (fielders[a] != null)
            {
                // For a left-handed batter the whole field is mirrored across the x axis by
                // negating z. For example, (16.12, y, 4.8) becomes (16.12, y, -4.8).
                if (_gameManager.isRightHandBat)
                {
                    fielders[a].transform.position = _field_pos[a];
                }
                else
                {
                    fielders[a].transform.position = new Vector3(_field_pos[a].x, _field_pos[a].y, _field_pos[a].z * -1f);
                }
                // Each GameObject is renamed to its position name, so fielders can be found by
                // position name.
                fielders[a].name = temp_fieldname[a];
                // Each fielder is turned to face the bowler after being placed.
                fielders[a].transform.LookAt(_gameManager.Bowler.transform);
                
            }
        }


    }


    // Update is called once per frame
    void Update()
    {

        
        if (ball)
        {
            // The angle is measured around the point (4, 0) in the ground plane, with x along 0°
            // and z along 90°, and rounded to whole degrees. For example, a ball at (4, y, 10)
            // gives atan2(10, 0) = 90.
            ballAngle = Mathf.Round(getAngle(4.0f, ball.transform.position.x, 0.0f, ball.transform.position.z));

            // The Rigidbody is looked up once and cached for later frames.
            if (!_ballRb)
            {
                _ballRb = ball.GetComponent<Rigidbody>();
            }
            ballVelocity = _ballRb.velocity.magnitude;

            // Ball angle and speed are still updated while fielding is held or not yet started.
            // Only the fielder selection is skipped.
            if (isTutStopField)
            {
                return;
            }
            if (!_isFielding)
            {
                return;
            }

            FielderActivation();

        }
    }




    /// <summary>
    /// Calls ReadyToField on every fielder.
    /// </summary>
    public void StartWalkin()
    {
        for (int a = 0; a < fielders.Length; a++)
        {
            fielders[a].GetComponent<FieldingAnimations>().ReadyToField();
        }
    }
    /// <summary>
    /// Returns the angle in degrees of the vector from (x1, z1) to (x2, z2), in the range -180 to
    /// 180.
    /// </summary>
    float getAngle(float x1, float x2, float z1, float z2)
    {
        float xDiff = x2 - x1;
        float zDiff = z2 - z1;
        float angle = Mathf.Atan2(zDiff, xDiff) * Mathf.Rad2Deg;
        return angle;
    }

    /// <summary>
    /// Distance in the ground plane only, with height ignored.
    /// </summary>
    float getDistance2D(Vector3 obj1,Vector3 obj2) {
        return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
    }
    /// <summary>
    /// These hold the role picks from the latest FielderActivation run. They are fields rather than
    /// locals, so they keep the previous frame's values until reassigned.
    /// </summary>
    GameObject firstNearestToMeetingPoint;
    GameObject longPlayer;
    float longDist;
    float pointDist;

    GameObject fielder=null;
    GameObject firstNearest;
    GameObject secondNearest;
    /// <summary>
    /// Recomputes the chasing fielders from scratch on every call. It first projects the meeting
    /// and deep targets, then scans every fielder once to find the role candidates. Conflicts
    /// between roles are resolved next, and finally only the chosen fielders get near = true. The
    /// result in firstNearest is published as firstChaseObj.
    /// </summary>
    void FielderActivation()
    {
       
        firstNearestToMeetingPoint = null;
        longPlayer = null;
        longDist = getDistance2D(meetingPoint,Vector3.zero);

        // Target projection applies only while the ball is moving faster than 0.2 units per
        // second. A near-stationary ball uses meetingPoint as the deep target as well.
        if (ballVelocity > 0.2f)
        {
            pointDist = getDistance2D(meetingPoint, _ballShortStartPos);
            // distDiff is the unit direction in the ground plane from _ballShortStartPos toward
            // meetingPoint.
            distDiff = new Vector3((meetingPoint.x - _ballShortStartPos.x) / pointDist, 0.0f, (meetingPoint.z - _ballShortStartPos.z) / pointDist);


            // A far meeting point is pulled back along distDiff, measured from the origin, to 101
            // − pointDist units. For example, pointDist 60 gives 41.
            if (pointDist > 48)
            {
                meetingPoint = new Vector3(distDiff.x * (50.0f - (pointDist - 51)), 0.0f, distDiff.z * (50.0f - (pointDist - 51)));
            }

            // Because distDiff has length 1, longDist comes out at 50. The first branch then gives
            // 49 − (50 − 51) = 50 units along distDiff.
            longMeetCalculate = new Vector3(distDiff.x * 50, 0.0f, distDiff.z * 50);
            longDist = getDistance2D(longMeetCalculate, Vector3.zero);

            if (longDist > 49)
            {
                longMeetCalculate = new Vector3(distDiff.x * (49.0f - (longDist - 51)), 0.0f, distDiff.z * (49.0f - (longDist - 51)));
            }
            else if (longDist < 47)
            {
                longMeetCalculate = new Vector3(distDiff.x * (49.0f + (48 - longDist)), 0.0f, distDiff.z * (49.0f + (48 - longDist)));
            }
        }
        else
        {
            longMeetCalculate = meetingPoint;
        }



        // The list is rebuilt with all fielders, and every near flag is cleared before any roles
        // are given out.
        _activeFielders.Clear();

        for (int a = 0; a < fielders.Length; a++)
        {
            fielder = null;
            fielder = fielders[a];
            fielders[a].GetComponent<FieldingAnimations>().near = false;
            _activeFielders.Add(fielder);
        }


        if (_activeFielders.Count > 0)
        {

            firstNearest = null;
            secondNearest = null;

            foreach (var obj in _activeFielders)
            {
                // This is a running minimum: the fielder closest to meetingPoint so far, with ties
                // kept by the earlier fielder.
                if (!firstNearestToMeetingPoint)
                {
                    firstNearestToMeetingPoint = obj;
                }
                else
                {
                    if (Vector2.Distance(new Vector2(firstNearestToMeetingPoint.transform.position.x, firstNearestToMeetingPoint.transform.position.z), new Vector2(meetingPoint.x, meetingPoint.z)) >
                        Vector2.Distance(new Vector2(obj.transform.position.x, obj.transform.position.z), new Vector2(meetingPoint.x, meetingPoint.z)))
                    {
                        firstNearestToMeetingPoint = obj;
                    }
                }


                // The two nearest fielders to the ball are tracked only while the ball is at or
                // below 0.25 in height. A ball in the air adds no one to these two roles.
                if (ball.transform.position.y <= 0.25f)
                {


                    // The else-branch swaps when obj beats firstNearest. An obj closer than
                    // secondNearest but not firstNearest replaces secondNearest.
                    if (firstNearest == null)
                    {
                        firstNearest = obj;
                    }
                    else if (secondNearest == null)
                    {

                        secondNearest = obj;

                        if (Vector2.Distance(new Vector2(firstNearest.transform.position.x, firstNearest.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)) >
                        Vector2.Distance(new Vector2(obj.transform.position.x, obj.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)))
                        {
                            secondNearest = firstNearest;
                            firstNearest = obj;
                        }
                    }
                    else
                    {

                        if (Vector2.Distance(new Vector2(firstNearest.transform.position.x, firstNearest.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)) >
                        Vector2.Distance(new Vector2(obj.transform.position.x, obj.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)))
                        {
                            secondNearest = firstNearest;
                            firstNearest = obj;
                        }
                        else if (Vector2.Distance(new Vector2(secondNearest.transform.position.x, secondNearest.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)) >
                        Vector2.Distance(new Vector2(obj.transform.position.x, obj.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)))
                        {
                            secondNearest = obj;
                        }
                    }
                }


                // The deep candidate must be farther from (4, 0) than the ball is. The first
                // fielder that passes this test is taken, and later ones replace it only if they
                // are also closer to longMeetCalculate.
                if (!longPlayer)
                {
                    if (Vector2.Distance(new Vector2(obj.transform.position.x, obj.transform.position.z), new Vector2(4, 0.0f)) >
                        Vector2.Distance(new Vector2(ball.transform.position.x, ball.transform.position.z), new Vector2(4, 0.0f)))
                    {
                        longPlayer = obj;
                    }
                }
                else
                {



                    if (Vector2.Distance(new Vector2(longPlayer.transform.position.x, longPlayer.transform.position.z), new Vector2(longMeetCalculate.x, longMeetCalculate.z)) >
                        Vector2.Distance(new Vector2(obj.transform.position.x, obj.transform.position.z), new Vector2(longMeetCalculate.x, longMeetCalculate.z)))
                    {
                        if (Vector2.Distance(new Vector2(obj.transform.position.x, obj.transform.position.z), new Vector2(4, 0.0f)) >
                        Vector2.Distance(new Vector2(ball.transform.position.x, ball.transform.position.z), new Vector2(4, 0.0f)))
                        {
                            longPlayer = obj;
                        }
                    }

                }
            }

            // A fielder already chasing as nearest to the ball gives up the meeting-point role.
            if (firstNearest == firstNearestToMeetingPoint)
            {
                firstNearestToMeetingPoint = null;
            }

            // If the deep fielder is the meeting-point fielder, the deep role is dropped and that
            // fielder keeps only the meeting-point role.
            if (longPlayer == firstNearestToMeetingPoint)
            {
                longPlayer = null;
            }



            // When all three other roles are filled, the second-nearest fielder is dropped. This
            // holds the chase to at most three fielders.
            if (longPlayer && firstNearestToMeetingPoint && firstNearest)
            {
                secondNearest = null;
            }

            // The second-nearest fielder is also dropped when it is nearer (4, 0) than the ball,
            // so it cannot back up from in front of the ball.
            if (secondNearest != null)
            {
                if (Vector2.Distance(new Vector2(secondNearest.transform.position.x, secondNearest.transform.position.z), new Vector2(4, 0.0f)) <
                        Vector2.Distance(new Vector2(ball.transform.position.x, ball.transform.position.z), new Vector2(4, 0.0f)))
                {
                    secondNearest = null;
                }
            }

            if (ball != null && firstNearest != null)
            {
                // Once the nearest fielder is within 2.5 units of the ball, that fielder is the
                // only one left chasing.
                if (Vector2.Distance(new Vector2(firstNearest.transform.position.x, firstNearest.transform.position.z), new Vector2(ball.transform.position.x, ball.transform.position.z)) < 2.5f)
                {
                    secondNearest = null;
                    firstNearestToMeetingPoint = null;
                    longPlayer = null;
                }
            }



            // While the ball is inside the box x ∈ (-5.91, 2.91), z ∈ (-2.5, 2.5), every role is
            // cleared and no fielder chases.
            if (ball.transform.position.x < 2.91f)
            {
                if (ball.transform.position.x > -5.91f)
                {
                    if (ball.transform.position.z < 2.5f)
                    {
                        if (ball.transform.position.z > -2.5f)
                        {
                            firstNearest = null;
                            secondNearest = null;
                            firstNearestToMeetingPoint = null;
                            longPlayer = null;
                        }
                    }
                }
            }




            foreach (var obj in _activeFielders)
            {


                if (obj == firstNearest || obj == secondNearest || obj == firstNearestToMeetingPoint || obj == longPlayer)
                {
                    obj.GetComponent<FieldingAnimations>().near = true;

                    // isLongFielder is set only when the deep fielder holds no other role. It is
                    // set here but never cleared in this method.
                    if (obj == longPlayer)
                    {
                        if (obj != firstNearestToMeetingPoint)
                        {
                            if (obj != firstNearest)
                            {
                                obj.GetComponent<FieldingAnimations>().isLongFielder = true;
                            }
                        }
                    }

                }
                else
                {
                    obj.GetComponent<FieldingAnimations>().near = false;
                }
            }
            if (secondNearest != null && firstNearest.name.Equals(secondNearest.name))
            {
                secondNearest = null;
            }

            // This is null whenever no ground-level nearest fielder was chosen, including the
            // ball-in-box case above.
            firstChaseObj = firstNearest;



        }
    }

    /// <summary>
    /// Clears near on the fielders in the last activation list. After ResetAll that list is empty,
    /// so the call changes nothing.
    /// </summary>
    public void deactivateAllField()
    {

        foreach (var obj in _activeFielders)
        {
            obj.GetComponent<FieldingAnimations>().near = false;

        }
    }

    /// <summary>
    /// Linear search for the first non-null entry whose name matches exactly, including case.
    /// Returns null if none matches.
    /// </summary>
    GameObject FindGameObjectByName(GameObject[] haystack, string needle)
    {
        for (int i = 0; i < haystack.Length; i++)
        {
            if (haystack[i] != null && haystack[i].name.Equals(needle))
            {
                return haystack[i];
            }
        }

        return null;
    }


    /// <summary>
    /// This is a coroutine that starts fielding after a delay. It ends at once if fielding is
    /// already on. The delay is 0.85 s when isAcc is set and 0.75 s otherwise. Fielding is turned
    /// on only if the wicketkeeper has neither started nor finished collecting the ball.
    /// </summary>
    public IEnumerator FielderActivationTime()
    {
        if (_isFielding)
        {
            yield break;
        }

        if (isAcc)
        {
            yield return new WaitForSeconds(0.85f);
        }
        else
        {
            yield return new WaitForSeconds(0.75f);
        }
        if (!wicketKeeper.GetComponent<WicketKeeper>().isEndCollectCalled)
        {
            if (!wicketKeeper.GetComponent<WicketKeeper>().isstartCollect)
            {
                // A ball at height 2 or more waits an extra 0.15 s. The keeper check has already
                // passed before this wait.
                if (ball.transform.position.y < 2)
                {
                    _isFielding = true;
                }
                else
                {
                    yield return new WaitForSeconds(0.15f);
                    _isFielding = true;
                }

            }
        }
    }

    /// <summary>
    /// Sets isPowerplay for limited-overs matches and leaves it unchanged in a test match. Call it
    /// before selectFieldSetup, which reads the flag.
    /// </summary>
    public void chkFieldSetup_powerplay() {
        if (_gameManager.MatchDetail_val.isTestMatch)
        { return; }
        isPowerplay = false;
        int maxover = _gameManager.MatchDetail_val.getMaxOvers();
        // Overs are completed balls divided by 6 with integer division, so 17 balls is over 2. The
        // count comes from the innings now batting.
        int currentOver = _gameManager.ScoreCard.opptotalBall/6;
        if (_gameManager.ScoreCard.currentInn == _gameManager.ScoreCard.myInn)
        {
            currentOver = _gameManager.ScoreCard.mytotalBall/6;
        }
        // The powerplay lasts 1, 3, 5, 6 or 16 overs for 5, 10, 15, 20 or 50-over matches. For
        // example, with 20 overs, 35 balls gives over 5 (powerplay on) and 36 gives over 6
        // (powerplay off).
        if (maxover == 5)
        {
            if(currentOver<1)
                isPowerplay = true;
        }
        else if (maxover == 10)
        {
            if (currentOver < 3)
                isPowerplay = true;
        }
        else if (maxover == 15)
        {
            if (currentOver < 5)
                isPowerplay = true;
        }
        else if (maxover == 20)
        {
            if (currentOver < 6)
                isPowerplay = true;
        }
        else if (maxover == 50)
        {
            if (currentOver < 16)
                isPowerplay = true;
        }

        // Over 0 is always a powerplay, which is also the only rule applied for any other match
        // length.
        if (currentOver == 0) {
            isPowerplay = true;
        }
    }

    /// <summary>
    /// Picks a random row for the current phase and bowling type, then samples its positions. The
    /// fielders do not move until ResetAll runs.
    /// </summary>
    public void selectFieldSetup()
    {
        if (isPowerplay)
        {
            if (_gameManager.isFastBowl)
            {
                // The integer Random.Range excludes its upper bound, so this picks rows 0–3.
                temp_fieldname = powerplaySetup[UnityEngine.Random.Range(0, 4)];
            }
            else {
                // With 10 rows this range is 5 to 8.
                temp_fieldname = powerplaySetup[Random.Range(5, powerplaySetup.Length - 1)];
            }
                setFieldPos();
        }
        else
        {
            temp_fieldname = nonpowerplaySetup[Random.Range(0, powerplaySetup.Length - 1)];
            setFieldPos();
        }

    }
}
