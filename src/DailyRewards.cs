/*
 * Runs the daily login reward flow: it loads this player's saved reward record, decides which of
 * seven day slots is due, shows the reward panel and saves each claim. Start launches getReward,
 * which retries every 10 seconds until time, login and network are ready, then loads the remote
 * reward lists and asks MatchDetail for the record. The record is handled in setRewardData. That
 * method works out the calendar-day gap since the last claim, sets dayCount and the chosen reward,
 * and calls SetUI. CollectReward and the sign-in reward methods then write flags back through
 * MatchDetail and grant items to its inventory.
 */
using System;
using System.Collections;
using Firebase.Auth;
using Firebase.Analytics;
using Firebase.RemoteConfig;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DailyRewards : stringFunctions
{
    public GameObject DailyRewads;

    public GameObject signinReward;

    public Text RewardName;

    public int Signin_reward_Coin_Count;

    public Text Signin_reward_Coin_text;

    public MatchDetail detailObj;

    public Text[] Daytext;

    /// <summary>
    /// Each day-slot array here, like Daytext, is indexed by slot and must be at least as long as
    /// nextDayBg, since that length bounds the loop in SetUI.
    /// </summary>
    public GameObject[] lastDayBg;

    public GameObject[] thisDayBg;

    public GameObject[] nextDayBg;

    public GameObject[] lastDayBtn;

    public GameObject[] thisDayBtn;

    public GameObject[] nextDayBtn;

    /// <summary>
    /// Zero-based slot of the reward now due, used to index type, Id and Count. It runs from 0 to 6
    /// and goes back to 0 after slot 6.
    /// </summary>
    public int dayCount;

    /// <summary>
    /// Record counter read from field 3 plus one. It stays 0 for a record created on this device,
    /// and CollectReward shows no ad in that case.
    /// </summary>
    private int noOfdays;

    public bool isShown;

    public bool isCollected;

    /// <summary>
    /// Read from the record, then replaced with the current time whenever a new day's reward is set
    /// up.
    /// </summary>
    public DateTime LastClaimDateTime;

    public FirebaseUser User;

    public bool isUserLogin;

    public FBAuth fbauth;

    private int i;

    private int texp;

    private bool init;

    public Image RewardImg;

    public Sprite[] RewardIcon_Bat;

    public Sprite[] rewardIcon_Energy;

    public Sprite reward_Coin;

    public string rewardType;

    public string rewardId;

    public string rewardCount;

    public Text uicoincount;

    /// <summary>
    /// Set as soon as setRewardData runs; fakRewardedataSet checks it to decide whether its
    /// fallback is still needed.
    /// </summary>
    private bool isRewardGetfromdb;

    public GameObject tutorialObj_start;

    public dailchallengeManager _dailchallenge;
    public GameObject gift;

    /// <summary>
    /// Seven default entries that getRemoteValue replaces as whole arrays. Because dayCount can
    /// reach 6, each remote list needs at least seven comma-separated entries.
    /// </summary>
    public string[] type = new string[7];

    public string[] Id = new string[7];

    public string[] Count = new string[7];

    private void Start()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        init = false;
        noOfdays = 0;
        dayCount = 0;
        isCollected = false;
        isShown = false;
        isCollected = false;
        // Nothing else starts the reward flow; the coroutine keeps rescheduling itself until its
        // conditions hold.
        StartCoroutine(getReward());
    }

    private IEnumerator getReward()
    {
        yield return new WaitForSeconds(10);
        // All four conditions must hold; otherwise the else branch starts a fresh copy of this
        // coroutine, so checks repeat every 10 seconds.
        if (detailObj.istimeFeach && (fbauth.isUserLogin && fbauth.fb.isInterNetConn))
        {

            // When the reward is already collected, the coroutine ends here and does not
            // reschedule, so no lookup happens.
            if (!isCollected)
            {
                isRewardGetfromdb = false;
                // The remote lists are loaded first so that setRewardData can index them by
                // dayCount.
                getRemoteValue();
                // The first string names the method on this object that is meant to receive the
                // record list.
                detailObj.getDailyRewads("setRewardData", gameObject);
            }
        }
        else
        {
            StartCoroutine(getReward());
        }
    }

    private IEnumerator fakRewardedataSet()
    {
        // After 30 seconds with no record, an empty list is passed in, which takes the new-player
        // branch of setRewardData.
        yield return new WaitForSeconds(30);
        if (!isRewardGetfromdb)
        {
            if (!isRewardGetfromdb)
            {
                setRewardData(new ArrayList());
            }
        }
        else
        {
            yield break;
        }
    }

    public void compeleteTut()
    {
        // The tutorial flag is stored locally and in the user record, so both agree.
        PlayerPrefs.SetString("carrer_tut_compelete", true.ToString());
        detailObj.isTutorialCompelete = true;
        string[] updatePath = new string[] { "isTutorialCompelete"};
        string[] updateValue = new string[] { detailObj.isTutorialCompelete.ToString() };
        detailObj.updateUserDeatils(updatePath, updateValue);
    }

    /// <summary>
    /// The record is list[0] as a string array. Field 0 is the day slot, 1 the collected flag, 2
    /// the last claim time, 3 the counter, 4 tutorial done, 5 sign-in coins taken and 6 the
    /// tutorial stage. bool.Parse accepts only true/false text (any case) and throws on anything
    /// else.
    /// </summary>
    public void setRewardData(ArrayList list)
    {
        DateTime currentTime = detailObj.getCurrentTime();
        isRewardGetfromdb = true;
        if (list.Count > 0)
        {
            string[] Detail = (string[])list[0];
            LastClaimDateTime = DateTime.Parse(Detail[2]);
            detailObj.isTutorialCompelete = bool.Parse(Detail[4]);
            detailObj.isSigninCoinColl = bool.Parse(Detail[5]);
            if (!detailObj.isSigninCoinColl)
            {
                RewardName.text = "Signin Reward";
                Signin_reward_Coin_Count = int.Parse(FirebaseRemoteConfig.GetValue("Signin_reward_Coin_Count").StringValue);
                if (detailObj.isAnonymousUser)
                {
                    RewardName.text = "Gust Reward";
                    // Integer division, so 1001 coins becomes 500 for an anonymous player.
                    Signin_reward_Coin_Count = Signin_reward_Coin_Count / 2;
                }
                Signin_reward_Coin_text.text = Signin_reward_Coin_Count + "  Coins";
            }
            // Panels open only once the inventory reports it is loaded; several later branches
            // check the same flag.
            if (!detailObj.isSigninCoinColl && detailObj.myInventry.isCommonget)
            {
                signinReward.SetActive(true);
            }
            detailObj.tutorialStage = Detail[6];
            // Subtracting the two .Date values ignores time of day. A claim at 23:59 followed by a
            // check at 00:01 gives 1.0, and a later clock gives a negative number, which falls to
            // the reset branch.
            double totalsec = (currentTime.Date - LastClaimDateTime.Date).TotalDays;
            // Same day: only the stored flag is restored. The gift shows if today's reward is
            // still unclaimed, and the panel stays hidden.
            if (totalsec == 0.0)
            {
                isCollected = bool.Parse(Detail[1]);
                if (!bool.Parse(Detail[1]))
                {
                    gift.SetActive(true);
                }
                DailyRewads.SetActive(false);
            }
            else if (totalsec == 1.0)
            {
                // Consecutive day. A stored slot of 3 becomes 4, and 5 becomes 6. A stored slot of
                // 6 is greater than 5, so the streak starts again at 0.
                if (int.Parse(Detail[0]) > 5)
                {
                    dayCount = 0;
                }
                else
                {
                    dayCount = int.Parse(Detail[0]);
                    dayCount++;
                }
                LastClaimDateTime = detailObj.getCurrentTime();
                noOfdays = int.Parse(Detail[3]) + 1;
                isCollected = false;
                rewardType = type[dayCount];
                rewardId = Id[dayCount];
                rewardCount = Count[dayCount];
                // If the previous reward was never claimed, only the gift is shown; otherwise the
                // day panel opens.
                if (!bool.Parse(Detail[1]))
                {
                    gift.SetActive(true);
                }
                else if (detailObj.myInventry.isCommonget)
                {
                    SetUI();
                }
            }
            else
            {
                // A gap of two or more days, or a negative gap, restarts the streak at slot 0 but
                // still carries the counter forward.
                dayCount = 0;
                rewardType = type[dayCount];
                rewardId = Id[dayCount];
                rewardCount = Count[dayCount];
                LastClaimDateTime = detailObj.getCurrentTime();
                noOfdays = int.Parse(Detail[3]) + 1;
                isCollected = false;
                if (!bool.Parse(Detail[1]))
                {
                    gift.SetActive(true);
                }
                else if (detailObj.myInventry.isCommonget)
                {
                    SetUI();
                }
            }
        }
        else
        {
            // No record exists yet. The sign-in amount is fetched only if it has not been set
            // already in this session.
            if (Signin_reward_Coin_Count == 0)
            {
                Signin_reward_Coin_Count = int.Parse(FirebaseRemoteConfig.GetValue("Signin_reward_Coin_Count").StringValue);
                if (detailObj.isAnonymousUser)
                {
                    Signin_reward_Coin_Count = Signin_reward_Coin_Count / 2;
                }
                Signin_reward_Coin_text.text = Signin_reward_Coin_Count + "  Coins";
            }
            // The local PlayerPrefs flag decides whether sign-in coins are still due. The default
            // "false" treats a device with no saved flag as not yet rewarded.
            if (!bool.Parse(PlayerPrefs.GetString("isSigninCoinColl", "false")))
            {
                if (detailObj.myInventry.isCommonget)
                {
                    detailObj.isSigninCoinColl = false;
                    signinReward.SetActive(true);
                    detailObj.isTutorialCompelete = false;
                    DailyRewads.SetActive(false);
                    // Saves the first claim straight away, which writes a new record with the
                    // field values held at this point.
                    CollectReward();
                }
            }
            else
            {
                detailObj.isSigninCoinColl = true;
                detailObj.isTutorialCompelete = true;
            }
            dayCount = 0;
            noOfdays = 0;
            detailObj.tutorialStage = string.Empty;
            detailObj.isAdFreeUser = false;
            rewardType = type[dayCount];
            rewardId = Id[dayCount];
            rewardCount = Count[dayCount];
            isCollected = false;
            LastClaimDateTime = detailObj.getCurrentTime();
            // Opens the day panel for slot 0 even though the sign-in branch above hid it.
            SetUI();
            
        }
        // Runs for both branches: the local tutorial flag is rewritten from detailObj, and the
        // tutorial only starts once the inventory is loaded.
        if (!detailObj.isTutorialCompelete && detailObj.myInventry.isCommonget)
        {
            PlayerPrefs.SetString("carrer_tut_compelete", false.ToString());
            tutorialObj_start.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetString("carrer_tut_compelete", true.ToString());
        }
    }

    public void getRemoteValue()
    {
        // Each key holds a comma-separated list, and position n in each list describes day slot n.
        string typeValue = FirebaseRemoteConfig.GetValue("DailyRewardType").StringValue;
        type = stringtoarray(typeValue, ",");
        string idsValue = FirebaseRemoteConfig.GetValue("RewardIds").StringValue;
        Id = stringtoarray(idsValue, ",");
        string countValue = FirebaseRemoteConfig.GetValue("DailyRewardCount").StringValue;
        Count = stringtoarray(countValue, ",");
    }

    public void SetUI()
    {
        // texp always equals i here, so the labels read Day 1 to Day N.
        texp = 0;
        for (i = 0; i < nextDayBg.Length; i++)
        {
            Daytext[i].text = "Day " + (texp + 1);
            texp++;
            // With dayCount 2, slots 0 and 1 get the past look, slot 2 the current look (only
            // while it is uncollected), and slots 3 and up the upcoming look.
            if (i < dayCount)
            {
                lastDayBg[i].SetActive(true);
                lastDayBtn[i].SetActive(true);
            }
            if (i == dayCount)
            {
                if (!isCollected)
                {
                    thisDayBg[i].SetActive(true);
                    thisDayBtn[i].SetActive(true);
                }
            }
            if (i > dayCount)
            {
                nextDayBg[i].SetActive(true);
                nextDayBtn[i].SetActive(true);
            }
        }
        if (rewardType == "bat")
        {
            // Reward ids are 1-based, so id 1 selects sprite index 0, and id 0 would throw.
            RewardImg.sprite = RewardIcon_Bat[stringtoint(rewardId) - 1];
            uicoincount.text = "Collect " + RewardIcon_Bat[stringtoint(rewardId) - 1].name + "  Bat";
        }
        else if (rewardType == "energy")
        {
            uicoincount.text = rewardIcon_Energy[stringtoint(rewardId) - 1].name + "  Energy";
            
            RewardImg.sprite = rewardIcon_Energy[stringtoint(rewardId) - 1];
        }
        else
        {
            RewardImg.sprite = reward_Coin;
            // For coins the amount comes straight from the Count list for today's slot.
            uicoincount.text = Count[dayCount].ToString() + "  Coins";
        }
        DailyRewads.SetActive(true);
    }

    public void CollectReward()
    {
        // A rewarded ad runs before every claim except on a record with a zero counter.
        if (noOfdays != 0)
        {
            detailObj.adsApi.ShowRewardAd("none");
        }
        isCollected = true;
        // The analytics event is logged only for a signed-in, online, non-anonymous player.
        if (detailObj.isLogin && detailObj.fbconnect.isInterNetConn && !detailObj.isAnonymousUser)
        {
            FirebaseAnalytics.LogEvent("Reward_collected", "users", FirebaseAuth.DefaultInstance.CurrentUser.UserId);
        }
        // The paths and values are parallel arrays, so entry n of each goes together; reordering
        // one without the other corrupts the record. The time written is taken fresh, not copied
        // from LastClaimDateTime.
        string[] updatePath = new string[]
        {
                "dayCount",
                "isRewadsCollected",
                "LastClaimDateTime",
                "noOfdays",
                "isTutorialCompelete",
                "tutorialStage",
                "isAdFreeUser",
                "username"
        };
        string[] updateValue = new string[]
        {
                dayCount.ToString(),
                isCollected.ToString(),
                detailObj.getCurrentTime().ToString(),
                noOfdays.ToString(),
                detailObj.isTutorialCompelete.ToString(),
                detailObj.tutorialStage,
                detailObj.isAdFreeUser.ToString(),
                FirebaseAuth.DefaultInstance.CurrentUser.DisplayName
        };
        detailObj.updateUserDeatils(updatePath, updateValue);
        // The item is granted after the record is written, using the id and count parsed from this
        // slot's remote entries.
        detailObj.myInventry.rewardCollected(rewardType, stringtoint(rewardId), stringtoint(rewardCount));
        DailyRewads.SetActive(false);
    }

    public void UpdateUserData()
    {
        string[] updatePath = new string[] { "isTutorialCompelete", "isSigninCoinColl", "tutorialStage", "isAdFreeUser" };
        string[] updateValue = new string[] {detailObj.isTutorialCompelete.ToString(),
                detailObj.isSigninCoinColl.ToString(),
                detailObj.tutorialStage,
                detailObj.isAdFreeUser.ToString() };
        detailObj.updateUserDeatils(updatePath, updateValue);
    }

    public void setAsRewardCollected(bool isColl)
    {
        // Only an uncollected state is saved to the store and shows the gift; true just changes
        // the local flag.
        isCollected = isColl;
        if (!isCollected)
        {
            string[] updatePath = new string[] { "isRewadsCollected" };
            string[] updateValue = new string[] { false.ToString() };
            detailObj.updateUserDeatils(updatePath, updateValue);
            gift.SetActive(true);
        }
    }

    public void AccountLinkReward()
    {
        // The local flag is set even when no reward is given.
        PlayerPrefs.SetString("isSigninCoinColl", "true");
        // Only amounts above 5000 trigger the panel and a claim. The amount is then capped, so
        // 8000 becomes 5000 for a later Signin_reward_Coll.
        if (Signin_reward_Coin_Count > 5000)
        {
            signinReward.SetActive(true);
            detailObj.isSigninCoinColl = false;
            detailObj.isTutorialCompelete = false;
            DailyRewads.SetActive(false);
            CollectReward();
            Signin_reward_Coin_Count = 5000;
        }
    }

    public void Signin_reward_Coll()
    {
        if (detailObj.isLogin && detailObj.fbconnect.isInterNetConn && !detailObj.isAnonymousUser)
        {
            FirebaseAnalytics.LogEvent("SignIn_Reward_collected", "users", FirebaseAuth.DefaultInstance.CurrentUser.UserId);
        }
        // The flag is saved to the store and to PlayerPrefs, so both the record path and the local
        // path in setRewardData see the coins as taken.
        detailObj.isSigninCoinColl = true;
        string[] updatePath = new string[] { "isSigninCoinColl" };
        string[] updateValue = new string[] { detailObj.isSigninCoinColl.ToString() };
        detailObj.updateUserDeatils(updatePath, updateValue);
        // Sign-in coins are granted as item id 1 with the current amount, which may already be
        // halved or capped.
        detailObj.myInventry.rewardCollected("coin", 1, Signin_reward_Coin_Count);
        PlayerPrefs.SetString("isSigninCoinColl", "true");
    }
}
