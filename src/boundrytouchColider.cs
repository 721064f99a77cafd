using UnityEngine;

/// <summary>
/// Sits on a fielder's foot. It reports whether the foot is inside a boundary trigger (an object
/// carrying BoundryColliders) or on the rope (an object named "rope"); FieldingAnimations turns a
/// catch or stop made there into a boundary.
/// </summary>
public class boundrytouchColider : MonoBehaviour
{
    public bool isboundrytouch;
    public bool isropetouch;

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<BoundryColliders>())
        {
            isboundrytouch = true;
        }
        if (other.gameObject.name == "rope")
        {
            isropetouch = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.GetComponent<BoundryColliders>())
        {
            isboundrytouch = false;
        }
        if (other.gameObject.name == "rope")
        {
            isropetouch = false;
        }
    }
}
