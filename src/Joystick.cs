/*
 * Reads the player's shot direction from a drag and starts the shot through the GameManager. The
 * PlayerPrefs key "JoystrickControl" picks the mode: when it is true, a handle is dragged inside a
 * clamped box; when it is false, a free swipe is used, which also moves the batsman between
 * deliveries. A shot fires only when both a drag angle and a foot choice exist. OnEndDrag sets the
 * angle and checks isfootvalSet, while setFootval sets the foot and checks isAngleSet, so
 * whichever comes second calls startPlay. That key must hold "true" or "false" before a handler
 * parses it, since bool.Parse throws otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Joystick : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    private Vector2 startPoint;
    private Vector2 endPoint;

    private bool isStartSweep = false;

    public GameManager Manager;

    private bool isUpKey, isDownKey, isLeftKey, isRightKey;

    /// <summary>
    /// 2 means no foot chosen yet. startPlay refuses to fire while footval is 2.
    /// </summary>
    public float footval = 2;

    public bool isReady, isMove, isAutoPlaymode;

    public Vector3 centerPoint;
    public GameObject handler, MoveHolder;

    private float temp, defaultfootval = 1;
    Vector2 Joy_startPoint, Joy_endPoint;
    public bool isStartPlay;
    float angle;

    /// <summary>
    /// Recenters and hides the handle, then replays the last foot choice: back foot if
    /// defaultfootval is 1, otherwise front foot. It clears the angle flag so a new drag is needed.
    /// </summary>
    public void resetjoystick()
    {
        handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(centerPoint.x, centerPoint.y);

        JoystrickOnOff(false);

        temp = 0;
        if (defaultfootval == 1)
            Manager.back_foot_btn.GetComponent<Button>().onClick.Invoke();
        else
            Manager.front_foot_btn.GetComponent<Button>().onClick.Invoke();
        isReady = false;

        Manager.isAngleSet = false;
    }

    void OnEnable()
    {
    }

    // Use this for initialization
    void Start()
    {
        Joy_startPoint = handler.transform.localPosition;
        handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(centerPoint.x, centerPoint.y);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Only swipe mode records a start point here. In joystick mode Joy_startPoint stays at the
        // handle's resting position.
        if (!bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        {
            Joy_startPoint = Input.mousePosition;
            startPoint = Input.mousePosition;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        {
            handler.transform.position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, gameObject.transform.position.z);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        {
            handler.transform.position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, gameObject.transform.position.z);

            // Clamps the handle to x between -180 and 180 and y between -160 and 165.
            if (handler.GetComponent<RectTransform>().anchoredPosition.x > 180)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(180, handler.GetComponent<RectTransform>().anchoredPosition.y);
            }
            else if (handler.GetComponent<RectTransform>().anchoredPosition.x < -180)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(-180, handler.GetComponent<RectTransform>().anchoredPosition.y);
            }

            if (handler.GetComponent<RectTransform>().anchoredPosition.y > 165)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(handler.GetComponent<RectTransform>().anchoredPosition.x, 165);
            }
            else if (handler.GetComponent<RectTransform>().anchoredPosition.y < -160)
            {
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(handler.GetComponent<RectTransform>().anchoredPosition.x, -160);
            }
        }

        Manager.isAngleSet = true;
        angle = 0;

        if (bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
            Joy_endPoint = handler.transform.localPosition;
        else
        {
            Joy_endPoint = Input.mousePosition;

            Manager.isfootvalSet = true;
            // A swipe always counts as the foot value 3, so a swipe alone satisfies the foot
            // check.
            footval = 3;
        }
        playShotOn();
    }

    public void playShotOn()
    {
        Vector2 lookDir = (Joy_endPoint - Joy_startPoint).normalized;
        // Converts the drag direction to degrees measured clockwise. Example: a drag straight down
        // gives -90, which becomes 270 and then 90; a drag to the right gives 360, not 0.
        angle = Mathf.Atan2(lookDir.y, lookDir.x) * Mathf.Rad2Deg;
        if (angle < 0) angle = 360 + angle;
        angle = 360-angle;

        Debug.Log("angle " + angle);

        if (footval != 2)
        {
            isReady = false;
        }

        isStartPlay = true;

        // While the ball is being bowled, the shot waits for a foot choice. Otherwise a swipe of
        // more than 1 pixel left or right moves the batsman with code 1 or 2.
        if (Manager.ball.GetComponent<BallScript>().isBowling)
        {
            if (Manager.isfootvalSet)
            {
                startPlay();
            }
        }
        else if (!bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        {
            endPoint = Input.mousePosition;

            if ((endPoint.x - startPoint.x) > 1)
            {
                Manager.moveBatsman(1f);
            }
            else if ((endPoint.x - startPoint.x) < -1)
            {
                Manager.moveBatsman(2f);
            }

            // Advances the start point so the next comparison measures only new movement.
            startPoint = endPoint;
        }
    }

    public void startPlay()
    {
        if (footval != 2 && isStartPlay)
        {
            Manager.set1_bat.SetActive(false);
            JoystrickOnOff(false);

            Manager.playShort(angle, footval);
            isReady = false;
        }
        isStartPlay = false;
    }

    public void JoystrickOnOff(bool val)
    {
        // Writes "false" when the key is missing, which makes later bool.Parse calls succeed.
        PlayerPrefs.SetString("JoystrickControl", PlayerPrefs.GetString("JoystrickControl", "false"));
        if (bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        {
            if (val)
            {
                MoveHolder.SetActive(true);
            }
            else
            {
                Manager.set1_bat.SetActive(false);
                MoveHolder.SetActive(val);

                Joy_startPoint = handler.transform.localPosition;
                handler.GetComponent<RectTransform>().anchoredPosition = new Vector2(centerPoint.x, centerPoint.y);
            }
        }
        else
        {
            MoveHolder.SetActive(false);
            setIsAutoPlay(true);
        }
    }

    public void setIsAutoPlay(bool val)
    {
        Manager.striker.GetComponent<BattingAnimations>().isAutoPlaymodeControl(val);
    }

    public void setFootval(float val)
    {
        // Foot buttons pass values one above the stored footval, so 3 stores 2 and means no foot
        // choice.
        footval = val - 1;
        defaultfootval = val;

        if (footval != 2)
            Manager.isfootvalSet = true;

        isStartPlay = true;
        if (Manager.isAngleSet)
        {
            // If the angle is already set, the foot choice is the second input and fires the shot
            // at once.
            Manager.striker.GetComponent<BattingAnimations>().autoFootVal(val - 1);
            startPlay();
        }
    }

    public void startMoveBatsman()
    {
        if (!bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        {
            isMove = true;
            isReady = true;

            isStartSweep = true;

            startPoint = Input.mousePosition;
        }
    }
}
