/*
 * Tells the gameplaychkBall on an object named Ball that enters this trigger to activate the
 * boundary.
 */
using UnityEngine;

public class BoundryColliderChk : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
      if(other.gameObject.name == "Ball")
        {
            other.gameObject.GetComponent<gameplaychkBall>().activateBoundry();
        }
    }
}
