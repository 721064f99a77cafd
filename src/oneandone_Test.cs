/*
 * Runs a oneandone_Test tour as a series of test matches. startTour stores the tour id, match
 * count and shared objects and passes control to the fixture table. generateFixture builds mCount
 * rows, shifts the chosen calendar row's years by the profile's year offset, and calls
 * fixtureStart. fixtureStart reads team ids as hexadecimal, logs each row, settles other teams'
 * unplayed matches at random, and sends the first unplayed row involving the player's team to
 * nextMatch, which configures a 90-over test match. When no such row remains, a final row is built
 * and the season is generated before the winner panels appear.
 */
using System;
using UnityEngine;

public class oneandone_Test : arrangeTeams
{
    private System.Collections.ArrayList list;
    private int adjVal;
    public GameObject team_names;
    public GameObject team_images;
    /// <summary>
    /// generateFixture points this at a row of oneandone_calender itself, so the year shift
    /// rewrites that row too.
    /// </summary>
    public string[] date_calender;
    /// <summary>
    /// Set once generateFixture has run on this instance.
    /// </summary>
    private bool isNewFixure;
    private int tour_id_val;
    /// <summary>
    /// Number of fixture rows; it must not exceed the length of the chosen calendar row.
    /// </summary>
    private int mCount;
    /// <summary>
    /// Receiver for getDate; setReturnObject must set it first.
    /// </summary>
    private GameObject returnObj;
    public int[] teamNames_id_home = { 0, 0, 0, 0, 0 };
    public int[] teamNames_id_away = { 1, 1, 1, 1, 1 };

    private string myTeam = string.Empty;
    private string myOpp = string.Empty;

    /// <summary>
    /// Rows hold three or five entries, so mCount must be at most 3 for tour ids 2, 3, 5 and 6, or
    /// the date loop throws.
    /// </summary>
    private string[][] oneandone_calender = new string[][]{
        new string[]{"04/06/2018","07/06/2018","10/06/2018","13/06/2018","16/06/2018"},
        new string[]{"01/07/2018","04/07/2018","07/07/2018","10/07/2018","13/07/2018"},
        new string[]{"19/10/2018","22/10/2018","25/10/2018"},
        new string[]{"01/11/2018","04/11/2018","07/11/2018"},
        new string[]{"15/11/2018","18/11/2018","21/11/2018","24/11/2018","27/11/2018"},
        new string[]{"12/02/2019","15/02/2019","18/02/2019"},
        new string[]{"26/02/2019","29/02/2019","03/03/2019"},
        new string[]{"11/03/2019","14/03/2019","17/03/2019","20/03/2019","23/03/2019"}
    };

    /// <summary>
    /// Rebinds the name and image objects and detailObj to those on the "gameprogress" scene
    /// object, replacing the ones startTour stored.
    /// </summary>
    public void setBasicObj()
    {


        gameProgress gpg = GameObject.Find("gameprogress").GetComponent<gameProgress>();
        team_names = gpg.team_names;
        team_images = gpg.team_images;
        teamNames_Obj = gpg.team_names;
        flagList_Obj = gpg.team_images;
        detailObj = gpg.detailObj;
    }

    /// <summary>
    /// Stores the tour id, match count and shared objects, then lets the fixture table drive the
    /// rest. mytname is not read.
    /// </summary>
    public void startTour(MatchDetail val, GameObject T_name, GameObject T_img, string mytname, int m_Count, int tour_id, fixtureandCallender fixtureObj)
    {
        tour_id_val = tour_id;
        mCount = m_Count;
        team_names = T_name; team_images = T_img;
        teamNames_Obj = T_name; flagList_Obj = T_img;
        detailObj = val;
        myTeam = detailObj.getCurrentTour()[3];

        fixtureObj.GeneratefixtureAndStartTour(this.gameObject);
    }

    public void generateFixture(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        isNewFixure = true;
        date_calender = oneandone_calender[tour_id_val];

        // Stored calendar rows for the current profile are deleted before new rows are written.
        detailObj.deleteCols("calender", detailObj.currentProfile + "");

        string[] userProfile = detailObj.selectProfile(detailObj.currentProfile);
        // Field 9 of the profile record is the year offset.
        int yearDiff = stringtoint(userProfile[9]);

        // Every call adds another teamlist component.
        teamlist teamlist_obj = base.gameObject.AddComponent<teamlist>();

        System.Collections.ArrayList calender = new System.Collections.ArrayList();

        for (int i = 0; i < mCount; i++)
        {
            // Row layout is profile id, tour id, 1-based match number, two team ids, then three
            // "none" slots. Slot 6 is read as the result.
            calender.Add(new string[]{
                        detailObj.profileId+"",
                        detailObj.getCurrentTour()[1]+"",
                        (i+1).ToString(),
                        teamlist_obj.getOneAndOneTeamId(myTeam,tour_id_val)[0]+"",
                        teamlist_obj.getOneAndOneTeamId(myTeam,tour_id_val)[1]+"",
                        "none","none","none"
                                });
            // Adds yearDiff to the year part. Parts are rejoined as integers, so "04" becomes "4".
            int[] txt_arr = stringToIntArray(date_calender[i], "/");
            txt_arr[2] += yearDiff;
            date_calender[i] = txt_arr[0] + "/" + txt_arr[1] + "/" + txt_arr[2];
        }
        list = calender;

        fixtureTable.setFixture(calender);
        fixtureTable.updateFixture();

        myTeam = detailObj.getCurrentTour()[3];


        fixtureStart(fixtureTable);


    }

    /// <summary>
    /// Scans rows in order and stops at the first unplayed row involving myTeam. Played rows are
    /// passed over without any tally.
    /// </summary>
    public void fixtureStart(fixtureandCallender fixtureTable)
    {
        detailObj.isfinal = false;
        detailObj.issemifinal = false;
        detailObj.isLeague = true;

        setBasicObj();

        myTeam = detailObj.getCurrentTour()[3];
        list = fixtureTable.getUpdatedfixture();
        bool notnext = false;
        detailObj.matchTable = "fixture";
        for (int i = 0; i < list.Count; i++)
        {
            string[] data = (string[])list[i];

            // Ids are parsed as hexadecimal, so "0A" reads as 10 and "10" as 16. Text that is not
            // hexadecimal makes int.Parse throw.
            int team1 = int.Parse(data[3], System.Globalization.NumberStyles.HexNumber);
            int team2 = int.Parse(data[4], System.Globalization.NumberStyles.HexNumber);

            // Logs each row's match number, ids, result and resolved names next to myTeam.
            print(data[2] + " next list access " + data[3] + " : " + data[4] + " : " + data[6] + " : " + team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) + " : " + team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) + " my team : " + myTeam);

            if (data[6] == "none")
            {
                // A match is the player's when either team's form 1 or form 2 name equals myTeam.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(data[3], data[4], data[2]);
                    notnext = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam
                    || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(data[3], data[4], data[2]);
                    notnext = true;
                }
                else
                {
                    // team1 wins by 2 to 9 runs unless Range(0, 20) gives 11 to 19, 9 of 20
                    // outcomes, in which case team2 wins.
                    string msg = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string team = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1);
                    if (UnityEngine.Random.Range(0, 20) > 10)
                    {
                        msg = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        team = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1);
                    }
                    fixtureTable.updateValues(msg + "", team + "", "no", i);
                }
            }
            if (notnext)
            {
                break;
            }
        }
        fixtureTable.updateFixture();

        // No unplayed match for the player remains, so the tour moves to the final.
        if (!notnext)
        {
            detailObj.matchTable = "final";
            generateFixture_finalist(fixtureTable);
        }
    }
 
    /// <summary>
    /// getData and arrangeDetails fill teamNames first. Slots 5 and 6 of the final row both hold
    /// the id of teamNames[0].
    /// </summary>
    public void generateFixture_finalist(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        getData(detailObj);
        arrangeDetails();

        System.Collections.ArrayList calender = new System.Collections.ArrayList();

        calender.Add(new string[]{
            detailObj.profileId+"",
            detailObj.getCurrentTour()[1]+"",
            "final", teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[0])+"", teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[1])+"",
            teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[0])+"",teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[0])+"","none"
                        });

        fixtureTable.setFixture_final(calender);
        fixtureTable.updateFixture_final();

        fixtureStart_final(fixtureTable);
    }

    /// <summary>
    /// Generates the season before showing the winner panels; fixtureTable is not read.
    /// </summary>
    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {


        detailObj.seasonObj.generateSeason();
        this.gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
        this.gameObject.GetComponent<matchDay>().winner_oneandone.SetActive(true);
    }



    /// <summary>
    /// Every match set up here is a test match. Ids are read as hexadecimal, like in fixtureStart.
    /// </summary>
    private void nextMatch(string team1, string team2, string id)
    {
        int myTId = int.Parse(team1, System.Globalization.NumberStyles.HexNumber);
        int oppTId = int.Parse(team2, System.Globalization.NumberStyles.HexNumber);

        detailObj.ishomePlay = true;
        detailObj.isTestMatch = true;
        // If team1's short and full names both differ from myTeam, the sides swap and the match is
        // marked as away.
        if (team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1, System.Globalization.NumberStyles.HexNumber), 0) != myTeam
            && team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1, System.Globalization.NumberStyles.HexNumber), 1) != myTeam)
        {
            myTId = int.Parse(team2, System.Globalization.NumberStyles.HexNumber);
            oppTId = int.Parse(team1, System.Globalization.NumberStyles.HexNumber);
            detailObj.ishomePlay = false;
        }

        detailObj.match_id = id;

        flagandjersyDetail flagjfers = team_images.GetComponent<flagandjersyDetail>();
        detailObj.setMyoppteamflags(new Sprite[]{flagjfers.getFlag("country", oppTId, 1),
            flagjfers.getFlag("country", oppTId, 0)});
        detailObj.setOppTexture(flagjfers.getTexture("country", oppTId));
        detailObj.setOppTexture_props(flagjfers.getTexture_props("country", oppTId));

        detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", oppTId, 1));
        detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", oppTId, 0));

        detailObj.setMyteamflags(new Sprite[]{flagjfers.getFlag("country", myTId, 1),
            flagjfers.getFlag("country", myTId, 0)});
        detailObj.setMyTexture(flagjfers.getTexture("country", myTId));
        detailObj.setMyTexture_props(flagjfers.getTexture_props("country", myTId));

        detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", myTId, 1));
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", myTId, 0));



        // These arrays are indexed directly by team id, so ids must lie within their bounds.
        detailObj.myFlag_new = flagjfers.country_rect_new[myTId];
        detailObj.OppFlag_new = flagjfers.country_rect_new[oppTId];
        detailObj.myteamColor = flagjfers.country_colors[myTId];
        detailObj.oppteamColor = flagjfers.country_colors[oppTId];

        detailObj.myteamStrip = flagjfers.country_strip[myTId];
        detailObj.oppteamStrip = flagjfers.country_strip[oppTId];

        detailObj.isquickplay = false;
        detailObj.isAllPlay = false;
        detailObj.search_id = "country";

        detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
        // Test matches here are capped at 90 overs.
        detailObj.setMaxOver(90);

        detailObj.GetComponent<MatchDetail>().stadiummyflag = flagjfers.getFlagForstadium("country", myTId, 1);
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = flagjfers.getFlagForstadium("country", oppTId, 1);

        this.gameObject.GetComponent<matchDay>().showFlag(new Sprite[]{flagjfers.getFlag("country", myTId, 0),
            flagjfers.getFlag("country", oppTId, 0)}, "country", detailObj);

    }


    public bool getIsNewFixerGen()
    {
        return isNewFixure;
    }

    public void setReturnObject(GameObject obj)
    {
        returnObj = obj;
    }

    /// <summary>
    /// Must be run with StartCoroutine. After 0.2 seconds it sends date_calender to returnFn on
    /// returnObj, and that array holds shifted years only after generateFixture has run.
    /// </summary>
    public System.Collections.IEnumerator getDate(string returnFn)
    {

        yield return new WaitForSeconds(0.2f);
        returnObj.SendMessage(returnFn, date_calender);
    }

}
