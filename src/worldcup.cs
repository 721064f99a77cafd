/*
 * Runs a sixteen-team World Cup for the player's country in three stages: 24 group matches, two
 * semifinals and a final, each kept in a fixtureandCallender. In each stage the first unplayed
 * match with the player's team is started through nextMatch, which ends the scan, and unplayed
 * matches before it get random results. When a stage has no unplayed match left for the player,
 * control goes to the fixture table: getSemifinalistFromOnline after the groups and
 * getfinalistFromOnline after the semifinals. generateFixture_semifinalist and
 * generateFixture_finalist build the next stage from earlier results. nextMatch fills the shared
 * MatchDetail with both teams' details, the over limit, a logo id and a match caption.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Uses teamNames_Obj, flagList_Obj, detailObj, teamNames, pointsCount, getData, arrangeDetails and
/// the string helpers from arrangeTeams.
/// </summary>
public class worldcup : arrangeTeams
{
    /// <summary>
    /// Paired by index into 24 group matches using 1-based ids 1 to 16; generateFixture subtracts
    /// 1, so stored ids run from 0 to 15. Every fourth match comes from the same group: indices 0,
    /// 4, 8, 12, 16 and 20 give all six pairings of 1, 2, 9 and 10. Each team therefore plays three
    /// group matches.
    /// </summary>
    public int[] teamNames_id_home = new int[] { 1, 3, 5, 7, 1, 3, 5, 7, 1, 3, 5, 7, 2, 4, 6, 8, 2, 4, 6, 8, 9, 13, 11, 15 };
    public int[] teamNames_id_away = new int[] { 2, 4, 6, 8, 9, 13, 11, 15, 10, 14, 12, 16, 9, 13, 11, 15, 10, 14, 12, 16, 10, 14, 12, 16 };

    /// <summary>
    /// Groups listed as stored 0-based ids, so g1 {0,1,8,9} is {1,2,9,10} in the 1-based arrays
    /// above. generateFixture_semifinalist takes one team from each group.
    /// </summary>
    public int[] g1Team_id = new int[] { 0, 1, 8, 9 };
    public int[] g2Team_id = new int[] { 2, 3, 12, 13 };
    public int[] g3Team_id = new int[] { 4, 5, 10, 11 };
    public int[] g4Team_id = new int[] { 6, 7, 14, 15 };

    ArrayList list;
    public GameObject team_names;
    public GameObject team_images;

    string myTeam = string.Empty, myOpp = string.Empty;
    /// <summary>
    /// Holds 27 dates, covering 24 group matches, then 2 semifinals and a final. All 27 are
    /// shifted by the profile offset.
    /// </summary>
    string[] worldCup_Calender = new string[] { "01/08/2018", "02/08/2018", "03/08/2018", "04/08/2018", "05/08/2018", "06/08/2018", "07/08/2018", "08/08/2018", "09/08/2018", "10/08/2018", "11/08/2018", "12/08/2018", "13/08/2018", "14/08/2018", "15/08/2018", "16/08/2018", "17/08/2018", "18/08/2018", "19/08/2018", "20/08/2018", "21/08/2018", "22/08/2018", "23/08/2018", "24/08/2018", "27/08/2018", "28/08/2018", "31/08/2018" };
    string[] u19wc_callender = new string[] { "18/2/2018", "18/2/2018", "18/2/2018", "18/2/2018", "19/2/2018", "19/2/2018", "19/2/2018", "19/2/2018", "20/2/2018", "20/2/2018", "20/2/2018", "20/2/2018", "21/2/2018", "21/2/2018", "21/2/2018", "21/2/2018", "22/2/2018", "22/2/2018", "22/2/2018", "22/2/2018", "23/2/2018", "23/2/2018", "23/2/2018", "23/2/2018", "26/2/2018", "27/2/2018", "03/03/2018" };
    string[] date_calender;
    bool isNewFixure;
    /// <summary>
    /// Counts the rows involving the player's team that fixtureStart passes over. It is not reset
    /// there, and nextMatch copies it to detailObj.myCurrentMatch.
    /// </summary>
    int myMatchCount = 0;

    /// <summary>
    /// Receiver of the SendMessage in getDate; it must be set through setReturnObject first.
    /// </summary>
    GameObject returnObj;

    public void setBasicObj()
    {
        gameProgress gpObj = GameObject.Find("gameprogress").GetComponent<gameProgress>();
        team_names = gpObj.team_names;
        team_images = gpObj.team_images;
        teamNames_Obj = gpObj.team_names;
        flagList_Obj = gpObj.team_images;
        detailObj = gpObj.detailObj;
    }

    public void startTour(MatchDetail val, GameObject T_name, GameObject T_img, string mytname, fixtureandCallender fixtureObj)
    {
        pointsCount = 16;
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


    public void generateFixture(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        isNewFixure = true;
        string[] profile = detailObj.selectProfile(detailObj.profileId);
        // Offset from slot 9 of the profile, added to the third part of every date.
        int nextmonth = stringtoint(profile[9]);
        // This local aliases one of the calendar fields, so the shifts below are written into that
        // field's array, which getDate later sends.
        string[] date_calender = worldCup_Calender;
        // Any tour code other than "wc" or "wc-50", compared case-insensitively, uses the under-19 calendar.
        if (detailObj.getCurrentTour()[1].ToLower() == "wc" || detailObj.getCurrentTour()[1].ToLower() == "wc-50") {
            date_calender = worldCup_Calender;
        }
        else {
            date_calender = u19wc_callender;
        }

        detailObj.deleteCols("calender", detailObj.currentProfile + "");

        ArrayList tableDetail = new ArrayList();
        for (int i = 0; i < teamNames_id_home.Length; i++)
        {
            // Column 2 is the 1-based match number, which nextMatch later parses for its ordinal
            // caption.
            tableDetail.Add(new string[] { detailObj.profileId.ToString(), detailObj.getCurrentTour()[1].ToString(), (i+1).ToString(), (teamNames_id_home[i]-1).ToString(), (teamNames_id_away[i] - 1).ToString(), "none", "none", "none" });
            // With an offset of 1, "01/08/2018" is rebuilt from its int parts as "1/8/2019".
            int[] date_to_array = stringToIntArray(date_calender[i], "/");
            date_to_array[2] += nextmonth;
            date_calender[i] = date_to_array[0] + "/" + date_to_array[1] + "/" + date_to_array[2];

        }
        // Continues from index 24, where the group rows end, to the last calendar entry.
        for (int i = teamNames_id_home.Length; i < date_calender.Length; i++)
        {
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
    /// Goes through the group rows in order. It counts the player's rows, starts the first unplayed
    /// one involving the player and gives each unplayed row before it a random result.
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
            
            string[] match_detail = ((string[])list[i]);

            int team1 = int.Parse(match_detail[3]);
            int team2 = int.Parse(match_detail[4]);
            // Counted whether or not the row is played, using name form 1 only. With the player on
            // stored id 0 and its first two matches played, the scan stops at row 8 after adding 3
            // to myMatchCount.
            if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1).Equals(myTeam) || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1).Equals(myTeam))
            {
                myMatchCount++;
            }
            
            if (match_detail[6].Equals("none"))
            {
                // Form 2 names are checked first here, then form 1.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else
                {
                    // Simulated group results use form 2 names. The margin is 2 to 9 runs, and
                    // team2 wins on draws 11 to 19 of 0 to 19 (45%).
                    string winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2);
                    if (UnityEngine.Random.Range(0, 20) > 10) {
                        winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2);
                    }
                    // Index i selects the row that gets the simulated result.
                    fixtureTable.updateValues(winInfo + "", winner+"", "no", i);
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
        fixtureTable.updateFixture();
        // Reached only when every group match involving the player already has a result.
        if (!startMatch)
        {
            detailObj.matchTable = "final";
            fixtureTable.getSemifinalistFromOnline();
        }
        
    }

    /// <summary>
    /// Uses detailObj and teamNames_Obj without calling setBasicObj, so both must already be set.
    /// For each group, the first name in teamNames (as ordered by getData and arrangeDetails) whose
    /// id belongs to that group fills the group's slot. A group with no listed team leaves its slot
    /// as an empty string.
    /// </summary>
    public void generateFixture_semifinalist(fixtureandCallender fixtureTable)
    {
        getData(detailObj);
        arrangeDetails();
        ArrayList finallist = new ArrayList();
        string[] semilist = new string[] { "", "", "", "" };
        bool isSelected = false;

        for (int i = 0; i < teamNames.Length; i++)
        {
            // The inner break ends the group search, and isSelected lets the outer loop stop too;
            // it is cleared before each next group.
            for (int j = 0; j < g1Team_id.Length; j++)
            {
                if (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[i]) == g1Team_id[j])
                {
                    semilist[0] = teamNames[i];
                    isSelected = true;
                    break; 
                }
            }
            if (isSelected) {
                break;
            }
        }
        isSelected = false;
        for (int i = 0; i < teamNames.Length; i++)
        {
            for (int j = 0; j < g2Team_id.Length; j++)
            {
                if (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[i]) == g2Team_id[j])
                {
                    semilist[1] = teamNames[i];
                    isSelected = true;
                    break;
                }
            }
            if (isSelected)
            {
                break;
            }
        }
        isSelected = false;

        for (int i = 0; i < teamNames.Length; i++)
        {
            for (int j = 0; j < g3Team_id.Length; j++)
            {
                if (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[i]) == g3Team_id[j])
                {
                    semilist[2] = teamNames[i];
                    isSelected = true;
                    break;
                }
            }
            if (isSelected)
            {
                break;
            }
        }
        isSelected = false;

        for (int i = 0; i < teamNames.Length; i++)
        {
            for (int j = 0; j < g4Team_id.Length; j++)
            {
                if (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[i]) == g4Team_id[j])
                {
                    semilist[3] = teamNames[i];
                    isSelected = true;
                    break;
                }
            }
            if (isSelected)
            {
                break;
            }
        }

        
        // Semifinal 1 pairs the teams from groups 1 and 3, and semifinal 2 those from groups 2 and
        // 4. Both rows carry match number "1", which nextMatch turns into "1st Match".
        finallist.Add(new string[] { (detailObj.profileId).ToString(), detailObj.getCurrentTour()[1].ToString(),1.ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", semilist[0]).ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", semilist[2]).ToString(), "none", "none", "none" });
        finallist.Add(new string[] { (detailObj.profileId).ToString(), detailObj.getCurrentTour()[1].ToString(),1.ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", semilist[1]).ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", semilist[3]).ToString(), "none", "none", "none" });


        fixtureTable.setFixture_semifinal(finallist);
        fixtureTable.updateFixture_semifinal();
        myTeam = detailObj.getCurrentTour()[3];
        fixtureStart_semifinal(fixtureTable);
    }
    /// <summary>
    /// Same scan over the two semifinal rows. issemifinal is set and matchTable stays "fixture", so
    /// nextMatch builds a numbered caption.
    /// </summary>
    public void fixtureStart_semifinal(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        list = fixtureTable.getUpdatedfixture_semifinal();
        bool startMatch = false;

        detailObj.isfinal = false;
        detailObj.issemifinal = true;
        detailObj.isLeague = false;
        detailObj.matchTable = "fixture";
        for (int i = 0; i < list.Count; i++)
        {
            string[] match_detail = ((string[])list[i]);

            int team1 = int.Parse(match_detail[3]);
            int team2 = int.Parse(match_detail[4]);

            // "none" in field 6 marks an unplayed semifinal.
            if (match_detail[6].Equals("none"))
            {
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else
                {
                    string winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1,2);
                    if (UnityEngine.Random.Range(0, 20) > 10)
                    {
                        winInfo = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        winner = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2);
                    }
                    // Each simulated semifinal is saved at once through updateFixture_semifinal.
                    fixtureTable.updateValues_semiFinal(winInfo + "", winner + "", "no", i);
                    fixtureTable.updateFixture_semifinal();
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
        fixtureTable.updateFixture();
        // Reached when neither semifinal still needs the player.
        if (!startMatch)
        {
            detailObj.matchTable = "final";
            fixtureTable.getfinalistFromOnline();
        }
    }

    public void generateFixture_finalist(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        ArrayList semifinallist = fixtureTable.getUpdatedfixture_semifinal();
        // Field 6 of each semifinal row is looked up as a team name through getTeamId, so both
        // semifinals must have results by now.
        string team1 = ((string[])semifinallist[0])[6];
        string team2 = ((string[])semifinallist[1])[6];
        ArrayList finallist = new ArrayList();
        // The final row uses the literal "final" as its match number.
        finallist.Add(new string[] { detailObj.profileId.ToString(), detailObj.getCurrentTour()[1].ToString(), "final", teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", team1).ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", team2).ToString(), "none", "none", "none" });

        fixtureTable.setFixture_final(finallist);
        fixtureTable.updateFixture_final();
        fixtureStart_final(fixtureTable);

    }

    /// <summary>
    /// Works like the semifinal scan but on row 0 of fixtureTable.finalist only. myTeam is not read
    /// again here and keeps its earlier value.
    /// </summary>
    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        bool startMatch = false;
        detailObj.isfinal = true;
        detailObj.issemifinal = false;
        detailObj.isLeague = false;
        // startMatch was just set to false, so this block always runs.
        if (!startMatch)
        {
            detailObj.matchTable = "final";
            list = fixtureTable.finalist;
            string[] match_detail = ((string[])list[0]);
            if (match_detail[6].Equals("none"))
            {
                int team1 = int.Parse(match_detail[3]);
                int team2 = int.Parse(match_detail[4]);

                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    // Writes to the fixture object held by detailObj, always for row 0.
                    detailObj.fixtureObj.NxtFixtureId = 0;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = 0;
                    nextMatch(match_detail[3], match_detail[4], match_detail[2]);
                    startMatch = true;
                }
                else
                {
                    // The final's simulated result uses form 1 names, unlike the group and
                    // semifinal stages.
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
        }

        // Reached when the final already had a result or was just simulated. The winner panels are
        // shown before generateSeason is called.
        if (!startMatch)
        {
            this.gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
            this.gameObject.GetComponent<matchDay>().winner_wct20.SetActive(true);
            detailObj.seasonObj.generateSeason();
        }

    }

    /// <summary>
    /// Puts the player's team in nextTeam1. If team1's form 0 and form 1 names both differ from
    /// myTeam, the ids swap and ishomePlay is false. For example, with ids 4 and 0 and the player
    /// on 0, nextTeam1 is 0 and the player is away.
    /// </summary>
    void nextMatch(string team1, string team2, string id)
    {
        detailObj.ishomePlay = true;
        int nextTeam1 = int.Parse(team1);
        int nextTeam2 = int.Parse(team2);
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

        detailObj.setMyteamflags(new Sprite[] { flags.getFlag("country", nextTeam1, 1), flags.getFlag("country", nextTeam1, 0)});
        detailObj.setMyTexture(flags.getTexture("country", nextTeam1));
        detailObj.setMyTexture_props(flags.getTexture_props("country", nextTeam1));
        detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", nextTeam1, 1));
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", nextTeam1, 0));
        // Team ids index the flag, color and strip arrays directly, so each id from 0 to 15 must
        // be in range for them.
        detailObj.myFlag_new = flags.country_rect_new[nextTeam1];
        detailObj.OppFlag_new = flags.country_rect_new[nextTeam2];

        detailObj.myteamColor = flags.country_colors[nextTeam1];
        detailObj.myteamStrip = flags.country_strip[nextTeam1];
        detailObj.oppteamStrip = flags.country_strip[nextTeam2];
        detailObj.oppteamColor = flags.country_colors[nextTeam2];

        detailObj.isquickplay = false;
        detailObj.isAllPlay = false;
        detailObj.isTestMatch = false;
        detailObj.search_id = "country";
        detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
        // The tour code is compared exactly here, so case matters, unlike the lower-cased checks
        // in generateFixture and getDate. The listed codes get 50 overs and logo id 11; all other
        // codes get 20 overs and logo id 12.
        if (detailObj.getCurrentTour()[1] == "WC-50" || detailObj.getCurrentTour()[1] == "div2_u19_wc" || detailObj.getCurrentTour()[1] == "div1_u19_wc" || detailObj.getCurrentTour()[1] == "div3_u19_wc")
        {
            detailObj.setMaxOver(50);
            detailObj.logoId = 11;
        }
        else
        {
            detailObj.setMaxOver(20);
            detailObj.logoId = 12;
        }
        this.gameObject.GetComponent<matchDay>().showFlag(new Sprite[] { flags.getFlag("country", nextTeam1, 0), flags.getFlag("country", nextTeam2, 0)}, "country", detailObj);
        detailObj.GetComponent<MatchDetail>().stadiummyflag = flags.getFlagForstadium("country", nextTeam1, 1);
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = flags.getFlagForstadium("country", nextTeam2, 1);
        // Only the "fixture" table parses match_id. The final's id is "final", which int.Parse
        // would reject, so that stage takes the else branch and its caption reads "final Match,
        // Season ".
        if (detailObj.matchTable == "fixture")
        {
            string match_position = "th";
            // The suffix comes from the last digit, so "22" gives "22nd Match, Season " and "24"
            // gives "24th Match, Season ".
            if(int.Parse(detailObj.match_id) % 10 == 1)
            {
                match_position = "st";
            }
            else if (int.Parse(detailObj.match_id) % 10 == 2)
            {
                match_position = "nd";
            }
            else if (int.Parse(detailObj.match_id) % 10 == 3)
            {
                match_position = "rd";
            }
            detailObj.matchInfo = detailObj.match_id + match_position+" Match, Season ";
        }
        else {
            detailObj.matchInfo = detailObj.matchTable + " Match, Season ";
        }
        // In the semifinals and the final this is the count fixtureStart last left.
        detailObj.myCurrentMatch = myMatchCount;
        detailObj.matchTitle = "World Cup";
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
    /// Must be started with StartCoroutine, and returnObj must be set beforehand.
    /// </summary>
    public IEnumerator getDate(string returnFn)
    {
        yield return new WaitForSeconds(0.2f);
        // Sends worldCup_Calender for senior tours and u19wc_callender for under-19 tours.
        string tourCode = detailObj.getCurrentTour()[1].ToLower();
        this.returnObj.SendMessage(returnFn, (tourCode == "wc" || tourCode == "wc-50") ? worldCup_Calender : u19wc_callender);
    }
}
