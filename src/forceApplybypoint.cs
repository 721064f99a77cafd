/*
 * Computes the launch velocity that carries a body from source to target, starting at the given
 * elevation angle and raising it one degree per try, up to ten tries, until no component is NaN.
 */
using UnityEngine;

public class forceApplybypoint : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }
    public Vector3 velocityForTargetpoint(Vector3 source, Vector3 target, float angle)
    {
        Vector3 velocity = Vector3.zero;
        for (int i = 0; i < 10; i++)
        {
            Vector3 direction = target - source;
            float h = direction.y;
            direction.y = 0;
            float distance = direction.magnitude;

            float a = (angle + i) * Mathf.Deg2Rad;
            // 0.5 here is radians, not degrees.
            if (a == 0)
            {
                a = 0.5f;
            }
            direction.y = distance * Mathf.Tan(a);
            // With distance 10, h 5 and 45°, distance becomes 20 and speed is about 14.
            distance /= 1 - h / (distance * Mathf.Tan(a));

            // Calculate velocity
            float speed = Mathf.Sqrt(distance * Physics.gravity.magnitude / Mathf.Sin(2 * a));

            velocity = speed * direction.normalized;
            if (!float.IsNaN(velocity.x) && !float.IsNaN(velocity.y) && !float.IsNaN(velocity.z))
            {
                break;
            }
        }
        return velocity;

    }
}
