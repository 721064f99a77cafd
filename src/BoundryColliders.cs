using UnityEngine;

public class BoundryColliders : MonoBehaviour
{
 // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Only an object named exactly "Ball" counts, and it must carry BallScript.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "Ball"){
            other.gameObject.GetComponent<BallScript>().activateBoundry();
        } 
    }


}
