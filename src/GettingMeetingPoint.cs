/*
 * Predicts where a hit ball will come down and moves meetingTarget along that line. ForceApplied
 * records the launch point and which hit component (x or z) is larger. FixedUpdate then watches
 * for the apex, the first sample where the height falls. At the apex it doubles the horizontal
 * displacement from launch to get the landing estimate. From then on the target follows the ball
 * on the larger axis and stays fixed at the estimate on the other.
 */
using UnityEngine;

public class GettingMeetingPoint : MonoBehaviour
{
    bool isballUp;
    Vector3 oldPos;
   
    public FieldingManager _fieldermanager;

    public float xPos;
    public float zPos;

    float xPower;
    float zPower;

    bool xGreater;
    bool zGreater;

    public GameObject meetingTarget;

    public bool highestPosAcquired;
    Vector3 initialPos;
    Vector3 meetingPoint = Vector3.zero;
    private void FixedUpdate()
    {
        // oldPos only moves when height changes by more than 0.1, so the apex is detected against
        // the last sample that changed enough.
        if (isballUp&& (_fieldermanager.ball.transform.position.y - oldPos.y < 0)&& !highestPosAcquired)
        {
            // This doubles the launch-to-apex displacement, which assumes a symmetric arc. For
            // example, a launch at x = 0 with the apex at x = 10 gives xPos = 20.
            xPos = initialPos.x + (-2.0f) * (initialPos.x - oldPos.x);
            zPos= initialPos.z + (-2f) * (initialPos.z - oldPos.z);
            highestPosAcquired = true;
        }
        else
        {
            if (Mathf.Abs(_fieldermanager.ball.transform.position.y - oldPos.y) > 0.1f)
            {
                oldPos = new Vector3(_fieldermanager.ball.transform.position.x, _fieldermanager.ball.transform.position.y, _fieldermanager.ball.transform.position.z);
            }
        }

        // On the dominant axis the target tracks the ball live, while the other axis stays at the
        // apex-based estimate.
        if (highestPosAcquired)
        {
            if (xGreater)
            {
                transform.LookAt(new Vector3(_fieldermanager.ball.transform.position.x, 0, _fieldermanager.ball.transform.position.z));
                meetingTarget.transform.position = new Vector3(_fieldermanager.ball.transform.position.x, 0, zPos);
            }
            else if (zGreater)
            {
                transform.LookAt(new Vector3(_fieldermanager.ball.transform.position.x, 0, _fieldermanager.ball.transform.position.z));
                meetingTarget.transform.position = new Vector3(xPos, 0, _fieldermanager.ball.transform.position.z);
            }
        }


    }

    /// <summary>
    /// Call this at the moment of the hit, when the ball is still at its launch point. Equal powers
    /// count as x-dominant.
    /// </summary>
    public void ForceApplied(float xPow, float zPow)
    {
        highestPosAcquired = false;
        initialPos = new Vector3(_fieldermanager.ball.transform.position.x, _fieldermanager.ball.transform.position.y, _fieldermanager.ball.transform.position.z);
        oldPos = new Vector3(_fieldermanager.ball.transform.position.x, _fieldermanager.ball.transform.position.y, _fieldermanager.ball.transform.position.z);
        isballUp = true;
        xGreater = false;
        zGreater = false;
        xPower = xPow;
        zPower = zPow;
        if (xPower > zPower)
        {
            xGreater = true;
        }
        else if (zPower > xPower)
        {
            zGreater = true;
        }
        else if (xPower == zPower)
        {
            xGreater = true;
        }
    }
}
