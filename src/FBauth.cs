/*
 * Keeps the main-menu account UI in step with Firebase Auth. Start takes the MatchDetail and
 * FBScript components from the MatchDetail object and starts a loop that runs AuthStateChanged
 * every five seconds. That method compares Firebase's current user with the cached one and toggles
 * the login, link, logout and cash buttons. Update waits for FBScript.isPicSet to become false
 * while a user is logged in, then sets it and starts the name/avatar refresh and the cash wait.
 * The auth loop and FBScript's probe both clear isPicSet, so the refresh repeats.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Firebase.Auth;
using System;
using Firebase;
using Facebook.Unity;
using Facebook.MiniJSON;
using Firebase.Analytics;

public class FBAuth : MonoBehaviour
{
    
    public Firebase.Auth.FirebaseUser user;
    public GameObject fbBtn;
    public GameObject[] fbLink;
    public GameObject[] fbBtn_logout;
    public mainmenuActions mainMenu;
    public FBScript fb;
    bool isChanges;
    public bool isUserLogin;
    public Text[] fbName;
    public Image[] fbavatar;
    public GameObject[] fblogoutMenu;
    public GameObject cashbtn;
    public Text cash_common_txt;
    private MatchDetail _Detail;
    /// <summary>
    /// One class-level loop index reused by every loop in this class.
    /// </summary>
    private int i;
    private bool isrequested;
    WaitForSeconds delay_chk = new WaitForSeconds(5);
    
    
    // Start is called before the first frame update
    void Start()
    {
        _Detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        fb = GameObject.Find("MatchDetail").GetComponent<FBScript>();
        StartCoroutine(statechangeChk());
        if (_Detail.isAnonymousUser == true)
        {
            disableLogout(false);
        }
        // Seeds isUserLogin from whether FBScript already holds a user id.
        if(fb.user_id != string.Empty)
        {
            isUserLogin = true;           
        }
        else
        {
            isUserLogin = false;
        }
    }

    /// <summary>
    /// fbBtn_logout and fbLink are walked with the same index, so fbLink needs at least as many
    /// entries. True shows logout and hides link; false does the reverse.
    /// </summary>
    public void disableLogout(bool val)
    {
        for(i = 0; i < fbBtn_logout.Length; i++)
        {
            if(val == true)
            {
                fbBtn_logout[i].SetActive(true);
                fbLink[i].SetActive(false);
            }
            else
            {
                fbBtn_logout[i].SetActive(false);
                fbLink[i].SetActive(true);
            }
        }
    }

    public IEnumerator statechangeChk()
    {
        // Clearing isPicSet on each pass makes Update rebuild the profile UI after the auth check.
        fb.isPicSet = false;
        AuthStateChanged();
        yield return delay_chk;
        StartCoroutine(statechangeChk());
    }

    // Update is called once per frame
    void Update()
    {
        if (fb)
        {
            if (fb.isPicSet == false)
            {
                if (isUserLogin == true)
                {
                    fb.isPicSet = true;
                    StartCoroutine(setProfilePic());
                    StartCoroutine(hideLoading());
                }
            }
        }
    }

    /// <summary>
    /// Polls every 0.25 s until the inventory reports the common data loaded, then shows the cash
    /// value and hides the loader.
    /// </summary>
    public IEnumerator hideLoading()
    {
        if (_Detail.myInventry.isCommonget == true)
        {
            cash_common_txt.text = _Detail.myInventry.cash_common.ToString();
            mainMenu.circleLoader.SetActive(false);
        }
        else
        {
            yield return new WaitForSeconds(0.25f);
            StartCoroutine(hideLoading());
        }
    }

    public IEnumerator setProfilePic()
    {
        yield return new WaitForSeconds(0.25f);
        // With no name stored yet, shows the loader and requests data if a user id exists;
        // otherwise copies the stored name and sprite to every label and avatar.
        if (fb.userName.Length < 1)
        {
            if (isUserLogin == true)
            {
                if(fb.user_id != string.Empty)
                {
                    mainMenu.circleLoader.SetActive(true);
                    requestNamePicFB();
                }
            }
        }
        else
        {
            for(i = 0; i<fbName.Length; i++)
            {
                fbName[i].text = "Hi, " + fb.userName;
            }
            for ( i = 0; i < fbavatar.Length; i++)
            {
                fbavatar[i].sprite = fb.profilePic;
            }
        }
    }

    private static FacebookDelegate<IGraphResult> wr;

    /// <summary>
    /// Offline or logged out, labels fall back to the name DisplayUsername saved in PlayerPrefs.
    /// Online, fb.user_id is replaced by the Firebase uid. The UI shows whatever the callbacks have
    /// stored so far, and later Graph results appear on the next refresh.
    /// </summary>
    void requestNamePicFB()
    {
        if (fb.isInterNetConn == true && isUserLogin == true)
        {
            // The Graph calls go out once per login. Later calls only refresh the UI
            // from whatever the callbacks have stored so far.
            if (isrequested == false)
            {
                isrequested = true;
                FB.API("me?fields=id", HttpMethod.GET, fb.DisplayUserId);
                FB.API("me?fields=name", HttpMethod.GET, fb.DisplayUsername);
                FB.API("me/picture?type=square&height=128&width=128", HttpMethod.GET, fb.GetPicture);
            }
            _Detail.myInventry.LoadCommonInventry();
            fb.user_id = FirebaseAuth.DefaultInstance.CurrentUser.UserId;
            
            cash_common_txt.text = _Detail.myInventry.cash_common.ToString();
            for(i = 0; i < fbName.Length; i++)
            {
                fbName[i].text = "Hi, " + fb.userName;
                // Sets isPicSet and hides the loader only inside this loop, so both happen only
                // when fbName has entries.
                fb.isPicSet = true;
                mainMenu.circleLoader.SetActive(false);
            }
            for( i =0; i < fbavatar.Length; i++)
            {
                fbavatar[i].sprite = fb.profilePic;
            }
        }
        else
        {
            for (i = 0; i < fbName.Length; i++)
            {
                fbName[i].text = "Hi, " + getName();
            }
        }
    }

    public string getName()
    {
        return (PlayerPrefs.GetString("DisplayName"));
    }


    public void callFbMenu()
    {
        for (i = 0; i < fblogoutMenu.Length; i++)
        {
            fblogoutMenu[i].SetActive(!fblogoutMenu[i].activeSelf);
        }
    }

    public void FacebookGameRequest()
    {
        FB.AppRequest("Hey! Come and play this awesome game!", null, null, null, null, string.Empty, "cricket career", null);
    }

    public void FacebookInvite()
    {
        FB.Mobile.AppInvite(new Uri("https://play.google.com/store/apps/details?id=com.lanvidex.cricketcareer"), null);
    }

    public void GetFriendsPlayingThisGame()
    {
        string query = "/me/friends";
        FB.API(query, HttpMethod.GET, result =>
        {
            var dictionary = (Dictionary<string, object>)Json.Deserialize(result.RawResult);
            var friendsList = (List<object>)dictionary["data"];
            return;
        });
    }

    /// <summary>
    /// Does nothing while the current user equals the cached user. For example, with user X cached
    /// and current null, the reset branch clears login state and re-arms isrequested. With null
    /// cached and current X, signedIn is true and the logged-in UI is applied.
    /// </summary>
    public void AuthStateChanged()
    {
        fb.isPicSet = false;
        if (Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser != user)
        {
            bool signedIn = user != Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser && Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser != null;
            if (!signedIn && user != null)
            {
                isChanges = false;
                isUserLogin = false;
                _Detail.isLogin = false;
                fb.isPicSet = false;
                fb.user_id = string.Empty;
                fb.fb_user_id = string.Empty;
                fb.userName = string.Empty;
                isrequested = false;
                if(fbBtn.activeSelf == false)
                {
                    fbBtn.SetActive(true);
                }
                disableLogout(false);
            }
            user = Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser;
            // The cash button is hidden first and shown again only on sign-in.
            cashbtn.SetActive(false);
            if (signedIn)
            {
                cashbtn.SetActive(true);
                isChanges = true;
                isUserLogin = true;
                _Detail.isLogin = true;
                fb.user_id = Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId;
                fb.isPicSet = false;
                if(fbBtn.activeSelf == true)
                {
                    fbBtn.SetActive(false);
                }
                disableLogout(true);
                // Anonymous users keep the cash button but see the link button instead of logout.
                if(Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.IsAnonymous == true)
                {
                    cashbtn.SetActive(true);
                    disableLogout(false);
                }
            }
        }
    }
}
