/*
 * Runs a three-team series for the player's country. generateFixture builds a six-match schedule,
 * stores it in a fixtureandCallender and calls fixtureStart. fixtureStart goes through the rows in
 * order: the first unplayed match of the player's team is started, and unplayed matches before it
 * get random results. When no such match remains, it calls the table's getfinalistFromOnline, and
 * generateFixture_finalist and fixtureStart_final set up and settle a single final. nextMatch
 * copies both teams' names, flags, textures and colors into the shared MatchDetail before a match
 * is shown. Most methods first refresh their team, image and detail references from the scene
 * object named "gameprogress".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Uses teamNames_Obj, flagList_Obj, detailObj, teamNames, getData, arrangeDetails, stringtoint and
/// stringToIntArray from arrangeTeams. This class fills those fields before it calls the inherited
/// helpers.
/// </summary>
public class triserius : arrangeTeams {
    /// <summary>
    /// Rows of the fixture being processed, each a string[] of eight fields. fixtureStart and
    /// fixtureStart_final reload it from the fixture table.
    /// </summary>
    ArrayList list;
    public GameObject team_names;
    public GameObject team_images;

    /// <summary>
    /// Set to true only in generateFixture and read through getIsNewFixerGen; otherwise it keeps
    /// its default of false.
    /// </summary>
    bool isNewFixure;

    /// <summary>
    /// Receiver of the SendMessage in getDate; setReturnObject must set it before that coroutine
    /// runs.
    /// </summary>
    GameObject returnObj;

    public void setBasicObj()
    {
        // GameObject.Find returns null when no active object has this name, so GetComponent would
        // then throw. Both the local and the inherited fields are pointed at the same objects.
        gameProgress gpObj = GameObject.Find("gameprogress").GetComponent<gameProgress>();
        team_names = gpObj.team_names;
        team_images = gpObj.team_images;
        teamNames_Obj = gpObj.team_names;
        flagList_Obj = gpObj.team_images;
        detailObj = gpObj.detailObj;
    }

    public void startTour(MatchDetail val, GameObject T_name, GameObject T_img, string mytname, fixtureandCallender fixtureObj)
    {
        team_names = T_name;
        team_images = T_img;
        teamNames_Obj = T_name;
        flagList_Obj = T_img;
        detailObj = val;
        // Slot 3 of the current tour holds the player's team name, which is compared with
        // TeamSelection names throughout.
        myTeam = detailObj.getCurrentTour()[3];
        fixtureObj.GeneratefixtureAndStartTour(this.gameObject);
    }

    /// <summary>
    /// Paired by index into six matches, so index 0 is 1 v 2. Each of the three ids appears in four
    /// matches, and getTriSeriusTeam converts each id before it is stored.
    /// </summary>
    public int[] teamNames_id_home = new int[] { 1, 1, 2, 3, 2, 2 };
    public int[] teamNames_id_away = new int[] { 2, 3, 3, 1, 1, 3 };

    string myTeam = string.Empty, myOpp = string.Empty;
    /// <summary>
    /// generateFixture rewrites the first six entries of this array in place, and getDate sends the
    /// whole array.
    /// </summary>
    public string[] date_calender = new string[] { "15/09/2018", "18/09/2018", "21/09/2018", "24/09/2018", "27/09/2018", "30/09/2018","04/10/2018"};

    public void generateFixture(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        isNewFixure = true;
        
        teamlist tl = this.gameObject.AddComponent<teamlist>();
        string[] profile = detailObj.selectProfile(detailObj.profileId);
        // Offset taken from slot 9 of the selected profile and added to each date below.
        int nextmonth = stringtoint(profile[9]);

        ArrayList tableDetail = new ArrayList();
        for (int i = 0; i < teamNames_id_home.Length; i++)
        {
            // Fields are profile, tour code, 1-based match number (row i gets i + 1), home id and
            // away id, followed by three fields that start as "none".
            tableDetail.Add(new string[] { detailObj.currentProfile.ToString(), detailObj.getCurrentTour()[1].ToString(), (i + 1).ToString(), tl.getTriSeriusTeam(teamNames_id_home[i]).ToString(), tl.getTriSeriusTeam(teamNames_id_away[i]).ToString(), "none", "none", "none" });
            // The date is split on "/" into ints, its third part is raised by the offset and the
            // parts are joined again. With an offset of 1, "15/09/2018" becomes "15/9/2019",
            // because the int parts drop leading zeros.
            int[] date_to_array = stringToIntArray(date_calender[i], "/");
            date_to_array[2] += nextmonth;
            date_calender[i] = date_to_array[0] + "/" + date_to_array[1] + "/" + date_to_array[2];
        }
        list = tableDetail;
        fixtureTable.setFixture(tableDetail);
        fixtureTable.updateFixture();
        myTeam = detailObj.getCurrentTour()[3];
        fixtureStart(fixtureTable);
    }

    /// <summary>
    /// The scan stops at the first unplayed row involving the player's team. Every unplayed row
    /// before it gets a random result, so all earlier matches are settled when the player plays.
    /// </summary>
    public void fixtureStart(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        list = fixtureTable.getUpdatedfixture();

        bool startMatch = false;

        detailObj.isfinal = false;
        detailObj.issemifinal = false;
        detailObj.isLeague = true;
        detailObj.matchTable = "fixture";
        for (int i = 0; i < list.Count; i++)
        {
            // Each element must be a string[] with at least seven fields, and fields 3 and 4 must
            // parse as ints or int.Parse throws.
            string[] match_detail = ((string[])list[i]);

            int team1 = int.Parse(match_detail[3]);
            int team2 = int.Parse(match_detail[4]);
            print(match_detail[2] + " next list access " + match_detail[3] + " : " + match_detail[4] + " : " + match_detail[6] + " : " + team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) + " : " + team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) + " my team : " + myTeam);
            // "none" in field 6 marks a match with no result yet; rows that already have a result
            // are skipped.
            if (match_detail[6].Equals("none"))
            {
                // The player's team is matched by name form 1 of either side, or failing that by
                // form 2.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    detailObj.isfinal = false;
                    detailObj.issemifinal = false;
                    detailObj.isLeague = true;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    detailObj.isfinal = false;
                    detailObj.issemifinal = false;
                    detailObj.isLeague = true;
                    startMatch = true;
                }
                else
                {
                    // Integer Random.Range excludes its upper bound, so the margin is 2 to 9 runs.
                    // The draw below runs from 0 to 19, and team2 wins on 11 to 19 (9 draws in
                    // 20); otherwise team1 wins.
                    string winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1);

                    if (UnityEngine.Random.Range(0, 20) > 10)
                    {
                        winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1);
                    }
                    // Index i tells the fixture table which row gets the simulated result.
                    fixtureTable.updateValues(winInfo + "", winner + "", "no", i);
                }
            }
            else
            {

            }
            if (startMatch)
            {
                break;
            }
        }

        // Saves the simulated results whether or not a match was started.
        fixtureTable.updateFixture();
        // Reached only when no unplayed match of the player's team remains.
        if (!startMatch)
        {
            detailObj.matchTable = "final";
            fixtureTable.getfinalistFromOnline();
        }

    }

    public void generateFixture_finalist(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        // getData and arrangeDetails fill teamNames, and its first two entries become the
        // finalists. The match number field holds the literal "final".
        getData(detailObj);
        arrangeDetails();
        ArrayList finallist = new ArrayList();
        finallist.Add(new string[] { detailObj.profileId.ToString(), detailObj.getCurrentTour()[1].ToString(), "final", teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[0]).ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[1]).ToString(), "none", "none", "none" });

        fixtureTable.setFixture_final(finallist);
        fixtureTable.updateFixture_final();
        fixtureStart_final(fixtureTable);
    }

    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {
        // detailObj must already be set, because these flags are written before setBasicObj
        // refreshes it. myTeam is not read again here, so it keeps the value from startTour,
        // generateFixture or fixtureStart.
        detailObj.isfinal = true;
        detailObj.issemifinal = false;
        detailObj.isLeague = false;
        setBasicObj();
        bool startMatch = false;
        // startMatch was just set to false, so this block always runs.
        if (!startMatch)
        {

            detailObj.matchTable = "final";
            list = fixtureTable.finalist;
            // Only row 0 of the final list is used.
            string[] match_detail = ((string[])list[0]);
            if (match_detail[6].Equals("none"))
            {
                int team1 = int.Parse(match_detail[3]);
                int team2 = int.Parse(match_detail[4]);

                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    // Writes to the fixture object held by detailObj rather than to the
                    // fixtureTable argument, always for row 0.
                    detailObj.fixtureObj.NxtFixtureId = 0;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = 0;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else
                {
                    string winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1);

                    if (UnityEngine.Random.Range(0, 20) > 10)
                    {
                        winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1);
                    }
                    fixtureTable.updateValues_Final("" + winInfo, "" + winner, "no", 0);
                    fixtureTable.updateFixture_final();
                }
            }
            else { }
        }

        // Reached when the final already had a result or has just been simulated; the series then
        // ends with the winner panels.
        if (!startMatch)
        {
            detailObj.seasonObj.generateSeason();
            this.gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
            this.gameObject.GetComponent<matchDay>().winner_triserius.SetActive(true);
        }
    }

    /// <summary>
    /// Orders the pair so nextTeam1 is the player's team. If team1's form 0 and form 1 names both
    /// differ from myTeam, the ids swap and ishomePlay becomes false. For example, with row ids 3
    /// and 1 and the player on id 1, nextTeam1 is 1, nextTeam2 is 3 and the player is away.
    /// </summary>
    private void nextMatch(string team1, string team2, string id)
    {
        int nextTeam1 = int.Parse(team1);
        int nextTeam2 = int.Parse(team2);
        detailObj.ishomePlay = true;
        if (team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1), 0) != myTeam && team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1), 1) != myTeam)
        {
            nextTeam1 = int.Parse(team2);
            nextTeam2 = int.Parse(team1);
            detailObj.ishomePlay = false;
        }

        detailObj.match_id = id;
        flagandjersyDetail flags = team_images.GetComponent<flagandjersyDetail>();

        detailObj.setMyoppteamflags(new Sprite[] { flags.getFlag("country", nextTeam2, 1), flags.getFlag("country", nextTeam2, 0) });
        detailObj.setOppTexture(flags.getTexture("country", nextTeam2));
        detailObj.setOppTexture_props(flags.getTexture_props("country", nextTeam2));
        detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", nextTeam2, 1));
        detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", nextTeam2, 0));

        detailObj.setMyteamflags(new Sprite[] { flags.getFlag("country", nextTeam1, 1), flags.getFlag("country", nextTeam1, 0) });
        detailObj.setMyTexture(flags.getTexture("country", nextTeam1));
        detailObj.setMyTexture_props(flags.getTexture_props("country", nextTeam1));
        detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", nextTeam1, 1));
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", nextTeam1, 0));
        // Team ids index country_rect_new, country_colors and country_strip directly, so each id
        // must be in range for those arrays.
        detailObj.myFlag_new = flags.country_rect_new[nextTeam1];
        detailObj.OppFlag_new = flags.country_rect_new[nextTeam2];

        detailObj.myteamColor = flags.country_colors[nextTeam1];
        detailObj.oppteamColor = flags.country_colors[nextTeam2];

        detailObj.myteamStrip = flags.country_strip[nextTeam1];
        detailObj.oppteamStrip = flags.country_strip[nextTeam2];

        detailObj.isquickplay = false;
        detailObj.isAllPlay = false;
        detailObj.isTestMatch = false;
        detailObj.search_id = "country";
        detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
        // Every match in this series is limited to 20 overs.
        detailObj.setMaxOver(20);

        detailObj.GetComponent<MatchDetail>().stadiummyflag = flags.getFlagForstadium("country", nextTeam1, 1);
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = flags.getFlagForstadium("country", nextTeam2, 1);

        // The form 0 flags of both sides go to showFlag, with the player's side first.
        this.gameObject.GetComponent<matchDay>().showFlag(new Sprite[] { flags.getFlag("country", nextTeam1, 0), flags.getFlag("country", nextTeam2, 0) }, "country", detailObj);
        detailObj.seasonObj.generateSeason();

    }

    public bool getIsNewFixerGen()
    {
        return isNewFixure;
    }

    public void setReturnObject(GameObject obj)
    {
        this.returnObj = obj;
    }
    /// <summary>
    /// Must be started with StartCoroutine. After 0.2 seconds it sends date_calender to the method
    /// named returnFn on returnObj.
    /// </summary>
    public IEnumerator getDate(string returnFn)
    {
        yield return new WaitForSeconds(0.2f);
        this.returnObj.SendMessage(returnFn, date_calender);
    }
}
