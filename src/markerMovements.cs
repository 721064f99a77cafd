using UnityEngine;

/// <summary>
/// The bowling marker: where the next delivery pitches. HockEyeChange picks the computer
/// bowler's spot for each ball (fast bowlers land it from short of a length to full, spinners
/// fuller). While isManualMove is set (the player is bowling) the marker slides to the line of the
/// direction arrow the player chose (GameManager.bowldirection 0-4, left to right as seen from the
/// bowler). currentShortSelection is the shot the spot invites: a ball on the batter's pads asks
/// for a flick, a full one from a spinner for a sweep, anything else for no particular shot (-1).
/// </summary>
public class markerMovements : MonoBehaviour
{
    public bool isManualMove;
    public float currentShortSelection = -1f;
    public GameManager _gameManager;
    public float lineStep = 0.2f;
    public float moveSpeed = 2f;

    bool isFast = true, isRightHandBat = true;

    public void HockEyeChange(bool isFastBowl, bool isOffSpin, bool isOverSide, bool isRightBat)
    {
        isFast = isFastBowl;
        isRightHandBat = isRightBat;
        float x = isFastBowl ? Random.Range(-3.5f, 1.5f) : Random.Range(-1.5f, 2f);
        // The angle of delivery drifts the line a little: towards +z over the wicket, -z round it.
        float z = Random.Range(-0.4f, 0.4f) + (isOverSide ? 0.05f : -0.05f);
        transform.position = new Vector3(x, transform.position.y, z);
        currentShortSelection = getShortSelection();
    }

    void Update()
    {
        if (!isManualMove)
            return;
        if (!_gameManager)
        {
            GameObject obj = GameObject.Find("GameManager");
            if (!obj)
                return;
            _gameManager = obj.GetComponent<GameManager>();
        }
        Vector3 target = new Vector3(transform.position.x, transform.position.y, (2f - _gameManager.bowldirection) * lineStep);
        transform.position = Vector3.MoveTowards(transform.position, target, moveSpeed * Time.deltaTime);
        currentShortSelection = getShortSelection();
    }

    /// <summary>
    /// A right-hander stands at z -0.19 with his legs towards -z; a left-hander mirrors that.
    /// </summary>
    float getShortSelection()
    {
        float z = transform.position.z;
        bool onPads = isRightHandBat ? z < -0.2f : z > 0.2f;
        if (!onPads)
            return -1f;
        if (!isFast && transform.position.x > 1f)
            return BattingAnimatorValues.Sweep;
        return BattingAnimatorValues.Flick;
    }
}
