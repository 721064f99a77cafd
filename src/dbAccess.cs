/*
 * Wraps a Firebase Realtime Database tree and Firebase sign-in (anonymous or Facebook credential)
 * for a Unity game. It offers write, delete and read calls whose paths are built from a root key,
 * the signed-in user id from the FBScript on the same object, and usually a profile id.
 * startDatabase must run first: it creates the root reference, caches the MatchDetail component,
 * fetches a server clock and starts a once-a-second watchdog. Reads are asynchronous and answer by
 * SendMessage to a target object and method name. The payload is an ArrayList built by the
 * inherited arrangeAllData, or an empty list on failure or timeout. Per-profile reads share one
 * busy flag and one callback slot guarded by that watchdog, while common-data and season reads
 * each keep their own flag and timer.
 */
using UnityEngine;
using System.Collections;
using System;           // for exceptions
using System.Text;
using System.Collections.Generic;
using Firebase;
using Firebase.Extensions;
using Firebase.Unity.Editor;
using Firebase.Database;
using Firebase.Analytics;
using UnityEngine.SceneManagement;
using Firebase.Auth;

/// <summary>
/// Inherits arrangeAllData, which every read here uses to turn a snapshot dictionary, keyed by a
/// table name, into the ArrayList that callers receive.
/// </summary>
public class dbAccess : arrangeData{

    private string firebaseWebUrl = "https://YOUR_PROJECT_ID.firebaseio.com/";

	private string connection;        // connection string
	private StringBuilder builder;    // string builder
	/// <summary>
	/// Root node "CCFinalDB", set by startDatabase; every path below hangs from it, so a call made
	/// before startDatabase has no reference to use.
	/// </summary>
	private DatabaseReference reference;
	/// <summary>
	/// The per-profile reads copy CallBackObj and CallBackFn when they start, but the watchdog
	/// sends its empty timeout list to these two fields directly, not to the copies.
	/// </summary>
	public GameObject CallBackObj = null;
    /// <summary>
    /// Profile node under the user id used by the inserts, DropTable and UpdateTable; the
    /// SingleSelectWhere overloads take their own profileId parameter instead.
    /// </summary>
    public string profileId = "1";
    public string CallBackFn = "overAllHandler";
	/// <summary>
	/// Target and method of the per-profile read in flight; the read callbacks look these up when
	/// the reply arrives, not when the request is sent.
	/// </summary>
	private GameObject sendObj = null;
	private string sentFn = string.Empty;
    /// <summary>
    /// Root key for per-profile data, challenges and gifts; changeDatabase replaces it, while
    /// commonRef stays fixed for data shared by all profiles.
    /// </summary>
    public string changeDB = "CCFinal";
    /// <summary>
    /// Seconds budget for the per-profile watchdog, put back to 15 whenever a read starts or
    /// nothing is pending.
    /// </summary>
    private int resetTime = 15;
    /// <summary>
    /// True when no per-profile read is pending; SingleSelectWhere clears it, and each reply branch
    /// or the watchdog sets it back.
    /// </summary>
    private bool isGetData = true;

    private FirebaseAuth auth = null;
    public FirebaseUser newUser = null;
    public GameObject _auth = null;


    /// <summary>
    /// Server time from the last successful fetch, paired with currentSystemTime, the local clock
    /// at that moment; getCurrentTime adds elapsed local time to it.
    /// </summary>
    public DateTime currentTime;
    public DateTime currentSystemTime;
    /// <summary>
    /// Set once a server time has been parsed; stays false if every fetch fails.
    /// </summary>
    public bool istimeFeach = false;
    private bool isInternetOn = false;
    /// <summary>
    /// Root key for user data shared across profiles, such as UserData and the common tables;
    /// changeDatabase does not touch it.
    /// </summary>
    private string commonRef = "CCFinal";
    private string url= "https://script.googleusercontent.com/macros/echo?user_content_key=YOUR_USER_CONTENT_KEY&lib=YOUR_LIBRARY_ID";
    /// <summary>
    /// Its LoadCommonInventry is called after each successful anonymous or Facebook sign-in, so it
    /// must be assigned before login completes.
    /// </summary>
    public myInventryList inventry_list = null;
    private MatchDetail detail = null;
    /// <summary>
    /// Must be assigned before any read or update, since nearly all of them test its isInterNetConn
    /// flag.
    /// </summary>
    public FBScript fbconnect = null;
   
    public GameObject retunSeasonObj = null;
    public string returnSeasonFn = null;
    /// <summary>
    /// True when no season read is pending; chkSeasonreturnSuccess only answers on timeout while
    /// this is false.
    /// </summary>
    private bool isSeasnvalreturn = true;
    /// <summary>
    /// Busy flag, target, method and countdown for SelectCommonData, kept apart from the
    /// per-profile slot so a common read never waits on or frees a profile read.
    /// </summary>
    private bool commonisGetData = true;
    private GameObject sendObj_common = null;
    private string sentFn_comm = null;
    private int commonTimeOut = 5;
    /// <summary>
    /// Call once before any other database method: it sets the editor database URL, creates the
    /// root reference, caches MatchDetail, and starts both the server-time fetch and the
    /// per-profile watchdog.
    /// </summary>
    public void startDatabase() {
        FirebaseEditorExtensions.SetEditorDatabaseUrl(FirebaseApp.DefaultInstance,
                                                          firebaseWebUrl);
        reference = FirebaseDatabase.DefaultInstance.
                                        GetReference("CCFinalDB");
        detail = gameObject.GetComponent <MatchDetail>();
        StartCoroutine(getServerTime());
        StartCoroutine(startDatabaseRequestTimeOut());
    }

    /// <summary>
    /// Runs once per second. Online with a read pending, it counts resetTime down; from 15 it goes
    /// below zero on the sixteenth tick, about 16 seconds in, then sends an empty list so the
    /// caller is not left waiting, and frees the slot. Offline it frees the slot at once, so queued
    /// reads stop waiting.
    /// </summary>
    IEnumerator startDatabaseRequestTimeOut()
    {
        yield return new WaitForSeconds(1);
        if(fbconnect.isInterNetConn)
        {
            if (isGetData == false)
            {
                resetTime--;
                if (resetTime < 0)
                {
                    resetTime = 15;
                    if (CallBackObj != null && CallBackFn != string.Empty)
                    {
                        CallBackObj.SendMessage(CallBackFn, new ArrayList());
                    }
                    isGetData = true;
                }
            }
            else resetTime = 15;
        }
        else isGetData = true;
        // Each tick starts the next one as a new coroutine, so the watchdog never ends on its own.
        StartCoroutine(startDatabaseRequestTimeOut());
    }
    /// <summary>
    /// Fetches a time string over HTTP with Unity's legacy WWW class. On a network error, or text
    /// that DateTime.TryParse rejects, the previous time pair and istimeFeach are left as they
    /// were.
    /// </summary>
    public IEnumerator getServerTime()
    {
        isInternetOn = true;
        
        WWW timetxt = new WWW(url);
        yield return timetxt;
        DateTime parsedTime;
        if (!string.IsNullOrEmpty(timetxt.error) || !DateTime.TryParse(timetxt.text, out parsedTime))
            yield break;
        currentTime = parsedTime;
        // Taking the local clock in the same step as the server value lets getCurrentTime measure
        // elapsed time from this exact point.
        currentSystemTime = DateTime.Now;
        istimeFeach = true;
    }
    /// <summary>
    /// Unity calls this both when focus is gained and when it is lost, so the server time is
    /// fetched again on each switch.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        StartCoroutine(getServerTime());
    }

    /// <summary>
    /// Example: the server said 10:00:00 when the local clock read 09:58:00; at local 09:59:30 this
    /// returns 10:01:30. Before any successful fetch both fields hold the default DateTime, so the
    /// sum is simply DateTime.Now.
    /// </summary>
    public DateTime getCurrentTime()
    {
        return currentTime + (DateTime.Now - currentSystemTime);
    }

    /// <summary>
    /// Affects only later calls; requests already sent keep their paths.
    /// </summary>
    public void changeDatabase(string val)
    {
        changeDB = val;
    }
    /// <summary>
    /// Writes one field under changeDB/user/profileId/tableName with UpdateChildrenAsync, so
    /// sibling fields stay. Returns 1 as soon as the request is issued; the outcome of the write is
    /// not checked.
    /// </summary>
    public int InsertIntoSingle(string tableName, string colName, string value)
    {
        Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();
        values[colName] = value;
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).UpdateChildrenAsync(values);
        return 1;
    }
    /// <summary>
    /// Removes the whole profile node named T_Name under the user, not just one table.
    /// </summary>
    public void DropProfile(string T_Name)
    {
        reference.Child(changeDB).Child(GetComponent<FBScript>().user_id).Child(T_Name).RemoveValueAsync().ContinueWithOnMainThread(task=> {
            // IsCompleted is also true for faulted and canceled tasks, so the local unlock flags,
            // level and inventory state are reset and the game reloads whatever the removal's
            // outcome.
            if (task.IsCompleted)
            {
                PlayerPrefs.SetString("isSponserunlock", false.ToString());
                PlayerPrefs.SetString("isGirlunlock", false.ToString());
                PlayerPrefs.SetString("creepyPersonUnlocked", "no");
                PlayerPrefs.SetString("myLevel", 0.ToString());
                detail.lastClicked = "none";
                detail.myInventry.isNormalGet = false;
                reconnectChk();
            }
        });
    }

    /// <summary>
    /// Keeps the MatchDetail object alive across the scene change, tells it MainMenu comes next,
    /// then loads the Loader scene.
    /// </summary>
    public void reconnectChk()
    {
        DontDestroyOnLoad(GameObject.Find("MatchDetail"));
        detail.setNextScene("MainMenu");
        SceneManager.LoadScene("Loader");
    }

    
    /// <summary>
    /// Removes one table under the current profileId; the request is not awaited.
    /// </summary>
    public void DropTable(string T_Name)
    {
        reference.Child(changeDB).Child(GetComponent<FBScript>().user_id).Child(profileId).Child(T_Name).RemoveValueAsync();
    }

    /// <summary>
    /// Pairs col[i] with values[i]. values must be at least as long as col, and a repeated column
    /// name keeps its last value because the indexer overwrites. Same path and return value as the
    /// one-table InsertInto.
    /// </summary>
    public int InsertIntoSpecific(string tableName, string[] col, string[] values)
    {
        Dictionary<string, System.Object> values_Dict = new Dictionary<string, System.Object>();
        for (int i = 0; i < col.Length; i++)
        {
            values_Dict[col[i]] = values[i];
        }
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).UpdateChildrenAsync(values_Dict);
        return 1;
    }

    public int InsertInto(string tableName, string[] col, string[] values)
	{
        Dictionary<string, System.Object> values_Dict = new Dictionary<string, System.Object>();
        for (int i = 0; i < col.Length; i++)
        {
            values_Dict[col[i]] = values[i];
        }
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).UpdateChildrenAsync(values_Dict);
        return 1;
    }
    /// <summary>
    /// One level deeper than the one-table InsertInto:
    /// changeDB/user/profileId/tableName1/tableName2.
    /// </summary>
    public int InsertInto(string tableName1,string tableName2, string[] col, string[] values)
    {
        Dictionary<string, System.Object> values_Dict = new Dictionary<string, System.Object>();
        for (int i = 0; i < col.Length; i++)
        {
            values_Dict[col[i]] = values[i];
        }
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName1).Child(tableName2).UpdateChildrenAsync(values_Dict);
        return 1;
    }
    /// <summary>
    /// Three levels under the profile; merging keeps any fields not named in col.
    /// </summary>
    public int InsertInto(string tableName1, string tableName2,string tableName3, string[] col, string[] values)
    {
        Dictionary<string, System.Object> values_Dict = new Dictionary<string, System.Object>();
        for (int i = 0; i < col.Length; i++)
        {
            values_Dict[col[i]] = values[i];
        }
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName1).Child(tableName2).Child(tableName3).UpdateChildrenAsync(values_Dict);
        return 1;
    }
    /// <summary>
    /// Same three-level write but without the profile node, and still under changeDB rather than
    /// commonRef.
    /// </summary>
    public int InsertInto_common(string tableName1, string tableName2, string tableName3, string[] col, string[] values)
    {
        Dictionary<string, System.Object> values_Dict = new Dictionary<string, System.Object>();
        for (int i = 0; i < col.Length; i++)
        {
            values_Dict[col[i]] = values[i];
        }
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(tableName1).Child(tableName2).Child(tableName3).UpdateChildrenAsync(values_Dict);
        return 1;
    }
    /// <summary>
    /// Polls isGetData up to ten times, one second apart, then claims the shared slot whether or
    /// not the earlier read has answered. It reads changeDB/user/profileId/tableName and sends the
    /// arranged list, or an empty one, to the captured target. The profileId parameter, not the
    /// field, picks the profile.
    /// </summary>
    public IEnumerator SingleSelectWhere(string tableName, string itemToSelect, string profileId)
    {
        // The caller's callback is taken now: a request made while this one waits sets the slot again.
        GameObject callObj = CallBackObj;
        string callFn = CallBackFn;
        for(int i=0; i<10; i++)
        {
            if (isGetData)
                break;
            yield return new WaitForSeconds(1);   
        }
        sendObj = callObj;
        sentFn = callFn;
        // Clearing isGetData arms the watchdog, and restoring resetTime gives this read the full
        // budget.
        isGetData = false;
        resetTime = 15;
         ArrayList readArray= new ArrayList();
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).GetValueAsync().ContinueWithOnMainThread(task =>
        {
            // On a fault the empty list is sent only while online; offline the caller gets nothing
            // from here, though the slot is still freed.
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj.SendMessage(sentFn, readArray);
                }
                isGetData = true;
            }  
                
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                // A missing node or an empty map leaves readArray empty; the cast expects the node
                // to hold children, not a single value.
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData(tableName, dict);
                    }
                    
                }
                
                    // Sent on success even when nothing was found, so callers must handle an empty
                    // list.
                    sendObj.SendMessage(sentFn, readArray);
                isGetData = true;
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj.SendMessage(sentFn, readArray);
                }
                isGetData = true;
            }
        });

    }
    /// <summary>
    /// Same flow as the one-table overload but one level deeper at tableName/tableName1;
    /// arrangeAllData still receives only tableName.
    /// </summary>
    public IEnumerator SingleSelectWhere(string tableName,string tableName1,string itemToSelect, string profileId)
    {
        // The caller's callback is taken now: a request made while this one waits sets the slot again.
        GameObject callObj = CallBackObj;
        string callFn = CallBackFn;
     
            for (int i = 0; i < 10; i++)
            {
                if (isGetData)
                    break;
                yield return new WaitForSeconds(1);
            }
            sendObj = callObj;
            sentFn = callFn;
            isGetData = false;
            resetTime = 15;
            ArrayList readArray = new ArrayList();
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).Child(tableName1).GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj.SendMessage(sentFn, readArray);
                }
                isGetData = true;
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData(tableName, dict);
                    }
                }
                if (tableName == "lastTen")
                {

                }
                    sendObj.SendMessage(sentFn, readArray);
                isGetData = true;
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj.SendMessage(sentFn, readArray);
                }
                isGetData = true;
            }
        });
    }

    /// <summary>
    /// Same flow at tableName/tableName1/tableName2; arrangeAllData receives tableName.
    /// </summary>
    public IEnumerator SingleSelectWhere(string tableName, string tableName1, string tableName2, string itemToSelect, string profileId)
    {
        // The caller's callback is taken now: a request made while this one waits sets the slot again.
        GameObject callObj = CallBackObj;
        string callFn = CallBackFn;
        for (int i = 0; i < 10; i++)
        {
            if (isGetData)
                break;
            yield return new WaitForSeconds(1);
        }
        sendObj = callObj;
        sentFn = callFn;
        isGetData = false;
        resetTime = 15;
        ArrayList readArray = new ArrayList();
       
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).Child(tableName1).Child(tableName2).GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj.SendMessage(sentFn, readArray);
                }
                isGetData = true;
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData(tableName, dict);
                    }

                }
                            sendObj.SendMessage(sentFn, readArray);
                isGetData = true;
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj.SendMessage(sentFn, readArray);
                }
                    isGetData = true;
            }
        });

    }
    
    /// <summary>
    /// Reads a three-level path under the given profile and answers to
    /// retunSeasonObj/returnSeasonFn, which must be set first. It does not use the per-profile
    /// slot, so it never waits. chkSeasonreturnSuccess sends an empty list if no reply comes within
    /// five seconds.
    /// </summary>
    public void SelectSeasonData(string tableName, string tableName1, string tableName2, string itemToSelect, string profileId)
    {
        isSeasnvalreturn = false;
        StartCoroutine(chkSeasonreturnSuccess());
        ArrayList readArray = new ArrayList();
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).Child(tableName1).Child(tableName2).GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    retunSeasonObj.SendMessage(returnSeasonFn, readArray);
                }
                isSeasnvalreturn = true;
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData(tableName, dict);
                    }
                }
                retunSeasonObj.SendMessage(returnSeasonFn, readArray);
                isSeasnvalreturn = true;
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    retunSeasonObj.SendMessage(returnSeasonFn, readArray);
                }
                isSeasnvalreturn = true;
            }
        });

    }
    /// <summary>
    /// Checks only once, five seconds after the request; offline it ends at once and sends nothing.
    /// </summary>
    IEnumerator chkSeasonreturnSuccess()
    {
        if (fbconnect.isInterNetConn)
        {
            yield return new WaitForSeconds(5);
            if (isSeasnvalreturn == false)
            {
                retunSeasonObj.SendMessage(returnSeasonFn, new ArrayList());
                isSeasnvalreturn = true;
            }
        }
    }
    /// <summary>
    /// Each second, while a common read is pending and the device is online, lowers commonTimeOut
    /// and, once it is below zero, sends an empty list to the stored target. It schedules its next
    /// tick only in that state, so it ends once the reply sets commonisGetData or the connection
    /// drops.
    /// </summary>
    IEnumerator startDatabaseRequestTimeOut_common()
    {
        yield return new WaitForSeconds(1);
        if (fbconnect.isInterNetConn)
            if (commonisGetData == false)
            {
                commonTimeOut--;
                if (commonTimeOut < 0)
                {
                    commonTimeOut = 10;
                    sendObj_common.SendMessage(sentFn_comm, new ArrayList());
                    commonisGetData = true;
                }
            StartCoroutine(startDatabaseRequestTimeOut_common());
            }

    }
    /// <summary>
    /// Stores the target, waits one second, then marks the read pending with a budget of 15 and
    /// starts its watchdog, so a silent read is answered about 17 seconds after the call. Target
    /// and method sit in shared fields that each reply reads when it arrives.
    /// </summary>
    public IEnumerator SelectCommonData(string tableName, string tableName1, string tableName2, string returnFn,GameObject returnObj)
    {
        sendObj_common = returnObj;
        sentFn_comm = returnFn;
        yield return new WaitForSeconds(1);
        commonisGetData = false;
        commonTimeOut = 15;
        StartCoroutine(startDatabaseRequestTimeOut_common());

        ArrayList readArray = new ArrayList();
        DatabaseReference ref_val;
        
        // Path depth follows which names are empty. Example: ("A","B","") reads
        // commonRef/user/A/B, while ("A","","C") falls to the last branch and reads
        // commonRef/user/A, ignoring C.
        if(tableName2!=string.Empty && tableName1 != string.Empty && tableName != string.Empty)
        {
            ref_val = reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child(tableName).Child(tableName1).Child(tableName2);
        }
        else if(tableName2==string.Empty && tableName1 != string.Empty)
        {
            ref_val = reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child(tableName).Child(tableName1);
        }
        else
        {
            ref_val = reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child(tableName);
        }
        ref_val.GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj_common.SendMessage(sentFn_comm, readArray);
                }
                commonisGetData = true;
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData(tableName, dict);
                    }

                }
                sendObj_common.SendMessage(sentFn_comm, readArray);
                commonisGetData = true;
                }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    sendObj_common.SendMessage(sentFn_comm, readArray);
                }
                commonisGetData = true;
            }
        });

    }
    /// <summary>
    /// Deletes tableName under the profile passed in, which may differ from the current profileId.
    /// </summary>
    public void DeleteCol(string tableName, string profileId_delete)
    {
        reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId_delete).Child(tableName).RemoveValueAsync();
    }

    /// <summary>
    /// Does nothing while offline. It builds the map with Add, so a column named twice throws
    /// ArgumentException before anything is written. With both sub-names empty it writes at the
    /// table; with only tableName2 empty it writes one level down; otherwise it writes two levels
    /// down.
    /// </summary>
    public void UpdateTable(string tableName, string tableName1, string tableName2, string[] col, string[] val)
    {
        if (fbconnect.isInterNetConn)
        {
            Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();

            for (int i = 0; i < col.Length; i++)
            {
                values.Add(col[i], val[i]);
            }
            if (tableName1 == string.Empty && tableName2 == string.Empty)
            {
                reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).UpdateChildrenAsync(values);
            }
            else if (tableName2 == string.Empty)
            {
                reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).Child(tableName1).UpdateChildrenAsync(values);
            }
            else
            {
                reference.Child(changeDB).Child(gameObject.GetComponent<FBScript>().user_id).Child(profileId).Child(tableName).Child(tableName1).Child(tableName2).UpdateChildrenAsync(values);
            }
        }
    }

    /// <summary>
    /// Same branching as UpdateTable, but under commonRef/user with no profile node.
    /// </summary>
    public void UpdateTable_common(string tableName, string tableName1, string tableName2, string[] col, string[] val)
    {
        if (fbconnect.isInterNetConn)
        {
            Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();

            for (int i = 0; i < col.Length; i++)
            {
                values.Add(col[i], val[i]);
            }
            if (tableName1 == string.Empty && tableName2 == string.Empty)
            {
                reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child(tableName).UpdateChildrenAsync(values);
            }
            else if (tableName2 == string.Empty)
            {
                reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child(tableName).Child(tableName1).UpdateChildrenAsync(values);
            }
            else
            {
                reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child(tableName).Child(tableName1).Child(tableName2).UpdateChildrenAsync(values);
            }
        }
    }

    public System.Collections.ArrayList ReadFullTable(string tableName, string itemToSelect, string wCol, string wPar, string wValue)
    {
        ArrayList readArray = new ArrayList();
        return readArray;
    }
    /// <summary>
    /// Formats the server-adjusted time with the current culture's default DateTime format.
    /// </summary>
    public string getTimeFromServer()
    {
        return getCurrentTime().ToString();
    }
    /// <summary>
    /// Clears startlogin on cancel, fault and success alike. On success it marks the player
    /// anonymous, puts the new uid into both id fields, loads the common inventory, sends true to
    /// fbDetail's callback method and then calls LoginSucess.
    /// </summary>
    public void signInAnonymously(string callback,FBScript fbDetail)
    {
        FirebaseAuth.DefaultInstance.SignInAnonymouslyAsync().ContinueWith(task => {
            if (task.IsCanceled)
            {
                fbDetail.startlogin = false;
                Debug.LogError("SignInAnonymouslyAsync was canceled.");
                return;
            }
            if (task.IsFaulted)
            {
                fbDetail.startlogin = false;
                Debug.LogError("SignInAnonymouslyAsync encountered an error: " + task.Exception);
                return;
            }
            fbDetail.startlogin = false;
            FirebaseUser newUser = task.Result;
            if(newUser.UserId != string.Empty || newUser.UserId != null)
            {
                
                FirebaseAnalytics.LogEvent("LoginAsGust","Loginsucess",newUser.UserId);
            }
            detail.isAnonymousUser = true;
            fbDetail.fb_user_id = newUser.UserId;
            inventry_list.LoadCommonInventry();
            fbDetail.user_id = newUser.UserId;
            fbDetail.userName = "Gust";
            fbDetail.SendMessage(callback, true);
            fbDetail.LoginSucess();
        });
    }
    /// <summary>
    /// For an anonymous player, links the Facebook credential to the current anonymous Firebase
    /// user so the uid is kept; if linking faults, it falls back to a plain Facebook sign-in. A
    /// player who is not anonymous goes straight to that sign-in.
    /// </summary>
    public void linkFbwithAccount(string accessToken, FBScript fbDetail)
    {
        Credential credential = FacebookAuthProvider.GetCredential(accessToken);
        if (fbDetail.detailObj.isAnonymousUser)
        {
            FirebaseAuth.DefaultInstance.CurrentUser.LinkWithCredentialAsync(credential).ContinueWith(task => {
                if (task.IsCanceled)
                {
                    Debug.LogError("SignInAnonymouslyAsync was canceled.");
                    return;
                }
                if (task.IsFaulted)
                {
                    // The fallback uses the Facebook SDK's current token, not the accessToken
                    // argument.
                    firebaseAuthendication(Facebook.Unity.AccessToken.CurrentAccessToken.TokenString, fbDetail);
                    Debug.LogError("SignInAnonymouslyAsync encountered an error: " + task.Exception);
                    return;
                }
                // On success only the anonymous flag, user_id and display name change; fb_user_id,
                // startlogin and the inventory are left as they were.
                fbDetail.detailObj.isAnonymousUser = false;
                FirebaseUser newUser = task.Result;
                // update userdetail isAnonymous State and user Id
                fbDetail.user_id = newUser.UserId;
                fbDetail.userName = newUser.DisplayName;
            });
        }
        else
        {
            firebaseAuthendication(Facebook.Unity.AccessToken.CurrentAccessToken.TokenString, fbDetail);
        }
    }


    /// <summary>
    /// Signs in with a Facebook credential. Cancel and fault clear startlogin and log analytics
    /// only when online. Success stores the user in the newUser field, sets the id and name, clears
    /// the anonymous flag, loads the common inventory and calls LoginSucess; this path leaves
    /// startlogin unchanged.
    /// </summary>
    public void firebaseAuthendication(string accessToken, FBScript fbDetail)
    {
        Credential credential = FacebookAuthProvider.GetCredential(accessToken);
        FirebaseAuth.DefaultInstance.SignInWithCredentialAsync(credential).ContinueWith(task =>
        {
            if (task.IsCanceled)
            {
                fbDetail.startlogin = false;
                if (fbDetail.isInterNetConn)
                {
                    FirebaseAnalytics.LogEvent("LoginCancle", "LoginCancle", null);
                }
                Debug.LogError("SignInWithCredentialAsync was canceled.");
                return;
            }
            if (task.IsFaulted)
            {
                fbDetail.startlogin = false;
                Debug.LogError("SignInWithCredentialAsync encountered an error: " + task.Exception);
                if (fbDetail.isInterNetConn)
                {
                    FirebaseAnalytics.LogEvent("Loginfault", "fault", null);
                }
                return;
            }
            else if (task.IsCompleted)
            {
                newUser = task.Result;
                
                fbDetail.user_id = newUser.UserId;
                fbDetail.userName = newUser.DisplayName;
                fbDetail.detailObj.isAnonymousUser = false;
                if (fbDetail.isInterNetConn)
                {
                    FirebaseAnalytics.LogEvent("Login", "Loginsucess", newUser.UserId);
                }
                // adding the global inventry api
                inventry_list.LoadCommonInventry();
                fbDetail.LoginSucess();
            }
        });
    }
    /// <summary>
    /// Reads changeDB/challenges/tableName/challenge and answers through call_back with the list
    /// arranged under "challenge". The method returns before the read finishes, and the callback
    /// assigns a new list to the captured variable, so results arrive only by message.
    /// </summary>
    public ArrayList getchallenge(string tableName, string call_back,GameObject returnObj)
    {
        ArrayList readArray = new ArrayList();
        reference.Child(changeDB).Child("challenges").Child(tableName).Child("challenge").GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData("challenge", dict);
                    }
                }
                returnObj.SendMessage(call_back, readArray);
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
        });
        return readArray;
    }
    /// <summary>
    /// Reads DailyChallenge/tableName/ch_id from the database root, outside changeDB.
    /// </summary>
    public ArrayList getdailychallenge(string tableName,string ch_id, string call_back, GameObject returnObj)
    {
        ArrayList readArray = new ArrayList();
        reference.Child("DailyChallenge").Child(tableName).Child(ch_id).GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData(tableName, dict);
                    }
                }
                returnObj.SendMessage(call_back, readArray);
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
        });
        return readArray;
    }
    public void getNewProchallangeGift(string call_back, GameObject returnObj)
    {
        // Random.Range with integer bounds excludes the upper bound, so the gift key is one of "1"
        // to "8" under changeDB/GiftOverAll.
        int randomVal = UnityEngine.Random.Range(1, 9);
        ArrayList readArray = new ArrayList();
        reference.Child(changeDB).Child("GiftOverAll").Child(randomVal.ToString()).GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData("GiftOverAll", dict);
                    }
                }
                returnObj.SendMessage(call_back, readArray);
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
        });
    }
    /// <summary>
    /// Reads commonRef/user/UserData, the same node updateUserDeatils writes.
    /// </summary>
    public ArrayList getDailyRewads(string call_back, GameObject returnObj)
    {
        ArrayList readArray = new ArrayList();
        reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child("UserData").GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData("UserData", dict);
                    }
                }
                returnObj.SendMessage(call_back, readArray);
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
        });
        return readArray;
    }
    /// <summary>
    /// Writes when online or once the common inventory has been fetched. It uses Add, so a repeated
    /// column throws before the write.
    /// </summary>
    public void updateUserDeatils(string[] col,string[] val)
    {
        if (fbconnect.isInterNetConn || detail.myInventry.isCommonget)
        {
            Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();

            for (int i = 0; i < col.Length; i++)
            {
                values.Add(col[i], val[i]);
            }
            reference.Child(commonRef).Child(gameObject.GetComponent<FBScript>().user_id).Child("UserData").UpdateChildrenAsync(values);
        }
    }
    /// <summary>
    /// Skips players with an empty name, then writes score, Facebook id and name under
    /// DailyChallenge/LeaderBoard/user, one node per user; the score is stored as a string.
    /// </summary>
    public void UpdateLeaderboard_dailychallenge(int score)
    {
        if (gameObject.GetComponent<FBScript>().userName == string.Empty)
            return;
        string[] col = new string[] {"score","fb_user_Id","name"};
        string[] val = new string[] { score.ToString(), gameObject.GetComponent<FBScript>().fb_user_id, gameObject.GetComponent<FBScript>().userName };
        Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();

        for (int i = 0; i < col.Length; i++)
        {
            values.Add(col[i], val[i]);
        }
        reference.Child("DailyChallenge").Child("LeaderBoard").Child(gameObject.GetComponent<FBScript>().user_id).UpdateChildrenAsync(values);
    }


    // i assume no need sub node is there

    public void updateTwoChild1Val(string child1,string child2,string val)
    {
        // Writes child2 = val directly under child1, one level below the root, merging with the
        // other fields already there.
        Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();
        values.Add(child2, val);
        reference.Child(child1).UpdateChildrenAsync(values);
    }
    /// <summary>
    /// Answers with the node's value as text, or "False" when the node is missing or the read fails
    /// while online. Example: a stored 5 arrives as "5", and an absent node as "False".
    /// </summary>
    public void getTwoChild1Val(string child1,string child2, string call_back, GameObject returnObj)
    {
        ArrayList readArray = new ArrayList();
        bool isget = false;
        reference.Child(child1).Child(child2).GetValueAsync().ContinueWithOnMainThread(task =>{
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, isget.ToString());
                }
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                returnObj.SendMessage(call_back, snapshot.Value != null ? snapshot.Value.ToString() : isget.ToString());
            }
            else
            {
                Debug.Log("call error ");
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, isget.ToString());
                }
            }
        });
    }


    /// <summary>
    /// The three removals delete entry-named fields sitting directly under LeaderBoard. That way
    /// every remaining child is a per-user map of the kind UpdateLeaderboard_dailychallenge writes.
    /// Each child is cast to a dictionary, and its arranged list is added as one element of the
    /// result.
    /// </summary>
    public ArrayList getLeaderBoard(string call_back, GameObject returnObj)
    {
        ArrayList readArray = new ArrayList();
        reference.Child("DailyChallenge").Child("LeaderBoard").Child("fb_user_Id").RemoveValueAsync();
        reference.Child("DailyChallenge").Child("LeaderBoard").Child("name").RemoveValueAsync();
        reference.Child("DailyChallenge").Child("LeaderBoard").Child("score").RemoveValueAsync();

        reference.Child("DailyChallenge").Child("LeaderBoard").GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot != null && snapshot.Exists && snapshot.ChildrenCount > 0)
                {
                    foreach (DataSnapshot childSnapshot in snapshot.Children)
                    {
                        Dictionary<string, System.Object> dict = (Dictionary<string, object>)childSnapshot.Value;  // otherdetail then match detail

                        readArray.Add(arrangeAllData("daily_leaderboard", dict));
                    }
                }
                returnObj.SendMessage(call_back, readArray);
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
        });
        // Unlike the other getters, the returned list is the one the callback fills with Add, so
        // it gains entries only after the read completes.
        return readArray;
    }
    /// <summary>
    /// Merges the winner fields, then deletes the whole leaderboard so scores start again from an
    /// empty board; neither request is awaited.
    /// </summary>
    public void UpdateWinner_dailychallenge(string[] col, string[] val)
    {
        Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();

        for (int i = 0; i < col.Length; i++)
        {
            values.Add(col[i], val[i]);
        }
        reference.Child("DailyChallenge").Child("DailychallengeWinner").UpdateChildrenAsync(values);
        reference.Child("DailyChallenge").Child("LeaderBoard").RemoveValueAsync();
    }

    // get the winner from winner post database to show at each morning
    public void getdailchallengeWinner(string call_back, GameObject returnObj)
    {
        ArrayList readArray = new ArrayList();
        reference.Child("DailyChallenge").Child("DailychallengeWinner").GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        readArray = arrangeAllData("DailychallengeWinner", dict);
                    }
                }
                returnObj.SendMessage(call_back, readArray);
            }
            else
            {
                if (fbconnect.isInterNetConn)
                {
                    returnObj.SendMessage(call_back, readArray);
                }
            }
        });
    }
    // this function can change all the thing serverside and clientside so carfull
    public void removeOldWinner()
    {
        // Deletes the stored winner for every player, since it sits at the shared DailyChallenge
        // node.
        reference.Child("DailyChallenge").Child("DailychallengeWinner").RemoveValueAsync();
    }

    public void updatenewChallenge()
    {
        // This if guards the whole read call, so nothing happens offline.
        if (fbconnect.isInterNetConn)
            // change the getValue as dailyChallenge_next and update the info into dailychallenge
        // as new ItKnee event
        reference.Child("DailyChallenge").Child("dailyChallenge_next").GetValueAsync().ContinueWithOnMainThread(task =>
        {
            if (task.IsFaulted)
            {

            }
            else if (task.IsCompleted)
            {
                DataSnapshot snapshot = task.Result;
                if (snapshot.Value != null && snapshot.Exists)
                {
                    Dictionary<string, System.Object> dict = (Dictionary<string, object>)snapshot.Value;
                    if (dict.Count > 0)
                    {
                        ArrayList readArray = arrangeAllData("dailyChallenge", dict);
                        // Takes the first arranged row as a string array. It needs at least five
                        // entries, copied as team1, team2, ball, reward and wkt in that order, and
                        // the sixth field is stamped with the server-adjusted time.
                        string[] dailyChallenge_next = (string[])readArray[0];
                        string[] col = new string[] {"team1","team2","ball","reward","wkt","updateTime" };
                        string[] val = new string[] { dailyChallenge_next[0], dailyChallenge_next[1], dailyChallenge_next[2],dailyChallenge_next[3],dailyChallenge_next[4],getCurrentTime().ToString() };
                        Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();

                        for (int i = 0; i < col.Length; i++)
                        {
                            values[col[i]] = val[i];
                        }
                        // Merges into DailyChallenge/dailyChallenge, leaving other fields there as
                        // they were.
                        reference.Child("DailyChallenge").Child("dailyChallenge").UpdateChildrenAsync(values);
                    }
                }
            }
        });

    }
    /// <summary>
    /// Stores the text under Report, keyed by the server-adjusted time to the second, so two
    /// reports in the same second share a key and the later one overwrites "report".
    /// </summary>
    public void userReport(string val)
    {
        string[] col = new string[]{"report"};
        string[] value = new string[]{val};
        Dictionary<string, System.Object> values = new Dictionary<string, System.Object>();
        for (int i = 0; i < col.Length; i++)
        {
            values[col[i]] = value[i];
        }
        // In .NET custom formats '/' stands for the culture's date separator; where that is a
        // slash, Child reads the key as a date node holding a time node.
        reference.Child("Report").Child(getCurrentTime().ToString("dd-MM-yyyy/ HH:mm:ss")).UpdateChildrenAsync(values);
    }
    void OnApplicationQuit()
    {
    }
}
