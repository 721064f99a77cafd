/*
 * Runs one profile's season in a league mode and prepares each match the player's team plays.
 * generateFixture turns the parallel home and away id arrays into fixture rows and hands them to
 * the fixture table. fixtureStart then walks those rows in order: it tallies results already
 * recorded, gives other teams' unplayed matches a random result, and stops at the player's first
 * unplayed match, which nextMatch loads into the shared MatchDetail. When the player has no
 * unplayed league match left, the table is asked for semifinalists, and the semifinal and final
 * methods repeat the same scan on their own rows. Every scan relies on team_names, team_images and
 * detailObj, which setBasicObj or startTour must set first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Extends arrangeTeams. After getData and then arrangeDetails, its teamNames and teamNames_short
/// arrays are read here in standings order, with index 0 as the top team, so each position is the
/// index plus one.
/// </summary>
public class ipl : arrangeTeams
{
    /// <summary>
    /// Holds the latest fixture rows read from or written to the fixture table. Each row is a
    /// string array whose slots 3 and 4 hold team ids and whose slot 6 holds the winner, or "none"
    /// while the match is unplayed.
    /// </summary>
    private ArrayList list;

    /// <summary>
    /// This object carries the TeamSelection component and team_images carries flagandjersyDetail,
    /// which is how every name, id, flag and texture lookup below is done.
    /// </summary>
    public GameObject team_names;
    public GameObject team_images;

    /// <summary>
    /// Offset added to every home and away id that generateFixture writes into a row.
    /// </summary>
    private int adjVal;
    /// <summary>
    /// Number of the player's league fixtures passed in the scan, up to and including the one found
    /// next; nextMatch copies it to myCurrentMatch and uses it in the match title.
    /// </summary>
    private int myMatchCount;
    /// <summary>
    /// Entry i here and entry i of teamNames_id_away make up match i+1, so both arrays must keep
    /// the same length; startTour may rewrite ids 0 and 5 in place.
    /// </summary>
    public int[] teamNames_id_home = new int[] { 0, 5, 0, 7, 1, 2, 5, 6, 5, 4, 3, 7, 7, 3, 1, 4, 0, 6, 5, 6, 1, 0, 2, 6, 4, 7, 3, 2, 1, 4, 3, 6, 3, 6, 6, 4, 7, 0, 2, 4, 1, 0, 7, 3, 5, 2, 2, 3, 5, 7, 4, 0, 1, 2, 5, 1 };
    public int[] teamNames_id_away = new int[] { 1, 4, 3, 6, 3, 6, 6, 4, 7, 0, 2, 4, 1, 0, 7, 3, 5, 1, 2, 3, 5, 7, 4, 0, 1, 2, 5, 1, 0, 5, 7, 7, 1, 2, 5, 6, 5, 4, 3, 7, 6, 2, 3, 4, 0, 0, 5, 6, 1, 0, 2, 6, 4, 7, 3, 2 };

    /// <summary>
    /// Set only by generateFixture and read through getIsNewFixerGen.
    /// </summary>
    private bool isNewFixure;

    /// <summary>
    /// Player's team name, taken from slot 3 of the current tour and compared against the names
    /// TeamSelection returns in every scan.
    /// </summary>
    private string myTeam = string.Empty;
    /// <summary>
    /// Player's short team name, used as a second form when matching recorded winners.
    /// </summary>
    private string myteamSort = string.Empty;
    private string myOpp = string.Empty;

    // 2019 list
    public string[] date_calender = new string[] {
        "05/04/2019","06/04/2019", "07/04/2019", "08/04/2019", "08/04/2019", "09/04/2019", "09/04/2019",
        "10/04/2019","11/04/2019", "12/04/2019", "13/04/2019", "14/04/2019", "14/04/2019", "15/04/2019",
        "15/04/2019","16/04/2019", "16/04/2019", "17/04/2019", "17/04/2019", "18/04/2019", "19/04/2019",
        "20/04/2019","21/04/2019", "22/04/2019", "22/04/2019", "23/04/2019", "23/04/2019", "24/04/2019",
        "25/04/2019","26/04/2019", "27/04/2019", "28/04/2019", "28/04/2019", "29/04/2019", "29/04/2019",
        "30/04/2019","30/04/2019", "01/05/2019", "01/05/2019", "02/05/2019", "03/05/2019", "04/05/2019",
        "05/05/2019","06/05/2019", "06/05/2019", "07/05/2019", "07/05/2019", "08/05/2019", "09/05/2019",
        "10/05/2019","11/05/2019", "12/05/2019", "13/05/2019", "13/05/2019", "14/05/2019", "14/05/2019",
        "16/05/2019","17/05/2019", "19/05/2019", "21/05/2019" };

    /// <summary>
    /// Copies the team name and image holders and the MatchDetail from the object named
    /// "gameprogress". If that object is absent, Find returns null and GetComponent throws. Both
    /// this class's fields and the inherited ones are assigned so the two sets of references stay
    /// in step.
    /// </summary>
    public void setBasicObj()
    {
        gameProgress gameProgress = GameObject.Find("gameprogress").GetComponent<gameProgress>();
        team_names = gameProgress.team_names;
        team_images = gameProgress.team_images;
        teamNames_Obj = gameProgress.team_names;
        flagList_Obj = gameProgress.team_images;
        detailObj = gameProgress.detailObj;
    }

    /// <summary>
    /// Stores the passed-in references and resolves the player's short name by turning the full
    /// name into an id and back with name form 0. It then lets the fixture table generate and start
    /// the tour. The id remap runs after GeneratefixtureAndStartTour returns, so it only affects id
    /// arrays read later. It maps 0 to 8 and 5 to 9, and repeating it leaves the arrays unchanged
    /// because 8 and 9 are never mapped again.
    /// </summary>
    public void startTour(MatchDetail val, GameObject T_name, GameObject T_img, string mytname, fixtureandCallender fixtureObj)
    {
        team_names = T_name;
        team_images = T_img;
        teamNames_Obj = T_name;
        flagList_Obj = T_img;
        detailObj = val;
        this.myTeam = detailObj.getCurrentTour()[3];

        // Name form 0 is the short name here and in nextMatch, while form 1 is the full name.
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team_names.GetComponent<TeamSelection>().getTeamId("ipl", this.myTeam), 0));
        myteamSort = detailObj.getMyteamName_short();
        fixtureObj.GeneratefixtureAndStartTour(gameObject);
        if (detailObj.getMyteamName() == "Gujarat" || detailObj.getMyteamName() == "Pune")
        {
            for (int i = 0; i < teamNames_id_home.Length; i++)
            {
                if (teamNames_id_home[i] == 0)
                    teamNames_id_home[i] = 8;
                else if (teamNames_id_home[i] == 5)
                    teamNames_id_home[i] = 9;

                if (teamNames_id_away[i] == 0)
                    teamNames_id_away[i] = 8;
                else if (teamNames_id_away[i] == 5)
                    teamNames_id_away[i] = 9;
            }
        }
    }

    /// <summary>
    /// Loads one fixture row into MatchDetail with the player's side always as team_one. If neither
    /// the short nor the full name of team1 equals myTeam, the ids are swapped and ishomePlay
    /// becomes false. For example, team1 "3" and team2 "6" with the player on team 6 give team_one
    /// 6, team_two 3 and an away match. The id string from slot 2 becomes match_id.
    /// </summary>
    void nextMatch(string team1, string team2, string id)
    {
        int team_one = int.Parse(team1);
        int team_two = int.Parse(team2);
        detailObj.ishomePlay = true;
        if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", int.Parse(team1), 0) != myTeam &&
            team_names.GetComponent<TeamSelection>().getTeamNames("ipl", int.Parse(team1), 1) != myTeam)
        {
            team_one = int.Parse(team2);
            team_two = int.Parse(team1);
            detailObj.ishomePlay = false;
        }

        detailObj.match_id = id;

        flagandjersyDetail obj = team_images.GetComponent<flagandjersyDetail>();
        // Flags are passed as form 1 then form 0, the same order used for the player's side below.
        detailObj.setMyoppteamflags(new Sprite[] { obj.getFlag("ipl", team_two, 1), obj.getFlag("ipl", team_two, 0) });

        detailObj.setOppTexture(
            obj.getTexture("ipl", team_two)
        );
        detailObj.setOppTexture_props(
            obj.getTexture_props("ipl", team_two)
        );

        detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team_two, 1));
        detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team_two, 0));

        detailObj.setMyteamflags(new Sprite[] { obj.getFlag("ipl", team_one, 1), obj.getFlag("ipl", team_one, 0) });

        detailObj.setMyTexture(
            obj.getTexture("ipl", team_one)
        );
        detailObj.setMyTexture_props(
            obj.getTexture_props("ipl", team_one)
        );

        detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team_one, 1));
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team_one, 0));

        // Color coding for result pannel
        detailObj.myFlag_new = obj.ipl_rect_new[team_one];
        detailObj.OppFlag_new = obj.ipl_rect_new[team_two];

        // ipl_colors, ipl_strip and ipl_rect_new are indexed directly by team id, so each must
        // have an entry for every id a fixture can hold, including the remapped 8 and 9.
        detailObj.myteamColor = obj.ipl_colors[team_one];
        detailObj.oppteamColor = obj.ipl_colors[team_two];

        detailObj.myteamStrip = obj.ipl_strip[team_one];
        detailObj.oppteamStrip = obj.ipl_strip[team_two];

        detailObj.isquickplay = false;
        detailObj.isAllPlay = false;
        detailObj.isTestMatch = false;

        detailObj.search_id = "ipl";

        // The stadium comes from the stadiumLoader on the object named "stadiums", so that object
        // must exist in the scene.
        detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
        // Every match in this mode is set to 20 overs.
        detailObj.setMaxOver(20);
        detailObj.myCurrentMatch = myMatchCount;

        // Show Flag
        gameObject.GetComponent<matchDay>().showFlag(
            new Sprite[] { obj.getFlag("ipl", team_one, 0), obj.getFlag("ipl", team_two, 0) }, "ipl", detailObj);

        // Get profile data
        string[] profileData = detailObj.selectProfile(detailObj.profileId);
        // Slot 9 of the profile is the number of seasons added to the base year in the title;
        // generateFixture applies the same offset to the fixture dates.
        int gameyear = stringtoint(profileData[9]);

        if (detailObj.matchTable == "fixture")
        {
            // The suffix comes from the last digit of the count: 1 gives "st", 2 "nd", 3 "rd" and
            // anything else "th", so 21 gives "21st" and 5 gives "5th".
            string nth = "th";
            if (myMatchCount % 10 == 1) nth = "st";
            else if (myMatchCount % 10 == 2) nth = "nd";
            else if (myMatchCount % 10 == 3) nth = "rd";
            detailObj.matchInfo = myMatchCount + nth + " Match, Season " + (2018 + gameyear);
        }
        else
        {
            // Outside the league scan, matchTable holds the stage name, so a final's title starts
            // with that name followed by " Match, Season ".
            detailObj.matchInfo = detailObj.matchTable + " Match, Season " + (2018 + gameyear);
        }

        // Clears both stadium flags so no earlier match's flags remain on MatchDetail.
        detailObj.GetComponent<MatchDetail>().stadiummyflag = null;
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = null;

        detailObj.matchTitle = detailObj.getCurrentTour()[1].ToUpper();
        detailObj.logoId = 14;
        // generateSeason runs last, after every MatchDetail field above has been set.
        detailObj.seasonObj.generateSeason();
    }

    /// <summary>
    /// Builds the league fixture from scratch: one row per id pair, numbered from 1, carrying the
    /// profile id and tour name, with "none" in the three result slots that updateValues later
    /// fills. It then stores the rows in the fixture table, saves them and runs fixtureStart on
    /// them straight away.
    /// </summary>
    public void generateFixture(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        isNewFixure = true;
        string[] profileData = detailObj.selectProfile(detailObj.profileId);
        int gameyear = stringtoint(profileData[9]);
        ArrayList varlist = new ArrayList();
        for (int i = 0; i < teamNames_id_home.Length; i++)
        {
            varlist.Add(new string[]{
                detailObj.profileId.ToString(),
                detailObj.getCurrentTour()[1].ToString(),(i+1).ToString(),
                (teamNames_id_home[i]+adjVal).ToString(),(teamNames_id_away[i]+adjVal).ToString(),
                "none","none","none"
            });

            // Each date is split on "/" into day, month and year, and the profile's season offset
            // is added to the year. The stored array itself is changed, so getDate later returns
            // the shifted dates. Because the parts are rejoined as integers, a leading zero in the
            // day or month is dropped.
            int[] separate = stringToIntArray(date_calender[i], "/");
            separate[2] = separate[2] + gameyear;
            date_calender[i] = separate[0] + "/" + separate[1] + "/" + separate[2];
        }
        list = varlist;
        fixtureTable.setFixture(varlist);
        fixtureTable.updateFixture();
        this.myTeam = detailObj.getCurrentTour()[3];
        fixtureStart(fixtureTable);
    }

    /// <summary>
    /// Scans the league rows in order until it reaches the player's first unplayed match. Played
    /// rows add to detailObj's win, tie or loss counts, and unplayed rows between other teams get a
    /// random result written back at their index. Finding the player's row loads it through
    /// nextMatch and stops the scan, leaving later rows untouched until the next call.
    /// </summary>
    public void fixtureStart(fixtureandCallender fixtureTable)
    {
        // Falls back to the object named "MatchDetail" when none has been set, because every step
        // below writes to detailObj.
        if (!detailObj)
        {
            detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }

        detailObj.isfinal = false;
        detailObj.issemifinal = false;
        detailObj.isLeague = true;
        setBasicObj();
        this.myTeam = detailObj.getCurrentTour()[3];
        getData(detailObj);
        arrangeDetails();
        // Defaults to last place, the length of the standings, when neither form of the player's
        // name is found.
        detailObj.myCurrentRang = teamNames.Length;
        for (int i = 0; i < teamNames.Length; i++)
        {
            if (this.myTeam == teamNames[i] || this.myTeam == teamNames_short[i])
                detailObj.myCurrentRang = i + 1;
        }

        list = fixtureTable.getUpdatedfixture();
        bool isNowFixerFound = false;
        detailObj.matchTable = "fixture";
        for (int i = 0; i < list.Count; i++)
        {
            string[] singleMatch = (string[])list[i];
            int team1 = int.Parse(singleMatch[3]);
            int team2 = int.Parse(singleMatch[4]);
            // Adds one for each of the player's rows before checking whether the row is played.
            // With two played fixtures ahead of the stopping row, that stopping row adds the
            // third.
            if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 1) == myTeam ||
                team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 1) == myTeam)
            {
                myMatchCount = myMatchCount + 1;
            }

            if (singleMatch[6] == "none")
            {
                // Unplayed rows are matched first on name form 2 and then on the full name; both
                // branches load the same row.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 2) == myTeam ||
                team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(singleMatch[3], singleMatch[4], singleMatch[2]);
                    isNowFixerFound = true;
                    detailObj.isfinal = false;
                    detailObj.issemifinal = false;
                    detailObj.isLeague = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 1) == myTeam ||
                    team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(singleMatch[3], singleMatch[4], singleMatch[2]);
                    isNowFixerFound = true;
                    detailObj.isfinal = false;
                    detailObj.issemifinal = false;
                    detailObj.isLeague = true;
                }
                else
                {
                    // Sets a random result for a match between other teams. Range(2, 10) on
                    // integers gives a margin of 2 to 9 runs. team2 wins only when Range(0, 20)
                    // returns 11 to 19, which is 9 chances in 20; otherwise team1 wins.
                    string scs = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string scs_t = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 2);
                    if (UnityEngine.Random.Range(0, 20) > 10)
                    {
                        scs = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        scs_t = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 2);
                    }

                    // The result is written back at row index i with "no" in the last slot.
                    fixtureTable.updateValues(scs.ToString(), scs_t.ToString(),
                        "no", i);
                }
            }
            else
            {
                // A recorded winner equal to either form of the player's name counts as a win,
                // "tie" in any letter case counts as a tie, and any other recorded winner
                // increments oppWinCount.
                if (myTeam == singleMatch[6] || myteamSort == singleMatch[6])
                {
                    detailObj.myWinCount = detailObj.myWinCount + 1;
                }
                else
                {
                    if ("tie" == singleMatch[6].ToLower())
                    {
                        detailObj.tieCount = detailObj.tieCount + 1;
                    }
                    else
                    {
                        detailObj.oppWinCount = detailObj.oppWinCount + 1;
                    }
                }
            }
            if (isNowFixerFound)
                break;
        }

        // Update fixture if All Matches Done
        fixtureTable.updateFixture();

        // Applicable for semifinalist privillage
        if (!isNowFixerFound)
        {
            // No unplayed league match is left for the player, so matchTable becomes "final" and
            // the table is asked for the semifinalists.
            myMatchCount = myMatchCount + 1;
            detailObj.matchTable = "final";
            fixtureTable.getSemifinalistFromOnline();
        }

        // Standings are rebuilt after the random results are written, and the player's position is
        // matched on the full name only.
        getData(detailObj);
        arrangeDetails();

        for (int i = 0; i < teamNames.Length; i++)
        {
            if (teamNames[i] == myTeam)
            {
                detailObj.myCurrentPosOnTour = i + 1;
            }
        }
    }

    /// <summary>
    /// Pairs the top four of the freshly arranged standings as first against third and second
    /// against fourth, converting names to ids; both rows carry match number "1". The rows go to
    /// the semifinal table and are saved, then fixtureStart_semifinal runs on them.
    /// </summary>
    public void generateFixture_semifinalist(fixtureandCallender fixtureTable)
    {
        getData(detailObj);
        arrangeDetails();

        ArrayList varlist = new ArrayList();
        varlist.Add(new string[]{
                detailObj.profileId.ToString(),detailObj.getCurrentTour()[1].ToString(),(1).ToString(),
                teamNames_Obj.GetComponent<TeamSelection>().getTeamId("ipl", teamNames[0]).ToString(),
                teamNames_Obj.GetComponent<TeamSelection>().getTeamId("ipl", teamNames[2]).ToString(),"none","none","none"
            });
        varlist.Add(new string[]{
                detailObj.profileId.ToString(),detailObj.getCurrentTour()[1].ToString(),(1).ToString(),
                teamNames_Obj.GetComponent<TeamSelection>().getTeamId("ipl", teamNames[1]).ToString(),
                teamNames_Obj.GetComponent<TeamSelection>().getTeamId("ipl", teamNames[3]).ToString(),"none","none","none"
            });

        fixtureTable.setFixture_semifinal(varlist);
        fixtureTable.updateFixture_semifinal();

        this.myTeam = detailObj.getCurrentTour()[3];
        fixtureStart_semifinal(fixtureTable);
    }

    /// <summary>
    /// Runs the same scan as the league one but on the semifinal rows and without win or loss
    /// tallies. Played rows are skipped, and each random result is saved as soon as it is written.
    /// If the player is in neither unplayed semifinal, matchTable becomes "final" and the table is
    /// asked for the finalists.
    /// </summary>
    public void fixtureStart_semifinal(fixtureandCallender fixtureTable)
    {
        detailObj.isfinal = false;
        detailObj.issemifinal = true;
        detailObj.isLeague = false;
        setBasicObj();
        this.myTeam = detailObj.getCurrentTour()[3];

        list = fixtureTable.getUpdatedfixture_semifinal();
        bool isNowFixerFound = false;
        detailObj.matchTable = "fixture";
        for (int i = 0; i < list.Count; i++)
        {
            string[] singleMatch = (string[])list[i];

            if (singleMatch[6] == "none")
            {
                int team1 = int.Parse(singleMatch[3]);
                int team2 = int.Parse(singleMatch[4]);

                if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 2) == myTeam ||
                    team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(singleMatch[3], singleMatch[4], singleMatch[2]);
                    isNowFixerFound = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 1) == myTeam ||
                    team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(singleMatch[3], singleMatch[4], singleMatch[2]);
                    isNowFixerFound = true;
                }
                else
                {
                    string scs = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string scs_t = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 2);
                    if (UnityEngine.Random.Range(0, 20) > 10)
                    {
                        scs = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        scs_t = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 2);
                    }

                    fixtureTable.updateValues_semiFinal(scs.ToString(), scs_t.ToString(),
                        "no", i);
                    fixtureTable.updateFixture_semifinal();
                }
            }
            if (isNowFixerFound)
                break;
        }

        fixtureTable.updateFixture_semifinal();

        //get winner team from semifinal
        if (!isNowFixerFound)
        {
            detailObj.matchTable = "final";
            fixtureTable.getfinalistFromOnline();
        }
    }

    /// <summary>
    /// Reads the winner names from slot 6 of the two semifinal rows, turns them back into ids and
    /// stores a single final row whose match-number slot holds "final", which nextMatch then passes
    /// on as match_id. Both semifinals therefore need a recorded winner before this runs.
    /// </summary>
    public void generateFixture_finalist(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        ArrayList varlist = fixtureTable.getUpdatedfixture_semifinal();
        string winnerteam1 = ((string[])varlist[0])[6];
        string winnerteam2 = ((string[])varlist[1])[6];

        ArrayList FinalList = new ArrayList();
        FinalList.Add(new string[]{
                detailObj.profileId.ToString(),detailObj.getCurrentTour()[1].ToString(),
                "final",
                teamNames_Obj.GetComponent<TeamSelection>().getTeamId("ipl", winnerteam1).ToString(),
                teamNames_Obj.GetComponent<TeamSelection>().getTeamId("ipl", winnerteam2).ToString(),"none","none","none"
            });
        fixtureTable.setFixture_final(FinalList);
        fixtureTable.updateFixture_final();

        fixtureStart_final(fixtureTable);
    }

    /// <summary>
    /// Handles the single final row in one of three ways: it loads the row for the player, gives it
    /// a random result, or re-applies a result already recorded. When no player match was loaded,
    /// the winner panels on matchDay are shown and generateSeason runs.
    /// </summary>
    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {
        detailObj.isfinal = true;
        detailObj.issemifinal = false;
        detailObj.isLeague = false;
        setBasicObj();
        bool isNowFixerFound = false;

        if (!isNowFixerFound)
        {
            detailObj.matchTable = "final";
            list = fixtureTable.finalist;

            string[] singleMatch = (string[])list[0];

            if (singleMatch[6] == "none")
            {
                int team1 = int.Parse(singleMatch[3]);
                int team2 = int.Parse(singleMatch[4]);

                // As in the league and semifinal scans, the short name and the long name both match.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 2) == myTeam ||
                    team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = 0;
                    nextMatch(singleMatch[3], singleMatch[4], singleMatch[2]);
                    isNowFixerFound = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 1) == myTeam ||
                    team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = 0;
                    nextMatch(singleMatch[3], singleMatch[4], singleMatch[2]);
                    isNowFixerFound = true;
                }
                else
                {
                    // Unlike the league and semifinal scans, this random result is named with the
                    // full name, form 1.
                    string scs = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string scs_t = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team1, 1);
                    if (UnityEngine.Random.Range(0, 20) > 10)
                    {
                        scs = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        scs_t = team_names.GetComponent<TeamSelection>().getTeamNames("ipl", team2, 1);
                    }

                    fixtureTable.updateValues_Final(scs.ToString(), scs_t.ToString(),
                        "no", 0);
                    fixtureTable.updateFixture_final();
                }
            }
            else
            {
                // A played final has its stored result slots written back unchanged at row 0.
                fixtureTable.updateValues_Final(singleMatch[5], singleMatch[6], singleMatch[7], 0);
            }
        }

        if (!isNowFixerFound)
        {
            // Reached both for a simulated final and for one already played, since only loading
            // the player's match sets the flag.
            gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
            gameObject.GetComponent<matchDay>().winner_ipl.SetActive(true);

            detailObj.seasonObj.generateSeason();
        }
    }

    /// <summary>
    /// Returns true once generateFixture has run on this component; nothing here sets it back to
    /// false.
    /// </summary>
    public bool getIsNewFixerGen()
    {
        return isNewFixure;
    }

    private GameObject returnObj;
    /// <summary>
    /// Sets the receiver for getDate, so it must be called before that coroutine runs.
    /// </summary>
    public void setReturnObject(GameObject obj)
    {
        returnObj = obj;
    }

    /// <summary>
    /// Waits 0.2 seconds, then calls the method named returnFn on returnObj through SendMessage,
    /// passing the whole date array. With the default options, Unity logs an error if no script on
    /// that object has such a method.
    /// </summary>
    public IEnumerator getDate(string returnFn)
    {
        yield return new WaitForSeconds(.2f);
        returnObj.SendMessage(returnFn, date_calender);
    }
}
