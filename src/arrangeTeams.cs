/*
 * Builds a standings table for the current tournament from the fixture list. getPointsTot maps the
 * tournament id to a group key in tour_id and sets pointsCount, the number of table rows. getData
 * sizes the parallel arrays (names, short names, flags, win, loss, tie, points) to that count and
 * tallies each fixture's result. Along the way, getTeamId gives each team a row the first time the
 * team is seen. arrangeDetails then works out points and sorts the rows, keeping every array
 * aligned. getData must run before arrangeDetails, because arrangeDetails reads the arrays that
 * getData allocates.
 */
using System.Collections;
using UnityEngine;
public class arrangeTeams : stringFunctions
{
    public GameObject teamNames_Obj, flagList_Obj;
    /// <summary>
    /// Next free row. getTeamId fills rows in the order teams first appear, and getData resets this
    /// to 0.
    /// </summary>
    private int feedCount = 0;
    public string[] teamNames;
    public string[] teamNames_short;
    public int[] win, loss, tie, points, played;
    public Sprite[] flags;
    public MatchDetail detailObj;
    /// <summary>
    /// Number of table rows; every array that getData allocates has this length.
    /// </summary>
    public int pointsCount = 10;
    public bool isArraged = false;
    private string tour_id=string.Empty;

    public void setDetailObj(MatchDetail val)
    {
        detailObj = val;
    }

    /// <summary>
    /// tour_id always ends as one of div, state, ipl, bbl or country. Example: state_odi gives
    /// state with 6 rows, triserius gives country with 3 rows, and any id not listed gives country
    /// with 2 rows.
    /// </summary>
    public void getPointsTot()
    {
        // Element 1 of getCurrentTour is the tournament id that the mapping below reads.
        tour_id = detailObj.getCurrentTour()[1];
        if (tour_id == "div1" || tour_id == "div2" || tour_id == "div3"|| tour_id == "div")
        {
            tour_id = "div";
            pointsCount = 10;
        }
        else if (tour_id == "div3_u19" || tour_id == "div2_u19"|| tour_id == "div1_u19"|| tour_id == "state" || tour_id == "state_div1" || tour_id == "state_div2" || tour_id == "state_div3" || tour_id == "state_test" || tour_id == "state_odi" || tour_id == "state_t20" || tour_id == "state_div1_odi")
        {
            tour_id = "state";
            pointsCount = 6;
        }
        else if (tour_id == "ipl" || tour_id == "ipl_div1" || tour_id == "ipl_div2" || tour_id == "ipl_div3")
        {
            tour_id = "ipl";
            pointsCount = 8;
        }
        else if (tour_id == "bbl" || tour_id == "bbl_div1" || tour_id == "bbl_div2" || tour_id == "bbl_div3")
        {
            tour_id = "bbl";
            pointsCount = 8;
        }
        else
        {
            if(tour_id== "div3_u19_wc" || tour_id == "div2_u19_wc" || tour_id == "div1_u19_wc"||tour_id== "wc" || tour_id== "WC-20" || tour_id == "WC-50")
            {
                pointsCount = 10;
            }
            else if(tour_id == "triserius")
            {
                pointsCount = 3;
            }
            else if (tour_id == "championsleague")
            {
                pointsCount = 8;
            }
            else
            {
                pointsCount = 2;
            }
            
            tour_id = "country";
        }

    }

    /// <summary>
    /// Returns the row index for a team code and adds the team as a new row when its full name is
    /// not yet in teamNames. Example: with rows 0 and 1 filled, a third team goes to row 2 and
    /// feedCount becomes 3.
    /// </summary>
    public int getTeamId(string val)
    {
        int returnVal = 0;
        // Recomputes tour_id and pointsCount before the name and flag lookups below.
        getPointsTot();
        int teamVal = 0;
        // A code that is not a number is looked up by name through TeamSelection instead; the
        // exception is only logged.
        try {
            teamVal = int.Parse(val);
        }
        catch(System.Exception e)
        {
            teamVal = teamNames_Obj.GetComponent<TeamSelection>().getTeamId(tour_id,val);
        Debug.Log(e);
        }
        
        bool feedNew = true;
        string name = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_id, teamVal, 1);
        string shortName = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_id, teamVal, 2);
 
 
        // Only full names are compared here; rows not yet filled are null and never match a name.
        for (int ti = 0; ti < pointsCount; ti++)
        {
            if (name == teamNames[ti])
            {
                returnVal = ti;
                    feedNew = false;
                   
                   
                break;
            }
        }
        // Once all pointsCount rows are taken, the write at feedCount throws an index exception.
        // The exception is logged and the method returns 0.
        try
        {
            if (feedNew)
            {
                teamNames[feedCount] = name;
                teamNames_short[feedCount] = shortName;
                flags[feedCount] = flagList_Obj.GetComponent<flagandjersyDetail>().getFlag(tour_id, teamVal, 0);
                returnVal = feedCount;
                feedCount++;
            }
        }
        catch(System.Exception e)
        {
            Debug.Log(e);
        }
        return returnVal;
    }

    public void getData(MatchDetail val)
    {
        // Every call starts from empty rows, so the table is rebuilt from scratch each time.
        feedCount = 0;
        isArraged = false;
        detailObj = val;
        tour_id = detailObj.getCurrentTour()[1];
        if (tour_id == "div1" || tour_id == "div2" || tour_id == "div3")
        {
            tour_id = "div";
            
        }else if (tour_id == "div3_u19" || tour_id == "div2_u19" || tour_id == "div1_u19" || tour_id == "state" || tour_id == "state_div1" || tour_id == "state_div2" || tour_id == "state_div3")
        {
            tour_id = "state";
        }
        else if(tour_id=="ipl" || tour_id == "ipl_div1" || tour_id == "ipl_div2" || tour_id == "ipl_div3")
        {
            tour_id = "ipl";
        }
        else if (tour_id == "bbl")
        {
            tour_id = "bbl";
        }
        else
        {
            tour_id = "country";
        }
        // This call replaces the tour_id set just above with getPointsTot's mapping. It also sets
        // pointsCount, which sizes the arrays below.
        getPointsTot();
        win = null;loss = null;         tie = null;     flags = null;   points = null;
        teamNames = new string[pointsCount];
        teamNames_short = new string[pointsCount];
        win = new int[pointsCount];
        loss = new int[pointsCount];
        tie = new int[pointsCount];
        flags = new Sprite[pointsCount];

        points = new int[pointsCount];
        ArrayList tab = detailObj.fixtureObj.getUpdatedfixture();
        for (int i = 0; i < tab.Count; i++)
        {
            
            // In each fixture row, indexes 3 and 4 hold the two team codes and index 6 holds the
            // result.
            string[] info = (string[])tab[i];
        
            int id1 = getTeamId(info[3]);
            int id2 = getTeamId(info[4]);
            // A result of none adds nothing. A winner matched by full or short name gets a win and
            // the other side a loss; any other value counts as a tie for both. Example: info[6]
            // equal to the short name of row id2 gives win[id2]++ and loss[id1]++.
            if (info[6] != "none")
            {
                if (teamNames[id1] == info[6] || teamNames_short[id1] == info[6])
                {
                    win[id1]++;
                    loss[id2]++;
                }
                else if (teamNames[id2] == info[6] || teamNames_short[id2] == info[6])
                {
                    win[id2]++;
                    loss[id1]++;
                }
                else
                {
                    tie[id1]++;
                    tie[id2]++;
                }
            }
        }
    }



    public void arrangeDetails()
    {
        getPointsTot();

        // Two points per win and one per tie. Example: 3 wins and 1 tie give 7 points.
        for (int i = 0; i < pointsCount; i++)
        { points[i] = (win[i] * 2) + tie[i]; }



        // Swaps rows i and j whenever points[i] is greater than points[j], over every pair. This
        // leaves rows ordered by points from highest to lowest, and every parallel array is
        // swapped together.
        for (int i = 0; i < pointsCount; i++)
        {
            for (int j = 0; j < pointsCount; j++)
            {
                if (points[i] > points[j])
                {
                    string tempName = teamNames[i];
                    string tempNameShort = teamNames_short[i];
                    int tempWin = win[i];
                    int tempLoss = loss[i];
                    int tempTie = tie[i];
                    int tempPoints = points[i];
                    Sprite tempFlag = flags[i];

                    teamNames[i] = teamNames[j] ;
                    teamNames_short[i] = teamNames_short[j];
                    win[i] = win[j];
                    loss[i] = loss[j];
                    tie[i] = tie[j];
                    points[i] = points[j];
                    flags[i] = flags[j];

                    teamNames[j] = tempName ;
                    teamNames_short[j] = tempNameShort;
                    win[j] = tempWin;
                    loss[j] = tempLoss;
                    tie[j] = tempTie;
                    points[j] = tempPoints;
                    flags[j] = tempFlag;

                }
                
            }
        }

        // Finds the player's team by full name. If it is not found, myTeamPos stays 0 and the
        // tie-break loop below does nothing.
        string myTeam = detailObj.getMyteamName();
        int myTeamPos = 0;

        for (int i = 0; i < pointsCount; i++)
        {
            if(teamNames[i] == myTeam) {
                myTeamPos = i;
                break;
            }
        }

        // On equal points, the player's team moves above the first team level with it;
        // every parallel array, teamNames_short included, is swapped so rows stay intact.
        for (int i = 0; i < pointsCount; i++)
        {
            if (i >= myTeamPos)
                break;

            // Example: points 9, 7, 7 with the player's team at row 2; rows 1 and 2 swap, so the
            // player's team is shown at row 1.
            if(points[i] == points[myTeamPos])
            {
                string tempName = teamNames[i];
                string tempNameShort = teamNames_short[i];
                int tempWin = win[i];
                int tempLoss = loss[i];
                int tempTie = tie[i];
                int tempPoints = points[i];
                Sprite tempFlag = flags[i];

                teamNames[i] = teamNames[myTeamPos];
                teamNames_short[i] = teamNames_short[myTeamPos];
                win[i] = win[myTeamPos];
                loss[i] = loss[myTeamPos];
                tie[i] = tie[myTeamPos];
                points[i] = points[myTeamPos];
                flags[i] = flags[myTeamPos];

                teamNames[myTeamPos] = tempName;
                teamNames_short[myTeamPos] = tempNameShort;
                win[myTeamPos] = tempWin;
                loss[myTeamPos] = tempLoss;
                tie[myTeamPos] = tempTie;
                points[myTeamPos] = tempPoints;
                flags[myTeamPos] = tempFlag;
                break;
            }
        }
        // Set only after sorting finishes; getData clears it again.
        isArraged = true;
    }
}
