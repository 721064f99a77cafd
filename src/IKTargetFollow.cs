using UnityEngine;

public class IKTargetFollow : MonoBehaviour
{
    public FieldingManager _fieldingManager;

    // Update is called once per frame
    void Update()
    {
        // After a catch the IK target stops following the ball.
        if(!_fieldingManager._caught)
        transform.position = _fieldingManager.ball.transform.position;
    }
}
