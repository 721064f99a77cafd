using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Turns a database node into the rows dbAccess sends to its callbacks: an ArrayList of string[],
/// each row in the fixed column order the table's readers index (key order in the node is not the
/// column order).
/// </summary>
public class arrangeData : MonoBehaviour
{
    /// <summary>
    /// Column order per table name. Tables whose writers leave out Profile_id (c_tour, finalsummary)
    /// still keep it as column 0, because their readers start at index 1.
    /// </summary>
    private Dictionary<string, string[]> tableColumns = new Dictionary<string, string[]>()
    {
        { "profile", new string[] { "Profile_id", "firstName", "lastName", "country", "state", "battingStyle", "bowlingHand", "bowlingStyle", "role", "age", "year", "end_age", "jersyNo", "nickName" } },
        { "Inventry", new string[] { "Profile_id", "energyList", "batList", "energyMatch", "currentBat", "LifeStyle", "sponsors", "isadsBlock", "energy_updatetime", "Cash" } },
        { "Inventry_Common", new string[] { "energyList", "batList", "energyMatch", "currentBat", "energy_updatetime", "Cash", "Shoes", "Hockeye", "energyMatchBending" } },
        { "UserData", new string[] { "dayCount", "isRewadsCollected", "LastClaimDateTime", "noOfdays", "isTutorialCompelete", "isSigninCoinColl", "tutorialStage", "isAdFreeUser", "username" } },
        { "fixture", new string[] { "Profile_id", "tour_id", "match_id", "team1", "team2", "result", "winner", "mom" } },
        { "semifinal", new string[] { "Profile_id", "tour_id", "match_id", "team1", "team2", "result", "winner", "mom" } },
        { "final", new string[] { "Profile_id", "tour_id", "match_id", "team1", "team2", "result", "winner", "mom" } },
        { "season", new string[] { "Profile_id", "tour_id", "runs", "balls", "fours", "sixs", "thirty", "fifty", "hundred", "wkt", "over", "m_count", "notout", "offers", "seasoncount", "mom", "high", "innings" } },
        { "overAll", new string[] { "Profile_id", "tour_id", "runs", "balls", "fours", "sixs", "thirty", "fifty", "hundred", "wkt", "over", "m_count", "notout", "offers", "seasoncount", "mom", "high", "innings" } },
        { "seasonList", new string[] { "list" } },
        { "lastTen", new string[] { "Profile_id", "tour_id", "runs", "balls", "wkt", "over", "m_count", "notout", "mom" } },
        { "dropState", new string[] { "test", "odi", "t20" } },
        { "finalsummary", new string[] { "Profile_id", "traphy", "moserius", "teamsplay", "team_tour", "milestone" } },
        { "c_tour", new string[] { "Profile_id", "tour_id", "winner", "offerName" } },
        { "starlevel", new string[] { "Profile_id", "myPoint", "oldPoint", "leveluppoint", "showState", "level" } },
        { "sponsors", new string[] { "Profile_id", "mysponsors", "waiting", "details" } },
        { "skill", new string[] { "Runs", "batskil", "lifePoint", "lifeSkil", "cashEarning", "cashSkil" } },
        { "relaction", new string[] { "coach", "fans", "team", "GF", "sponser" } },
        { "prochallengeGift", new string[] { "id", "duration", "giftname", "uploadtime" } },
        { "profile_pro", new string[] { "level", "cash", "batCount" } },
        { "challenge", new string[] { "teamA", "teamB", "targetRuns", "balls", "entry", "reward", "wickets" } },
        { "GiftOverAll", new string[] { "id", "duration", "giftname" } },
        { "dailyChallenge", new string[] { "levelCount", "sixCount", "fourCount", "totalOvers", "totalWkts", "runTarget", "levelInfo", "reward", "isTarget", "entry" } },
        { "daily_leaderboard", new string[] { "score", "fb_user_Id", "name" } },
        { "DailychallengeWinner", new string[] { "name", "FB_id", "score", "price", "priceCount", "url", "givenState" } },
        { "PlayerRuns", teamColumns() }
    };

    /// <summary>
    /// A node whose values are all child nodes gives one row per child; any other node is one row.
    /// </summary>
    public virtual ArrayList arrangeAllData(string tableName, Dictionary<string, object> dict)
    {
        ArrayList rows = new ArrayList();
        bool isParent = dict.Count > 0;
        foreach (object val in dict.Values)
        {
            if (!(val is Dictionary<string, object>))
            {
                isParent = false;
                break;
            }
        }
        if (isParent)
        {
            foreach (object child in dict.Values)
            {
                rows.Add(arrangeRow(tableName, (Dictionary<string, object>)child));
            }
        }
        else
        {
            rows.Add(arrangeRow(tableName, dict));
        }
        return rows;
    }

    /// <summary>
    /// A missing column gives "" ("False" for an "is..." flag, which readers bool.Parse). A table
    /// with no column list keeps its keys in ordinal order.
    /// </summary>
    string[] arrangeRow(string tableName, Dictionary<string, object> dict)
    {
        string[] columns;
        if (!tableColumns.TryGetValue(tableName, out columns))
        {
            List<string> keys = new List<string>(dict.Keys);
            keys.Sort(string.CompareOrdinal);
            columns = keys.ToArray();
        }
        string[] row = new string[columns.Length];
        for (int i = 0; i < columns.Length; i++)
        {
            object val;
            if (dict.TryGetValue(columns[i], out val) && val != null)
            {
                row[i] = Convert.ToString(val, CultureInfo.InvariantCulture);
            }
            else if (columns[i].StartsWith("is"))
            {
                row[i] = false.ToString();
            }
            else
            {
                row[i] = string.Empty;
            }
        }
        return row;
    }

    /// <summary>
    /// team_0 .. team_29 in numeric order: the reader takes the column index as the team number.
    /// </summary>
    static string[] teamColumns()
    {
        string[] columns = new string[30];
        for (int a = 0; a < columns.Length; a++)
        {
            columns[a] = "team_" + a;
        }
        return columns;
    }
}
