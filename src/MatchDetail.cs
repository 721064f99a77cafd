/*
 * Holds the state of the current match and player profile in one object that persists across
 * scenes: team and captain names, textures and flags, innings and over limits, mode flags and tour
 * details, mostly through plain getters and setters. Scene changes go through setNextScene and
 * loadStart, which keep this object alive with DontDestroyOnLoad and load the Loader scene,
 * leaving the target name readable through getNextLoader. The current tour row is fetched through
 * the inherited database layer by naming setCurrentTourDetail as the callback, cached in
 * currentTourDetail, and cleared by reopenProfile so the next request reads it again. Sound
 * settings come from PlayerPrefs, and connectivity from device reachability and a web request.
 */
using Store;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MatchDetail : Database
{
    public string lastmatchPlayed = string.Empty;  // for weekly loop
    public string MyTeamName = "Ind";  // current Country
    public bool isAnonymousUser;
    public string OppTeamName = "Aus";  // current Opposition 
    private string myCapNam = "Kohli";  // Current Cap
    private string OppCapNam = "Smith";  // Current Opp Cap
    public bool islastMatchWin;
    public int myCurrentRang;
    public string myTeamName_short;
    public string myOppTeamName_short;

    public string tutorialStage;  //None,startTut,firstMatch...completed
    public bool isTutorialCompelete = true;
    public bool isSigninCoinColl = true;
    private bool isTest;  // bool for Test matches

    public bool ismatchstart;
    public bool ishavemsgToShow;

    public Texture myTexture;
    public Texture OppTexture;

    public Texture myTexture_props;
    public Texture OppTexture_props;
    public string notificationToken;

    public Sprite myTexture_selection;
    public Sprite OppTexture_selection;

    private Sprite myFlag;
    private Sprite OppFlag;

    public Sprite myFlag_new;
    public Sprite OppFlag_new;
    public Sprite myteamStrip;
    public Sprite oppteamStrip;

    private Sprite[] flags_myTeam;
    private Sprite[] flags_myOpp;

    public string msg = string.Empty;
    public List<string[]> myPlayerList = new List<string[]>();
    public List<string[]> oppPlayerList = new List<string[]>();

    public int myInnings = 1;    // 0 => Second Innings   1=> First Innings
    public int myLastInnings;    // 0 => Second Innings   1=> First Innings
    public bool isTestMatch = true;
    public string id = "1";
    public int myBat_id = 1; // my Mathc id , only useful for each game Test , ODI , T20

    # region cricbuzz set groups
    public GameObject SoundObj;
    private string sceneName = string.Empty;
    public bool isAdFreeUser = false;
    public bool isCap;
    public bool isquickplay = false;
    public bool isproCricket = false;
    public bool isAllPlay = false;
    public bool ishomePlay = false;
    public bool isTutorialPlay = false;
    public string match_id = string.Empty;
    public bool isOneandOne = false;
    public int oppWinCount;
    public int myWinCount;
    public int tieCount;
    public bool islastMatch = false;
    public ScoreCardManager Scores;
    public CustomNotification _notification;
    public fixtureandCallender fixtureObj;
    public seasonSummary seasonObj;
    public bool isfinal = false;
    public bool isSeasonEnd = false;
    public bool issemifinal = false;
    public bool isLeague = false;
    public myInventryList myInventry;
    public startlevelandSponsor sponsors;
    public skilCalculater skilCal;
    public relactionshipCal _relaction;
    public marketLogin _market;
    public int myCurrentMatch;
    public bool isEliminate = false;
    public int myCurrentPosOnTour;

    public string matchTable = "fixture";  // for search match  - > fixture , search_fixture
    public string search_id = string.Empty;
    public string lastClicked = "none";   // do not delete
    public string _msg = string.Empty;

    public goals _goalObj;
    public bool isgoalMatch;
    public string goalMsg;
    private bool ismusicOn = true;
    private bool issoundOn = true;
    private float soundVolume = 1.0f;

    public menuSounds BgSound;
    public bool isDrop = false;
    public gameFinance _finance;
    public bool isMyteamWin;
    public bool isMOM;

    public Texture stadiummyflag;
    public Texture stadiumoppflag;

    public GameObject tutObj;
    private DailyRewards rewardsDetail;
    public UnityAds adsApi;
    public InAppMessages inGameMessage;
    private bool isAutoskiptut;

    public bool isLogin;

    public string myCapton = string.Empty;
    public string oppCapton = string.Empty;
    public string returnFn_profile = string.Empty;
    public GameObject returnObj_profile;
    public int crowdCount;
    public bool isNewSeason;
    public int NewSeasonShowCount;
    public bool isSelfWin;
    public string toosInfo;

    public int playerAge;
    public int challenge4count;
    public int challenge6count;
    public int challengeTargetRun;
    public string challengeReward;
    public string chalangeDetail;
    public int currentchallengeid = 1;
    public int[] challenge_entrydetail = new int[4];
    public Sprite rewardSprite;
    public bool challenge_istarget = false;
    public bool isChallengeCompelete;

    public Color myteamColor;
    public Color oppteamColor;
    public Sprite myScoreFlag;
    public Sprite oppScoreFlag;

    private GameObject currentstadium;
    private string currentTourInfo = string.Empty;
    private string stadiumName = string.Empty;
    private string place = string.Empty;
    private string[] currentTourDetail;

    /// <summary>
    /// Fifteen slots, of which getmyPlayerlist fills only the first five; the same array is
    /// returned on every call, so callers share it and each later call overwrites it.
    /// </summary>
    private string[][] myList = new string[15][];
    private string[][] myOppList = new string[15][];
    private ArrayList last10Matches = new ArrayList();
    private ArrayList newsData = new ArrayList();
    private string nextLoadingScreen = string.Empty;
    public string matchTitle = string.Empty;
    public string matchInfo = string.Empty;
    public string stadiumDetail = string.Empty;
    public int logoId;
    public int maxMatchCount;
    public int myTeamStoreId;
    public int oppTeamStoreId = 1;
    #endregion
    public getdailChallenge dailychallenge;
    /// <summary>
    /// Over limit per innings, 5 until setMaxOver changes it; getMaxOvers and getMaxOver both
    /// return this value.
    /// </summary>
    private int maxOver = 5;
    /// <summary>
    /// Runs Start_database first, then seeds the connectivity flag from device reachability, which
    /// only tells whether a network route exists; check later sets the flag again from a real
    /// request.
    /// </summary>
    void Start()
    {
        Start_database();
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            fbconnect.isInterNetConn = false;
        }
        else
        {
            fbconnect.isInterNetConn = true;
        }

        // An empty musicSetting marks a first run, so all the defaults are written together;
        // currentQuality is rewritten with its stored value or 2, so 2 is stored only when no
        // value existed.
        if (PlayerPrefs.GetString("musicSetting", string.Empty) == string.Empty || PlayerPrefs.GetString("musicSetting", string.Empty) == null)
        {
            // bool.ToString gives "True", which the bool.Parse calls in delayedStartLoading
            // accept.
            PlayerPrefs.SetString("musicSetting", true.ToString());
            PlayerPrefs.SetString("soundSetting", true.ToString());
            PlayerPrefs.SetString("vibrateSetting", true.ToString());
            PlayerPrefs.SetFloat("volume", 1.0f);
            PlayerPrefs.SetInt("currentQuality", PlayerPrefs.GetInt("currentQuality", 2));
        }
    }

    public void waitForStart()
    {
        delayedStartLoading();
    }

    /// <summary>
    /// Marks the tutorial as ended and hides tutObj, logging instead of throwing if tutObj is
    /// unassigned. It then starts the main menu load or shows the tutorial, depending on the stored
    /// flag, and finally loads the music and sound flags.
    /// </summary>
    public void delayedStartLoading()
    {
        try
        {
            PlayerPrefs.SetString("istutorielEnd", "yes");
            tutObj.SetActive(false);

        }
        catch (System.Exception ex)
        {
            Debug.Log(ex);
        }
        if (PlayerPrefs.GetString("istutorielEnd", "no") == "yes")
        {
            isAutoskiptut = true;
            try
            {
                tutObj.SetActive(false);
            }
            catch (System.Exception ex)
            {
                Debug.Log(ex);
            }

            StartFirstLoading();
        }
        else
        {
            tutObj.SetActive(true);
        }

        // bool.Parse accepts "True" or "False" in any letter case and throws FormatException on
        // any other stored text.
        ismusicOn = bool.Parse(PlayerPrefs.GetString("musicSetting", "true"));
        issoundOn = bool.Parse(PlayerPrefs.GetString("soundSetting", "true"));
    }

    public void StartFirstLoading()
    {
        PlayerPrefs.SetString("istutorielEnd", "yes");
        StartCoroutine(startloadmainmenu());
    }


    /// <summary>
    /// The 0.1 s wait moves the scene switch to a later frame so the caller's frame completes
    /// first; WaitForSeconds uses scaled time, so with Time.timeScale at 0 the load never happens.
    /// </summary>
    IEnumerator startloadmainmenu()
    {
        yield return new WaitForSeconds(0.1f);
        setNextScene("MainMenu");
        loadStart();
    }
    public void waitForLogout()
    {
        StartCoroutine(startloadFirstLoad());
    }

    /// <summary>
    /// Loader and then MainMenu are stored half a second apart, so only MainMenu is the stored next
    /// scene when loadStart runs.
    /// </summary>
    IEnumerator startloadFirstLoad()
    {
        yield return new WaitForSeconds(0.1f);
        setNextScene("Loader");
        yield return new WaitForSeconds(0.5f);
        setNextScene("MainMenu");
        loadStart();
    }

    /// <summary>
    /// Clears the one-and-one series tallies and the last-match flag so a new series starts from
    /// zero.
    /// </summary>
    public void resetOneAndOneData()
    {
        isOneandOne = false;
        oppWinCount = 0;
        myWinCount = 0;
        tieCount = 0;
        islastMatch = false;
    }
    public void setMaxOver(int val)
    {
        maxOver = val;
    }
    public int getMaxOvers()
    {
        return maxOver;
    }
    public void setMyteamName(string val)
    {
        MyTeamName = val;
    }
    public string getMyteamName()
    {
        return MyTeamName;
    }
    public void setMyteamName_short(string val)
    {
        myTeamName_short = val;
    }
    public string getMyteamName_short()
    {
        return myTeamName_short;
    }
    public void setOppTeamName(string val)
    {
        OppTeamName = val;
    }
    public string getOppTeamName()
    {
        return OppTeamName;
    }
    /// <summary>
    /// Alias of setOppTeamName; this pair and getOppTeamName both read and write OppTeamName.
    /// </summary>
    public void setMyOppteamName(string val)
    {
        OppTeamName = val;
    }
    public string getMyOppteamName()
    {
        return OppTeamName;
    }
    public void setMyOppteamName_short(string val)
    {
        myOppTeamName_short = val;
    }
    public string getMyOppteamName_short()
    {
        return myOppTeamName_short;
    }
    public void setmyCapNam(string val)
    {
        myCapNam = val;
    }
    public string getmyCapNam()
    {
        return myCapNam;
    }
    public void setOppCapNam(string val)
    {
        OppCapNam = val;
    }
    public string getOppCapNam()
    {
        return OppCapNam;
    }
    public void setMyTexture(Texture val)
    {
        myTexture = val;
    }
    public Texture getMyTexture()
    {
        return myTexture;
    }
    public void setMyTexture_props(Texture val)
    {
        myTexture_props = val;
    }
    public Texture getMyTexture_props()
    {
        return myTexture_props;
    }
    public void setOppTexture(Texture val)
    {
        OppTexture = val;
    }
    public Texture getOppTexture()
    {
        return OppTexture;
    }
    public void setOppTexture_props(Texture val)
    {
        OppTexture_props = val;
    }
    public Texture getOppTexture_props()
    {
        return OppTexture_props;
    }
    public void setmyFlag(Sprite val)
    {
        myFlag = val;
    }
    public void setOppFlag(Sprite val)
    {
        OppFlag = val;
    }
    public Sprite getOppFlag()
    {
        return OppFlag;
    }
    public Sprite getmyFlag()
    {
        return myFlag;
    }
    public void setMyteamflags(Sprite[] val)
    {
        flags_myTeam = val;
    }
    public Sprite[] getMyteamflags()
    {
        return flags_myTeam;
    }
    public void setMyoppteamflags(Sprite[] val)
    {
        flags_myOpp = val;
    }
    public Sprite[] getMyoppteamflags()
    {
        return flags_myOpp;
    }
    public void setsearchId(string val)
    {
        search_id = val;
    }
    public void setMyBatId(int val)
    {
        myBat_id = val;
    }
    public void setmyInn(int val)
    {
        myInnings = val;
    }
    public int getmyInn()
    {
        return myInnings;
    }
    public void setMyCaptonState(bool val)
    {
        isCap = val;
    }
    /// <summary>
    /// Same value as getMaxOvers.
    /// </summary>
    public int getMaxOver()
    {
        return maxOver;
    }
    /// <summary>
    /// Delegates to Scores, which must be assigned or a NullReferenceException is thrown.
    /// </summary>
    public string nameForSave()
    {
        return Scores.getTournameforsave();
    }
    public void setSound(bool val)
    {
        issoundOn = val;
    }
    public void setmusic(bool val)
    {
        ismusicOn = val;
    }
    public bool getsound()
    {
        return issoundOn;
    }
    public bool getmusic()
    {
        return ismusicOn;
    }
    public float getVolume()
    {
        return soundVolume;
    }
    /// <summary>
    /// Stores the name both in sceneName and as the next scene, then goes through the Loader scene;
    /// getSceneName later returns the same name.
    /// </summary>
    public void MoveNextScene(string name)
    {
        sceneName = name;
        DontDestroyOnLoad(gameObject);
        setNextScene(sceneName);
        loadStart();
    }
    /// <summary>
    /// Besides returning the stored name, this also marks the object to be kept across scene loads.
    /// </summary>
    public string getSceneName()
    {
        DontDestroyOnLoad(gameObject);
        return sceneName;
    }
    public void setCurrentTourInfo(string val)
    {
        currentTourInfo = val;
    }
    public string getCurrentTourInfo()
    {
        return currentTourInfo;
    }
    public void setStadiumName(string val)
    {
        stadiumName = val;
    }
    public void setStadiumPlace(string val)
    {
        place = val;
    }
    public string getStadiumName()
    {
        return stadiumName;
    }
    public string getStadiumPlace()
    {
        return place;
    }
    public void setStadium(GameObject obj)
    {
        currentstadium = obj;
    }
    public GameObject getStadium()
    {
        return currentstadium;
    }
    /// <summary>
    /// Copies the first five rows of myPlayerList into the shared myList; myPlayerList must hold at
    /// least five rows or the indexer throws ArgumentOutOfRangeException. Rows 5 to 14 of the
    /// result stay null.
    /// </summary>
    public string[][] getmyPlayerlist()
    {
        myList[0] = myPlayerList[0];
        myList[1] = myPlayerList[1];
        myList[2] = myPlayerList[2];
        myList[3] = myPlayerList[3];
        myList[4] = myPlayerList[4];
        return myList;
    }
    /// <summary>
    /// Same five-row copy for the opposition, with the same minimum of five rows in oppPlayerList.
    /// </summary>
    public string[][] getmyOppPlayerlist()
    {
        myOppList[0] = oppPlayerList[0];
        myOppList[1] = oppPlayerList[1];
        myOppList[2] = oppPlayerList[2];
        myOppList[3] = oppPlayerList[3];
        myOppList[4] = oppPlayerList[4];
        return myOppList;
    }
    /// <summary>
    /// Reads the innings from Scores, so Scores must be assigned.
    /// </summary>
    public int getCurrentInnings()
    {
        return Scores.currentInn;
    }
    public string[] getCurrentTour()
    {
        return currentTourDetail;
    }

    /// <summary>
    /// Queries only when nothing is cached. The result comes back by name to setCurrentTourDetail
    /// through CallBackObj and CallBackFn, which is why both are set before getCurrentTourFromDB is
    /// called. reopenProfile clears the cache so the next call queries again.
    /// </summary>
    public void getCurrenttourDetailFromDB()
    {
        if (currentTourDetail == null)
        {
            CallBackObj = gameObject;
            CallBackFn = "setCurrentTourDetail";
            getCurrentTourFromDB();
        }
    }

    /// <summary>
    /// Saves a four-field row: profile, tour name, "none" and the offered team.
    /// </summary>
    public void Update_currentTour(string tourname, string offerTeam)
    {
        insertCurrentTour(new string[] { currentProfile.ToString(), tourname, "none", offerTeam });
        // The loaded tour follows the saved one, as when it is read back.
        setCurrentTourDetail(new ArrayList { new string[] { currentProfile.ToString(), tourname, "none", offerTeam } });
    }

    /// <summary>
    /// Receives the tour rows and uses only the first one; its second field, the tour stage, is
    /// also written to PlayerPrefs under a key that ends with the profile.
    /// </summary>
    public void setCurrentTourDetail(ArrayList List)
    {
        // No row means the profile has no tour yet, so it starts at the "selection" stage and that
        // row is written to the database.
        if (List.Count == 0)
        {
            PlayerPrefs.SetString("playerCurrendStand_for_team" + currentProfile, "selection");
            currentTourDetail = new string[4] { currentProfile, "selection", "none", "offerName" };
            insertCurrentTour(new string[] { currentProfile.ToString(), "selection", "none", "none" });
        }
        else
        {
            // Throws InvalidCastException if the first row is not a string array.
            currentTourDetail = (string[])List[0];
            PlayerPrefs.SetString("playerCurrendStand_for_team" + currentProfile, currentTourDetail[1]);
        }

        // Optional follow-up: when both a return object and a method name are set, that method is
        // invoked on the object by name after the tour is stored. The Unity object test also
        // treats a destroyed object as absent.
        if (returnObj_profile && returnFn_profile != string.Empty)
        {
            returnObj_profile.SendMessage(returnFn_profile);
        }
    }
    public void setLast10Matches(ArrayList list)
    {
        last10Matches = list;
    }
    public ArrayList getLast10Matches()
    {
        return last10Matches;
    }
    public void setNews(ArrayList val)
    {
        newsData = val;
    }
    public ArrayList getNewsData()
    {
        return newsData;
    }
    /// <summary>
    /// Clears the list in place, so a caller still holding the list from getNewsData sees it empty
    /// too.
    /// </summary>
    public void clearNewsData()
    {
        newsData.Clear();
    }
    public void setNextScene(string val)
    {
        nextLoadingScreen = val;
    }
    public string getNextLoader()
    {
        return nextLoadingScreen;
    }
    /// <summary>
    /// Loads the Loader scene in Single mode, which unloads the other scenes; DontDestroyOnLoad
    /// keeps this object and its state through the switch.
    /// </summary>
    public void loadStart()
    {
        DontDestroyOnLoad(gameObject);
        SceneManager.LoadScene("Loader", LoadSceneMode.Single);
    }
    /// <summary>
    /// Finds DailyRewards on the object named dailychallengeManager once and caches it; if no such
    /// object exists, Find returns null and GetComponent throws. The flag is set before
    /// UpdateUserData is called.
    /// </summary>
    public void makeMeAsAdFreeUser()
    {
        if (!rewardsDetail)
        {
            rewardsDetail = GameObject.Find("dailychallengeManager").GetComponent<DailyRewards>();
        }

        isAdFreeUser = true;

        rewardsDetail.UpdateUserData();
    }
    /// <summary>
    /// All four referenced managers must be assigned; the first missing one throws, and the
    /// managers after it are not reset.
    /// </summary>
    public void resetdefault()
    {
        sponsors.ResetSponser();
        _goalObj.resetGoal();
        skilCal.resetSkil();
        myInventry.resetInventry();
    }

    /// <summary>
    /// Runs both when the application gains focus and when it loses it, each time starting a fresh
    /// connectivity check.
    /// </summary>
    void OnApplicationFocus(bool focus)
    {
        temp = 0;
        StartCoroutine(check());
    }
    private int temp;
    /// <summary>
    /// Requests a fixed external page and tests only isNetworkError, so a reply with an HTTP error
    /// status still counts as connected.
    /// </summary>
    IEnumerator check()
    {
        UnityWebRequest webRequest = UnityWebRequest.Get("https://www.google.com/");
        yield return webRequest.SendWebRequest();

        if (webRequest.isNetworkError)
        {
            fbconnect.isInterNetConn = false;
            // internetObj is shown only while temp is below 1, and only when both fbconnect and
            // its internetObj exist.
            if (temp < 1)
            {
                if (fbconnect && fbconnect.internetObj)
                {
                    fbconnect.internetObj.SetActive(true);
                }
            }
        }
        else
        {
            fbconnect.isInterNetConn = true;
        }
    }

    /// <summary>
    /// Dropping the cached tour forces getCurrenttourDetailFromDB to query again on its next call.
    /// </summary>
    public void reopenProfile()
    {
        currentTourDetail = null;
        ismatchstart = false;
    }

    public void resetMainmenu()
    {
        if (nextLoadingScreen == "nextLoadingScreen")
        {
            DontDestroyOnLoad(gameObject);
            SceneManager.LoadScene("Loader");
        }
    }
}
