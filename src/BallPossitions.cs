using UnityEngine;

/// <summary>
/// Hand markers and ball of a bowler or fielder, and the bowler's run-up start for each kind of
/// delivery. The start is behind the bowler's end stumps (x = -10) on the side the bowling arm
/// asks for: a right-arm bowler over the wicket, or a left-arm bowler round it, runs in on +z.
/// </summary>
public class BallPossitions : MonoBehaviour
{
    public GameObject Ball;
    public GameObject LeftMarker;
    public GameObject RightMarker;

    public float fastRunupX = -24f, offspinRunupX = -14f, legspinRunupX = -13f;
    public float fastSideZ = 0.6f, spinSideZ = 0.5f;

    public void fastBowlPos(bool isRightHand, bool isOverSide)
    {
        setStartPos(fastRunupX, fastSideZ, isRightHand, isOverSide);
    }

    public void offspinBowlPos(bool isRightHand, bool isOverSide)
    {
        setStartPos(offspinRunupX, spinSideZ, isRightHand, isOverSide);
    }

    public void legspinBowlPos(bool isRightHand, bool isOverSide)
    {
        setStartPos(legspinRunupX, spinSideZ, isRightHand, isOverSide);
    }

    void setStartPos(float x, float sideZ, bool isRightHand, bool isOverSide)
    {
        float z = (isRightHand == isOverSide) ? sideZ : -sideZ;
        transform.position = new Vector3(x, 0f, z);
        // Faces down the pitch, towards the batting end.
        transform.LookAt(new Vector3(0f, 0f, z));
    }
}
