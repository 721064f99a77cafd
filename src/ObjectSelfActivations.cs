/*
 * Each time it is enabled, moves this object under a fixed parent at a set local position and
 * rotation. It first remembers its previous parent and local pose, so ResetObj can put it back.
 */
using UnityEngine;


public class ObjectSelfActivations : MonoBehaviour
{
    public GameObject _parent;
    public Vector3 pos, rot;
    //Current
    public GameObject Curr_parent;
    public Vector3 Curr_pos, Curr_rot;

    void OnEnable()
    {
        Curr_parent = transform.parent.gameObject;
        // The local position and rotation are stored and restored in ResetObj.
        Curr_pos = transform.localPosition;
        Curr_rot = transform.localEulerAngles;

        transform.parent = _parent.transform;
        transform.localPosition = pos;
        // rot holds Euler angles in degrees.
        transform.localRotation=Quaternion.Euler(rot.x,rot.y,rot.z);
    }

    public void ResetObj()
    {
        transform.parent = Curr_parent.transform;
        transform.localPosition = Curr_pos;
        transform.localRotation = Quaternion.Euler(Curr_rot);

    }
}
