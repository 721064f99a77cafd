/*
 * Loads the daily challenge settings from Remote Config and works out the winners list. Update
 * keeps fetching settings while maxovers is below 1, and fallback values end that loop when
 * fetching fails or is pending. Five seconds after start it reads a store flag. If the flag is
 * set, it ranks the leaderboard, writes up to eleven entries as comma-joined winner fields and
 * clears the flag. In every case it then reads the stored winner record into the public fields,
 * and isGetWinner tells showDailychallengeWinner they are ready.
 */
using Firebase.Analytics;
using Firebase.Database;
using Firebase.RemoteConfig;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Firebase.Auth;

public class getdailChallenge : stringFunctions
{
    private ArrayList list = new ArrayList();

    public bool _isgetChallenge;

    public MatchDetail detailObj;

    public int team1;

    public int team2;

    public int maxovers;

    public int maxwicket;

    public string reward;

    public int myScore;

    public DateTime updateTime;

    public string tourName;

    public bool isGetWinner;

    public string changeDB = "DailyChallenge";

    public string winnername = string.Empty;

    public string winnerFbid = string.Empty;

    public string winnerscore = string.Empty;

    public string winnerprice = string.Empty;

    public string winnerpriceCount = string.Empty;

    public string winnerImageUrl = string.Empty;

    public string winnerPriceGiven = string.Empty;

    public string giftObj;

    public string[] giftList;

    /// <summary>
    /// Holds the last flag read by iswinnerGenerated.
    /// </summary>
    private bool isWinnerGenerate;

    private void Start()
    {
        StartCoroutine(getChallengeWinner());
    }

    private IEnumerator getChallengeWinner()
    {
        yield return new WaitForSeconds(5);
        getTodaysWinner();

    }

    private void Update()
    {
        // Fewer than six configured balls gives 0 overs, so fetching repeats every frame while
        // online.
        if (maxovers < 1)
        {
            _isgetChallenge = false;
            if (detailObj.fbconnect.isInterNetConn)
            {
                getChallengeRemoteVal();
                
            }
        }
        else
        {
            _isgetChallenge = true;
        }
    }

    public void getChallengeRemoteVal()
    {
        // A zero cache time asks for fresh values. The continuation fills the fields only when the
        // task completes, and returns early if it was cancelled or faulted.
        FirebaseRemoteConfig.FetchAsync(TimeSpan.Zero).ContinueWith(delegate (Task fetchTask)
        {
            if (fetchTask.IsCanceled)
            {
                return;
            }
            if (fetchTask.IsFaulted)
            {
                return;
            }
            if (fetchTask.IsCompleted)
            {
                FirebaseRemoteConfig.ActivateFetched();
                string ballsValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Balls", null).StringValue;
                string rewardValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Reward", null).StringValue;
                string team1Value = FirebaseRemoteConfig.GetValue("Daily_Challenge_Team1", null).StringValue;
                string team2Value = FirebaseRemoteConfig.GetValue("Daily_Challenge_Team2", null).StringValue;
                string wicketsValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Wickets", null).StringValue;
                string tourValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Tour", null).StringValue;
                // Range(1, 10) returns 1 to 9, so values 6 to 9 swap the two teams, a 4 in 9
                // chance.
                if (UnityEngine.Random.Range(1, 10) > 5)
                {
                    team1 = stringtoint(team2Value);
                    team2 = stringtoint(team1Value);
                }
                else
                {
                    team1 = stringtoint(team1Value);
                    team2 = stringtoint(team2Value);
                }
                maxwicket = stringtoint(wicketsValue);
                reward = rewardValue;
                // Balls become whole overs by integer division: 18 balls gives 3 and 20 gives 3.
                maxovers = stringtoint(ballsValue) / 6;
                tourName = tourValue;
                
            }
            
        });
        // Runs straight after starting the fetch without waiting for it, so it acts on the status
        // of whichever fetch last finished.
        ConfigInfo info = FirebaseRemoteConfig.Info;
        switch (info.LastFetchStatus)
        {
            case LastFetchStatus.Success:
                {
                    FirebaseRemoteConfig.ActivateFetched();
                    string ballsValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Balls", null).StringValue;
                    string rewardValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Reward", null).StringValue;
                    string team1Value = FirebaseRemoteConfig.GetValue("Daily_Challenge_Team1", null).StringValue;
                    string team2Value = FirebaseRemoteConfig.GetValue("Daily_Challenge_Team2", null).StringValue;
                    string wicketsValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Wickets", null).StringValue;
                    string tourValue = FirebaseRemoteConfig.GetValue("Daily_Challenge_Tour", null).StringValue;
                    tourName = tourValue;
                    if (UnityEngine.Random.Range(1, 10) > 5)
                    {
                        team1 = stringtoint(team2Value);
                        team2 = stringtoint(team1Value);
                    }
                    else
                    {
                        team1 = stringtoint(team1Value);
                        team2 = stringtoint(team2Value);
                    }
                    maxwicket = stringtoint(wicketsValue);
                    reward = rewardValue;
                    maxovers = stringtoint(ballsValue) / 6;
                    // If activation succeeds, the configured team order replaces the random one
                    // chosen just above; otherwise the order is drawn again.
                    if (FirebaseRemoteConfig.ActivateFetched())
                    {
                        team1 = stringtoint(team1Value);
                        team2 = stringtoint(team2Value);
                        maxwicket = stringtoint(wicketsValue);
                        reward = rewardValue;
                        maxovers = stringtoint(ballsValue) / 6;
                    }
                    else
                    {
                        if (UnityEngine.Random.Range(1, 10) > 5)
                        {
                            team1 = stringtoint(team2Value);
                            team2 = stringtoint(team1Value);
                        }
                        else
                        {
                            team1 = stringtoint(team1Value);
                            team2 = stringtoint(team2Value);
                        }
                        maxwicket = stringtoint(wicketsValue);
                        reward = rewardValue;
                        maxovers = stringtoint(ballsValue) / 6;
                    }
                    break;
                }
            case LastFetchStatus.Failure:
                switch (info.LastFetchFailureReason)
                {
                    // A fetch error falls back to fixed defaults. Their 3 overs stop the polling
                    // in Update.
                    case FetchFailureReason.Error:
                        {
                            team1 = 1;
                            team2 = 2;
                            maxovers = 3;
                            reward = "bat_1";
                            maxwicket = 3;
                            break;
                        }
                    // When throttled, the fields keep whatever values they already had.
                    case FetchFailureReason.Throttled:
                        break;
                }
                break;
            case LastFetchStatus.Pending:
                {
                    team1 = 1;
                    team2 = 2;
                    maxovers = 3;
                    reward = "bat_1";
                    maxwicket = 3;
                    break;
                }
        }
    }

    public void getLeaderboard()
    {
        detailObj.getLeaderBoard("getDailyChallengeLeaderboard", base.gameObject);
    }

    public void getTodaysWinner()
    {
        
        detailObj.getTwoChild1Val("DailyChallenge", "Generatewinner", "iswinnerGenerated", base.gameObject);
    }
    /// <summary>
    /// stringtobool turns the stored flag text into the decision.
    /// </summary>
    public void iswinnerGenerated(string data)
    {
        isWinnerGenerate = stringtobool(data);
        
        if (isWinnerGenerate)
        {
            getLeaderboard();
            // The flag is cleared in the store after the ranking is requested.
            detailObj.updateTwoChild1Val("DailyChallenge", "Generatewinner", false.ToString());
        }
        else
        {
            getWinnerList();
        }
    }

    public void getDailyChallengeLeaderboard(ArrayList list)
    {
        int i;
        if (list.Count > 0)
        {
            // Swap sort by score, highest first. Scores 30, 50, 40 become 50, 30, 40 after i=0 and
            // 50, 40, 30 after i=1. Each entry's first item is a string array: score, id, name.
            for (i = 0; i < list.Count; i++)
            {
                for (int j = i + 1; j < list.Count; j++)
                {
                    ArrayList _i = (ArrayList)list[i];
                    int result = int.Parse(((string[])_i[0])[0]);
                    _i = (ArrayList)list[j];
                    int result2 = int.Parse(((string[])_i[0])[0]);
                    if (result2 > result)
                    {
                        ArrayList _item = (ArrayList)list[j];
                        list[j] = list[i];
                        list[i] = _item;
                    }
                }
            }
            // Values are appended with a trailing comma onto the current field contents. The break
            // runs after an entry is added, so entries 0 to 10 are written, eleven in all.
            for (i = 0; i < list.Count; i++)
            {
                ArrayList _i = (ArrayList)list[i];
                string[] detail = (string[])_i[0];
                winnername += detail[2];
                winnername += ",";
                winnerFbid += detail[1];
                winnerFbid += ",";
                winnerscore += detail[0];
                winnerscore += ",";
                // Every ranked entry gets the same prize, coin with count 400, and is marked not
                // yet given.
                winnerprice += "coin";
                winnerprice += ",";
                winnerpriceCount += "400";
                winnerpriceCount += ",";
                winnerImageUrl = winnerImageUrl + "http://graph.facebook.com/" + detail[1] + "/picture,";
                winnerPriceGiven += "false";
                winnerPriceGiven += ",";
                if (i >= 10)
                {
                    break;
                }
            }
            // Paths and values are parallel arrays, so entry n of each is one stored field.
            string[] dataPath_UserDeatail_dailychallenge = new string[]
            {
                    "name",
                    "FB_id",
                    "score",
                    "price",
                    "priceCount",
                    "url",
                    "givenState"
            };
            string[] dataValue_UserDeatail_dailychallenge = new string[]
            {
                    winnername,
                    winnerFbid,
                    winnerscore,
                    winnerprice,
                    winnerpriceCount,
                    winnerImageUrl,
                    winnerPriceGiven
            };
             detailObj.UpdateWinner_dailychallenge(dataPath_UserDeatail_dailychallenge, dataValue_UserDeatail_dailychallenge);
        }
       
        // Runs even when the leaderboard is empty, so the stored winners are still loaded.
        getWinnerList();
    }

    public void getWinnerList()
    {
        detailObj.getdailchallengeWinner("getDailyChallengeWinner", base.gameObject);
    }

    public void getDailyChallengeWinner(ArrayList list)
    {
        // Stored winner fields are in order: name, id, score, prize, prize count, image URL, given
        // state.
        if (list.Count > 0)
        {
            string[] detail = (string[])list[0];
            winnername = detail[0];
            winnerFbid = detail[1];
            winnerscore = detail[2];
            winnerprice = detail[3];
            winnerpriceCount = detail[4];
            winnerImageUrl = detail[5];
            winnerPriceGiven = detail[6];
        }
        // Set even when no record came back, so the display can react to empty winners.
        isGetWinner = true;
    }


}
