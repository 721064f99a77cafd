/*
 * Drives Facebook login and Firebase sign-in state for the game. Start initialises the Facebook
 * SDK and starts a connectivity probe that restarts itself. Once the SDK is ready, firebaseInitChk
 * polls Firebase until a current user appears, and AuthStateChanged then reports success through
 * returnObj. The login buttons call CallFBLogin or LinkFBLogin, whose callbacks send Graph
 * requests that fill userName, fb_user_id and profilePic and pass the access token to MatchDetail
 * for sign-in or linking. Until isConnected is set, Update swaps the login buttons and the loading
 * object according to startlogin.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Auth;
using Firebase;
using System.Collections;
using Facebook.Unity;
using Firebase.Analytics;
using System;
using System.Collections.Generic;
using UnityEngine.Networking;

public class FBScript : MonoBehaviour
{
    private bool isInit;
    public string userName = string.Empty;
    public string user_id = string.Empty;
    public string fb_user_id = string.Empty;
    private bool isConnectClicked;
    public GameObject internetObj, returnObj;
    /// <summary>
    /// Name of the method invoked on returnObj through SendMessage, with true on a successful login
    /// and false on any failure.
    /// </summary>
    public string returnScript;
    public Sprite profilePic;
    public Sprite alternateImg;
    public bool isInterNetConn;
    public MatchDetail detailObj;
    public GameObject[] startUpLogin;
    private int loadDelay = 2;
    public Firebase.Auth.FirebaseUser user;
    public GameObject LoadObj;
    public bool isPicSet;
    public bool startlogin;
    public GameObject loginFaild;
    public Text loginFaild_info;
    private float valueAdded = 0.5f;
    private int temp;
    private bool isConnected;
    /// <summary>
    /// delay spaces successive connectivity probes three seconds apart.
    /// </summary>
    WaitForSeconds delayForwhile = new WaitForSeconds(1.8f), delay = new WaitForSeconds(3);

    /// <summary>
    /// Each time the component is enabled it starts with startlogin true, so the loader stays
    /// visible until an auth check or a login callback clears it.
    /// </summary>
    void OnEnable()
    {
        isConnectClicked = false;
        startlogin = true;
        isPicSet = false;
        isConnected = false;
        valueAdded = 0.5f;
        temp = 0;
    }

    void Start()
    {
        PlayerPrefs.SetString("playerCurrendStand_for_team", string.Empty);
        // OnInitComplete runs once the SDK is ready, and OnHideUnity runs when the SDK hides or
        // shows the game.
        Facebook.Unity.FB.Init(OnInitComplete, OnHideUnity);
        StartCoroutine(TestInterNetConnection());
    }



    void Update()
    {
        // Runs every frame while not connected. When startlogin is true, LoadObj is shown and the
        // startUpLogin buttons are hidden; when it is false, the reverse happens.
        if (isConnected == false)
        {
            if (LoadObj)
            {
                if (startUpLogin[0])
                {
                    if (startlogin == true)
                    {
                        fbBtnEnable(false);
                    }
                    else
                    {
                        fbBtnEnable(true);
                    }
                }
            }
        }
    }

    private void OnInitComplete()
    {
        // Checks auth once straight away, then starts the two-second polling loop that keeps
        // checking until Firebase reports a user.
        isInit = true;
        AuthStateChanged();
        StartCoroutine(firebaseInitChk());
        temp = 0;
    }

    /// <summary>
    /// Shows the offline panel when the last probe failed; otherwise tells returnObj that login
    /// succeeded.
    /// </summary>
    public void LoginSucess()
    {
        if (isInterNetConn == false)
        {
            internetObj.SetActive(true);
        }
        else
        {
            if (returnObj)
            {
                returnObj.SendMessage(returnScript, true);
            }
        }
    }

    private void OnHideUnity(bool isGameShown)
    {
        // Clearing startlogin here lets Update bring the login buttons back.
        isInit = false;
        startlogin = false;
    }

    public void CallLogOut()
    {
        Facebook.Unity.FB.LogOut();
        startlogin = false;
        
    }

    /// <summary>
    /// Waits two seconds, runs AuthStateChanged, and starts again only while CurrentUser is null.
    /// For example, if a user signs in at 5 s, the checks run at 2, 4 and 6 s, and the loop ends
    /// after the 6 s check.
    /// </summary>
    IEnumerator firebaseInitChk()
    {
        yield return new WaitForSeconds(2);
        
        if (Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser != null)
        {
            AuthStateChanged();
        }
        else
        {
            AuthStateChanged();
            StartCoroutine(firebaseInitChk());
        }
    }


    public void CallFBLogin()
    {
        // With isConnectClicked true, AuthStateChanged will not clear startlogin while the login
        // dialog is open, so the loader stays up.
        isConnectClicked = true;
        startlogin = true;
        if (isInterNetConn == true)
        {
            try
            {
                var perms = new List<string>() { "public_profile","email" };
                FB.LogInWithReadPermissions(perms, HandleResult);
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }
        else
        {
            // When offline, both flags are reset so the login buttons come back, and the internet
            // warning is shown.
            isConnectClicked = false;
            startlogin = false;
            internetObj.SetActive(true);
        }
    }

    /// <summary>
    /// Only a network-level error counts as offline; an HTTP error status still sets isInterNetConn
    /// true. A successful probe also clears isPicSet, which makes FBAuth refresh the name and
    /// avatar. The coroutine restarts itself after three seconds, so it runs for as long as the
    /// object is active.
    /// </summary>
    IEnumerator TestInterNetConnection()
    {
        // Create a UnityWebRequest object
        
        UnityWebRequest webRequest = UnityWebRequest.Get("https://www.google.com/");

        // Send the request
        yield return webRequest.SendWebRequest();

        // Check for errors
        if (webRequest.isNetworkError)
        {
            isInterNetConn = false;
        }
        else
        {
            isInterNetConn = true;
            isPicSet = false;
        } // else
        Debug.Log("check");
        yield return delay;
        StartCoroutine(TestInterNetConnection());
    } // TestInternetConnection

    /// <summary>
    /// Requests the same permissions as CallFBLogin but routes the result to HandleResultLink, and
    /// leaves isConnectClicked and startlogin unchanged.
    /// </summary>
    public void LinkFBLogin()
    {
        try
        {
            var perms = new List<string>() { "public_profile", "email" };
            FB.LogInWithReadPermissions(perms, HandleResultLink);
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

    public void fbBtnEnable(bool val)
    {
        if (LoadObj)
        {
            if (startUpLogin[0])
            {
                // LoadObj is active exactly when the login buttons are inactive.
                LoadObj.SetActive(!val);

                for (int i = 0; i < startUpLogin.Length; i++)
                {
                    startUpLogin[i].SetActive(val);
                }
            }
        }
    }

    /// <summary>
    /// Every outcome is reported to returnObj. On an error, the connection message is added only
    /// while the probe says the device is online.
    /// </summary>
    protected void HandleResultLink(IResult result)
    {

        if (result == null)
        {
            if (returnObj)
            {
                returnObj.SendMessage(returnScript, false);
                returnObj.SendMessage("alortMsg", "Please check your internet connection");
            }
            return;
        }

        // Some platforms return the empty string instead of null. Response Error
        if (!string.IsNullOrEmpty(result.Error))
        {
            FirebaseAnalytics.LogEvent("FbLoginFaild");

            if (returnObj)
            {
                returnObj.SendMessage(returnScript, false);
                if (isInterNetConn == true)
                {
                    returnObj.SendMessage("alortMsg", "Please check your internet connection");
                }
            }
        }
        // On Cancel Button Click or Press
        else if (result.Cancelled)
        {
            if (returnObj)
            {
                returnObj.SendMessage(returnScript, false);
                returnObj.SendMessage("alortMsg", "Please Login to Continue your career");
            }
        }
        // Response Success
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            // The three Graph requests are asynchronous, so returnObj hears of success and
            // linkFbwithAccount gets the current token before the name, id and picture arrive.
            FB.API("me?fields=id", HttpMethod.GET, DisplayUserId);
            FB.API("me?fields=name", HttpMethod.GET, DisplayUsername);
            FB.API("me/picture?type=square&height=128&width=128", HttpMethod.GET, GetPicture);

            if (returnObj)
            {
                returnObj.SendMessage(returnScript, true);
            }
            detailObj.linkFbwithAccount(AccessToken.CurrentAccessToken.TokenString, this);
        }
    }

    // Track ongoing AuthState changes
    public void AuthStateChanged()
    {

        // True when Firebase has a current user that differs from the user field.
        bool signedIn = user != Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser && Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser != null;
        if (!signedIn)
        {
            if (isConnectClicked == false)
            {
                startlogin = false;
                isConnected = false;
            }
        }
        else
        {
            // The isConnected guard makes LoginSucess and waitForStart run once per connection;
            // later polls only refresh the anonymous flag. waitForStart is skipped while offline.
            if (isConnected == false)
            {
                LoginSucess();
                isConnected = true;
                if (detailObj)
                {
                    if (isInterNetConn == true)
                    {
                        detailObj.waitForStart();
                    }
                }
            }
            // Any exception here is logged and swallowed, so the auth check still finishes.
            try
            {
                if (Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.IsAnonymous)
                {
                    detailObj.isAnonymousUser = true;
                }
            }
            catch(Exception ex)
            {
                Debug.Log(ex);
            }
        }
    }

    /// <summary>
    /// Handles the result of CallFBLogin; each failure path clears isConnectClicked so a later auth
    /// check can hide the loader.
    /// </summary>
    protected void HandleResult(IResult result)
    {
        if (result == null)
        {
            isConnectClicked = false;
            if (returnObj)
            {
                returnObj.SendMessage(returnScript, false);
                returnObj.SendMessage("alortMsg", "Please check your internet connection");
                loginFaild.SetActive(true);
                startlogin = false;
                loginFaild_info.text += result;
            }
            return;
        }

        // Some platforms return the empty string instead of null. Response Error
        if (!string.IsNullOrEmpty(result.Error))
        {
            isConnectClicked = false;
            startlogin = false;
            // Every error is appended to loginFaild_info, so repeated failures build up text. The
            // analytics event is logged only when the probe reports no connection.
            if (loginFaild)
            {
                loginFaild.SetActive(true);
                loginFaild_info.text += result.Error;
            }
            if (isInterNetConn == false)
            {
                FirebaseAnalytics.LogEvent("FbLoginFaild");
            }
            if (returnObj)
            {
                returnObj.SendMessage(returnScript, false);
                returnObj.SendMessage("alortMsg", "Please check your internet connection");
            }
        }
        // On Cancel Button Click or Press
        else if (result.Cancelled)
        {
            isConnectClicked = false;
            if (returnObj)
            {
                returnObj.SendMessage(returnScript, false);
                returnObj.SendMessage("alortMsg", "Please Login to Continue your career");
                // On cancel, startlogin is cleared only when returnObj is assigned.
                startlogin = false;
            }
        }
        // Response Success
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            // Both flags stay true so the loader remains until Firebase sign-in with this token
            // completes.
            isConnectClicked = true;
            startlogin = true;
            FB.API("me?fields=name", HttpMethod.GET, DisplayUsername);
            FB.API("me/picture?type=square&height=128&width=128", HttpMethod.GET, GetPicture);
            FB.API("me?fields=id", HttpMethod.GET, DisplayUserId);
            detailObj.firebaseAuthendication(AccessToken.CurrentAccessToken.TokenString, this);
        }
    }
    public void DisplayUserId(IResult result)
    {
        // Reads the id field of the Graph response dictionary.
        fb_user_id = result.ResultDictionary["id"].ToString();
    }

    public void signInAnonymously()
    {
        startlogin = true;
        // Names isAnonymouslyUser as the method that receives the sign-in result.
        detailObj.signInAnonymously("isAnonymouslyUser", this);
    }

    /// <summary>
    /// Both outcomes clear startlogin; only true marks the player as logged in and anonymous on
    /// MatchDetail.
    /// </summary>
    public void isAnonymouslyUser(bool val)
    {
        if(val == true)
        {
            detailObj.isAnonymousUser = true;
            detailObj.isLogin = true;
            startlogin = false;
        }
        else
        {
            valueAdded = 0.5f;
            startlogin = false;
        }
    }
    public void DisplayUsername(IResult result)
    {
        userName = result.ResultDictionary["name"].ToString();
        PlayerPrefs.SetString("DisplayName", userName);
    }
    public void GetPicture(IGraphResult result)
    {
        if (result.Error == null)
        {
            // Cuts a 128×128 region from the texture's lower-left corner, with the pivot at (0,0).
            // On an error the previous sprite is kept.
            profilePic = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2());
        }
    }


    
}
