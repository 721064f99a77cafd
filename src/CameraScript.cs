using UnityEngine;

/// <summary>
/// The match camera rig. It keeps which shot is live (camState), the object it looks at and
/// whether it is held still, and moves this object towards the position of the live shot in
/// LateUpdate. Preset shots: the start of a fast or spin delivery, the bowler's zoom, the keeper's
/// end, the straight (sight-screen) view; follow shots track the ball after a hit, close
/// ("innerFollow") or wide ("follow", farther for lofted shots). The umpire cameras, the
/// third-umpire screen camera and the decision board are objects switched on and off.
/// </summary>
public class CameraScript : MonoBehaviour
{
    public GameObject mainUmpCam, secondUmpCam;
    public GameObject screenCam;
    public GameObject dessitionObj, outResult, notoutResult;
    public GameObject lookObj;
    public Vector3 lookObjDefault = new Vector3(3f, 1f, 0f);

    public Vector3 fastStartPos = new Vector3(-30f, 3f, 0f);
    public Vector3 spinStartPos = new Vector3(-20f, 2.5f, 0f);
    public Vector3 bowlPos = new Vector3(-16f, 2.5f, 0f);
    public Vector3 bowlZoomPos = new Vector3(-6f, 1.8f, 0f);
    public Vector3 wkPos = new Vector3(14f, 2f, 0f);
    public Vector3 strightPos = new Vector3(-45f, 8f, 0f);
    public Vector3 boundryPos = new Vector3(0f, 25f, 0f);
    public float innerFollowDistance = 12f, followDistance = 25f, followHeight = 8f;
    public float moveSpeed = 5f;

    public string camState = "start";
    bool isStop;
    GameObject target;
    float followDist;

    public void resetCam(bool isFastBowl)
    {
        camState = isFastBowl ? "faststart" : "spinstart";
        isStop = false;
        target = null;
        transform.position = isFastBowl ? fastStartPos : spinStartPos;
        transform.LookAt(lookObjDefault);
    }

    public void StartBowl()
    {
        setState("bowl");
    }

    public void bowlZoomCAM()
    {
        setState("bowlZoom");
    }

    public void wkCamActive()
    {
        setState("wk");
    }

    public void activeStrightCam()
    {
        setState("stright");
    }

    public void startFollowStright()
    {
        setState("stright");
        target = lookObj;
    }

    public void innerFollowStart()
    {
        setState("innerFollow");
        followDist = innerFollowDistance;
        target = lookObj;
    }

    /// <summary>
    /// shortId is the striker's Animator "shortId" (the shot played); lofted and pulled shots
    /// (hook, pull, straight drive and above) are watched from farther back.
    /// </summary>
    public void startFollow(float shortId)
    {
        setState("follow");
        followDist = shortId >= BattingAnimatorValues.Hook ? followDistance * 1.5f : followDistance;
        target = lookObj;
    }

    public void sweepCamtoObj(GameObject obj)
    {
        target = obj;
    }

    public void isStopAndResume(bool val)
    {
        isStop = val;
    }

    public void ballhitBoundry()
    {
        camState = "boundry";
        isStop = true;
    }

    public void resetlookobj()
    {
        if (lookObj)
            lookObj.transform.position = lookObjDefault;
        target = null;
    }

    public void deactivateforReplay()
    {
        camState = "replay";
        isStop = true;
        target = null;
        active(dessitionObj, false);
        active(outResult, false);
        active(notoutResult, false);
    }

    public void ShowMainUmpCam()
    {
        active(mainUmpCam, true);
        active(secondUmpCam, false);
    }

    public void showSecondUmpCam()
    {
        active(mainUmpCam, false);
        active(secondUmpCam, true);
    }

    public void hideumpCam()
    {
        active(mainUmpCam, false);
        active(secondUmpCam, false);
    }

    public void hideandEnableScreenCam(bool val)
    {
        active(screenCam, val);
    }

    public void hideEnableDessition(bool val)
    {
        active(dessitionObj, val);
        if (!val)
        {
            active(outResult, false);
            active(notoutResult, false);
        }
    }

    /// <summary>
    /// onScreen true shows the third umpire's verdict on the decision board; false takes the board
    /// down once the on-field umpire signals it.
    /// </summary>
    public void showResult(bool onScreen, string result)
    {
        active(outResult, onScreen && result == "out");
        active(notoutResult, onScreen && result == "notout");
        if (!onScreen)
            active(dessitionObj, false);
    }

    void setState(string val)
    {
        camState = val;
        isStop = false;
    }

    void active(GameObject obj, bool val)
    {
        if (obj)
            obj.SetActive(val);
    }

    void LateUpdate()
    {
        if (isStop)
        {
            if (target)
                transform.LookAt(target.transform.position);
            return;
        }
        Vector3 goal = transform.position;
        switch (camState)
        {
            case "bowl": goal = bowlPos; break;
            case "bowlZoom": goal = bowlZoomPos; break;
            case "wk": goal = wkPos; break;
            case "stright": goal = strightPos; break;
            case "boundry": goal = boundryPos; break;
            case "innerFollow":
            case "follow":
                if (target)
                {
                    // Behind the ball as seen from the pitch centre, raised above it.
                    Vector3 flat = new Vector3(target.transform.position.x, 0f, target.transform.position.z);
                    Vector3 back = flat.magnitude > 0.01f ? flat.normalized : Vector3.right;
                    goal = target.transform.position - back * followDist + Vector3.up * followHeight;
                }
                break;
        }
        transform.position = Vector3.Lerp(transform.position, goal, Mathf.Clamp01(moveSpeed * Time.deltaTime));
        if (target)
            transform.LookAt(target.transform.position);
    }
}
