using UnityEngine;
using UnityEngine.UI;          //This is important to run the script and make joystick to work. You should not thinkabout it...
using UnityEngine.EventSystems; //This is important to run the script and make joystick to work. You should not thinkabout it...

/// <summary>
/// Shot input by swipe or arrow keys plus S; both send an angle in degrees to playShort.
/// </summary>
public class _Joystrick : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler //This part is essintial to make Joystick works.
{

    public bool isMove;
    bool issweep = false;
    public gameplayController gamemanager;
    public Vector3 centerPoint;
    public GameObject handler; //This is an image two. The one we want to move. 
    public GameObject MoveHolder; //This is an image. It's a border of the joystick handler. 
    Vector2 Joy_startPoint;  //Center of Joystick.
    Vector2 Joy_endPoint; //the new position of Joystick when u move it.
    public float footval = 2;
    public bool isStartPlay = false;

    void OnEnable()
    {
        issweep = true;
        handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(centerPoint.x, centerPoint.y);
        // The drag angle is measured from this centre, captured after the handle is reset.
        Joy_startPoint = (Vector2)handler.transform.position;
        isMove = false;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        //When the user drag the joystick to move...
        isMove = true;
        isStartPlay = false;
    }
    public void OnDrag(PointerEventData eventData)
    {
        if (isMove)
        {

            handler.transform.position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, gameObject.transform.position.z);
            // Clamps the handle to -153 to 138 horizontally and -153 to 152 vertically in anchored
            // units.
            if (handler.GetComponent<RectTransform>().anchoredPosition.x > 138)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(138, handler.GetComponent<RectTransform>().anchoredPosition.y);
            }
            else if (handler.GetComponent<RectTransform>().anchoredPosition.x < -153)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(-153, handler.GetComponent<RectTransform>().anchoredPosition.y);
            }
            if (handler.GetComponent<RectTransform>().anchoredPosition.y > 152)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(handler.GetComponent<RectTransform>().anchoredPosition.x, 152);
            }
            else if (handler.GetComponent<RectTransform>().anchoredPosition.y < -153)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(handler.GetComponent<RectTransform>().anchoredPosition.x, -153);
            }
            //When the user is dragging...
            //Let the local coordinates of joystick handler follow the Input.mousePosition (transform.position is a global coordinates of an object.)

        }
    }
    float angle = 0;
    public void OnEndDrag(PointerEventData eventData)
    {
        angle = 0;
        isMove = false;
        Joy_endPoint = (Vector2)Input.mousePosition;
        // Uses the raw pointer position at release, not the clamped handle.
        Vector2 toBall = (Joy_endPoint - Joy_startPoint).normalized;
        angle = Mathf.Atan2(toBall.y, toBall.x) * Mathf.Rad2Deg;
        if (angle < 0f)
            angle = 360f + angle;
        // Turns the counter-clockwise angle into a clockwise one in 0 to 360: a swipe straight up
        // gives 90, then 270; straight down gives 90.
        angle = 360 - angle;
        Debug.Log(angle+"..............");
        isStartPlay = true;
        gamemanager.striker.GetComponent< gameplaychkbatting>().playShort(angle, 0);

    }

    public void makeitCenter()
    {
        handler.transform.position = Joy_startPoint;
    }

    public void enableDisableJoystrick(bool val)
    {
        gameObject.SetActive(val);
    }

    /// <summary>
    /// Toggling the object off and on reruns OnEnable, which re-centres the handle and clears the
    /// drag state.
    /// </summary>
    public void resetScript()
    {
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    bool isUpKey = false;
    bool isDownKey = false;
    bool isLeftKey = false;
    bool isRightKey = false;
    public bool isReady = false;
    private void Update()
    {
        if (!issweep)
            return;

        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            isUpKey = true;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            isDownKey = true;
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            isRightKey = true;
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            isLeftKey = true;
        }

        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            isUpKey = false;
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            isDownKey = false;
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            isRightKey = false;
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            isLeftKey = false;
        }
        
        // S fires the shot from the arrows held at that moment, with diagonals checked first,
        // using the same clockwise angles as a swipe; with no arrow held it plays 270, straight
        // up.
        if (Input.GetKeyDown(KeyCode.S))
        {
	        float ang = 0;
            if (isRightKey && isDownKey)
            {
                ang = 45;

            }
            else if (isLeftKey && isDownKey)
            {
                ang = 135;
            }
            else if (isLeftKey && isUpKey)
            {
                ang = 225;
            }
            else if (isRightKey && isUpKey)
            {
                ang = 315;
            }
            else if (isLeftKey)
            {
                ang = 180;
            }
            else if (isRightKey)
            {
                ang = 0;
            }
            else if (isDownKey)
            {
                ang = 90;
            }
            else
            {
                ang = 270;
            }
            gamemanager.striker.GetComponent<gameplaychkbatting>().playShort(ang, 0);
            isReady = false;

            // Held-key flags are cleared, so a key still held is ignored until it is pressed
            // again.
            isUpKey = false;
            isDownKey = false;
            isLeftKey = false;
            isRightKey = false;
        }
    }
}
