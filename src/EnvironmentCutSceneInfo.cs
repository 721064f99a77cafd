/*
 * Introduces a match before play. At start it switches the background sound, then branches. A
 * daily challenge goes straight to the toss. Any other match hides the main canvas and fills an
 * info card from the shared MatchDetail after a short wait, logging Firebase events when online.
 * The card closes itself by pressing its own button after five seconds. exitEnv and
 * gotoPreviousMenu are the ways out of the cutscene and the scene.
 */
using Firebase.Analytics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EnvironmentCutSceneInfo : MonoBehaviour
{
    public Text matchTitle, matchInfo, PlayerStand,
                stadiumInfo, oversInfo,
                teamname1, teamname2;
    public Image myFlag, oppFlag;
    MatchDetail detailObj;
    public GameManager _gameManager;
    public GameObject dataObj;

    public GameObject toss, tossmanager;

    public Sprite[] logos;
    public Image tourLogo;

    public GameObject batChar_parent, fieldChar_parent;
    public GameObject cutscene;
    public Image myteambg, oppteamBg;

    void Start()
    {
        _gameManager.MatchDetail_val.BgSound.changeSound(1);
        // In the daily challenge branch, no card is shown: the main canvas comes back, the toss
        // objects are switched on, and this object deactivates itself.
        if (_gameManager.MatchDetail_val.lastClicked != "dailyChallenge")
        {
            _gameManager.mainCanvas.enabled=false;
            StartCoroutine(startLoadDetails());
        }
        else
        {
            _gameManager.mainCanvas.enabled=true;
            toss.SetActive(true);
            tossmanager.SetActive(true);
            cutscene.SetActive(false);
            this.gameObject.SetActive(false);

        }
    }

    IEnumerator startLoadDetails()
    {
        // Match values are read after this half-second wait rather than at Start.
        yield return new WaitForSeconds(0.5f);
        fieldChar_parent.SetActive(false);
        batChar_parent.SetActive(false);
        dataObj.SetActive(true);

            detailObj = _gameManager.MatchDetail_val;

            myFlag.sprite = detailObj.getmyFlag();
            teamname1.text = detailObj.getMyteamName_short();
            oppFlag.sprite = detailObj.getOppFlag();
            teamname2.text = detailObj.getMyOppteamName_short();
            myteambg.color = detailObj.myteamColor;
            oppteamBg.color = detailObj.oppteamColor;
            matchTitle.text = detailObj.matchTitle;
            matchInfo.text = detailObj.matchInfo;
            // logoId indexes the logos array directly, so it must be within the range of sprites
            // assigned in the inspector.
            tourLogo.sprite=logos[detailObj.logoId];
            stadiumInfo.text = detailObj.stadiumDetail;
            // Both analytics blocks need the connection flag on fbconnect. They are checked on
            // their own, so a match flagged both quick play and test logs six events.
            if (detailObj.isquickplay == true && detailObj.fbconnect.isInterNetConn == true)
            {
                FirebaseAnalytics.LogEvent("quickplay", "myterm", detailObj.getMyteamName());
                FirebaseAnalytics.LogEvent("quickplay", "oppterm", detailObj.getMyOppteamName());
                FirebaseAnalytics.LogEvent("quickplay", "stadium", detailObj.stadiumDetail);

            }
            

            if (detailObj.isTestMatch)
            {
            if (detailObj.fbconnect.isInterNetConn == true)
            {
                FirebaseAnalytics.LogEvent("TestMatch", "stadium", detailObj.stadiumDetail);
                FirebaseAnalytics.LogEvent("TestMatch", "myterm", detailObj.getMyteamName());
                FirebaseAnalytics.LogEvent("TestMatch", "oppterm", detailObj.getMyOppteamName());
            }
            oversInfo.text = "Test Match";
            }
            else
            oversInfo.text = detailObj.getMaxOvers() + " Overs";

            if (detailObj.isCap)
            {
                PlayerStand.text = "Captain";
            }
            else
            {
                PlayerStand.text = "Playing XI";
            }
            StartCoroutine(infoShownTime());
        
    
    }

    IEnumerator infoShownTime()
    {
        yield return new WaitForSeconds(5f);
        // If the card was deactivated during the five seconds, its button is not pressed again.
        if (dataObj.gameObject.activeInHierarchy)
        {
            // Invoking the click runs every handler attached to the card's button, as a tap would,
            // before the card is hidden.
            dataObj.GetComponent<Button>().onClick.Invoke();
            dataObj.SetActive(false);

        }
    }



    public void gotoPreviousMenu()
    {
        // All-play matches return to the practice scene. Other matches record MainMenu as the next
        // scene before loading it.
        if (_gameManager.MatchDetail_val.isAllPlay)
        {
            SceneManager.LoadScene("Practice_Match");
        }
        else
        {
            _gameManager.MatchDetail_val.setNextScene("MainMenu");
            SceneManager.LoadScene("MainMenu");
        }
    }

    public void exitEnv()
    {
            StartCoroutine(removeAll());

    }

    IEnumerator removeAll()
    {
        // The cutscene and this object stay visible for two more seconds after exitEnv is called.
        yield return new WaitForSeconds(2f);
        cutscene.SetActive(false);
        this.gameObject.SetActive(false);

    }

    
}
