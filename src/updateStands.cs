/*
 * Fills the tournament standings summary. updateDetail sends this object and the method name
 * getMatchDates to the tournament object. It then reads and arranges team data through the base
 * class and shows the player's team position and runs. desplayDetails may also open a review
 * prompt every fifth level. The prompt appears when no isAppRate value is stored, or when more
 * than two days have passed since the stored date. UserResponse hides the prompt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class updateStands : arrangeTeams
{
    public GameObject tournament;

    public Text current_match_date;

    public Text current_match_myPos;

    public Text current_match_myRuns;

    public gameProgress _progress;

    public void updateDetail()
    {
        // SendMessage requires a receiver by default, so the tournament object's components need
        // setReturnObject and getDate methods, or Unity logs an error.
        tournament.SendMessage("setReturnObject", base.gameObject);
        tournament.SendMessage("getDate", "getMatchDates");
        // detailObj is taken from _progress before getData uses it.
        detailObj = _progress.detailObj;
        getData(detailObj);
        arrangeDetails();
        desplayDetails();
    }

    public void getMatchDates(string[] val)
    {
        if (_progress.detailObj.match_id != String.Empty)
        {
            try
            {
                // match_id is the 1-based match number, one past its index in the date list; a bad
                // value is logged and the date is left as it was.
                current_match_date.text = val[stringtoint(_progress.detailObj.match_id) - 1];
            }
            catch (Exception ex)
            {
                Debug.Log(ex);
            }
        }
    }

    public void getMatchDates()
    {
        if (_progress.detailObj.match_id != String.Empty)
        {
        }
    }

    public void getMatchDates(string val)
    {
        if (_progress.detailObj.match_id != String.Empty)
        {
        }
    }

    private void desplayDetails()
    {
        // Position is the 1-based index of the team whose name matches the player's full or short
        // team name. 1 to 3 get st, nd and rd; any other number gets "nth", so 4 shows as "4nth".
        for (int i = 0; i < teamNames.Length; i++)
        {
            if (teamNames[i] == detailObj.getMyteamName() || teamNames[i] == detailObj.getMyteamName_short())
            {
                int num = i + 1;
                string str = "nth";
                if (num == 1)
                {
                    str = "st";
                }
                else if (num == 2)
                {
                    str = "nd";
                }
                else if (num == 3)
                {
                    str = "rd";
                }
                current_match_myPos.text = num + str;
            }
        }
        // Runs come from the third field of the first overall summary row.
        current_match_myRuns.text = ((string[])_progress.summary.getOverAllData()[0])[2];
        try
        {
            // A missing myLevel reads as an empty string, and a missing or non-numeric value makes
            // int.Parse throw; the error is logged and no prompt shows. Level 10 gives 10 % 5 = 0,
            // which opens the prompt.
            if (int.Parse(PlayerPrefs.GetString("myLevel")) % 5 == 0)
            {
                string message = "Hey Cricketer! Hope you are enjoying the game, it would be great if you could give us a favourable review as it will motivate us to work harder and bring in more features for you in Cricket Career";
                if (string.IsNullOrEmpty(PlayerPrefs.GetString("isAppRate")))
                {
                    _progress._inappMsg.SetInAppMessage(0, message, "Yes", "NO", "UserResponse", base.gameObject);
                }
                else if ((DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("isAppRate"))).TotalDays > 2.0)
                {
                    _progress._inappMsg.SetInAppMessage(0, message, "Yes", "NO", "UserResponse", base.gameObject);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public void UserResponse(string val)
    {
        _progress._inappMsg.HideInAppMessage();
        // The prompt is hidden for every answer before the value is checked.
        if (val == "option1")
        {
        }
    }
}
