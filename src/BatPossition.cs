using UnityEngine;

/// <summary>
/// Where a batter holds his bat. isLeftHand picks the hand; setBatForStance(true) puts the bat in
/// the batting grip (striker), false in the carrying grip (non-striker).
/// </summary>
public class BatPossition : MonoBehaviour
{
    public GameObject bat;
    public bool isLeftHand;
    public Transform rightHand, leftHand;
    public Vector3 stanceRotation = new Vector3(0f, 0f, 0f);
    public Vector3 carryRotation = new Vector3(0f, 0f, 90f);

    public void setBatForStance(bool val)
    {
        Transform hand = isLeftHand ? leftHand : rightHand;
        if (hand)
        {
            bat.transform.SetParent(hand, false);
            bat.transform.localPosition = Vector3.zero;
        }
        bat.transform.localRotation = Quaternion.Euler(val ? stanceRotation : carryRotation);
    }
}
