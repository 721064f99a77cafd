/*
 * Runs a tournament for the player's country team in three stages: a 12-match group league, two
 * semifinals and one final, each kept as rows of string arrays in a fixtureandCallender table.
 * Each stage has a generate method that builds its rows and a start method that walks them in
 * order. The walk gives a random result to each unplayed match without myTeam and stops at the
 * first one with it, which nextMatch loads into the shared MatchDetail (detailObj). When a stage
 * has no unplayed match left for the player, the start method hands control back to the table or,
 * after the final, shows the winner panels. The list, myTeam and myMatchCount fields carry state
 * between these calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;
public class championsleague : arrangeTeams {
    /// <summary>
    /// Rows of the stage being walked; each element is a string[] fixture row, replaced by
    /// whichever start method ran last.
    /// </summary>
    ArrayList list;
    public GameObject team_names;
    public GameObject team_images;
    /// <summary>
    /// Paired by index with teamNames_id_away, so row i plays home id [i] against away id [i]. The
    /// 12 pairs give each id in g1Team_id and in g2Team_id one match against each of the other
    /// three in its group; for example, 0 meets 1, 4 and 6.
    /// </summary>
    public int[] teamNames_id_home = { 0, 2, 0, 2, 0, 2, 1, 3, 1, 3, 4, 5 };
    public int[] teamNames_id_away = { 1, 3, 4, 5, 6, 8, 4, 5, 6, 8, 6, 8 };
    /// <summary>
    /// Group membership by country id, used to pick semifinalists; the order of teamNames, not of
    /// these arrays, decides who is picked first.
    /// </summary>
    public int[] g1Team_id = { 0, 1, 4, 6 };
    public int[] g2Team_id = { 2, 3, 5, 8 };
    /// <summary>
    /// Name of the player's team, read from getCurrentTour()[3] and compared against the name forms
    /// TeamSelection returns.
    /// </summary>
    string myTeam = string.Empty;
    string myOpp = string.Empty;
    /// <summary>
    /// Set true by generateFixture and never cleared in this class; getIsNewFixerGen reports it.
    /// </summary>
    bool isNewFixure;
    /// <summary>
    /// League dates, one per fixture row by index; generateFixture rewrites the first 12 in place
    /// with the year offset added, and getDate sends the whole array.
    /// </summary>
    string[] date_calender = new string[]{ "02/08/2018","03/08/2018", "04/08/2018", "05/08/2018", "06/08/2018", "07/08/2018", "08/08/2018", "10/08/2018", "11/08/2018", "12/08/2018", "13/08/2018", "14/08/2018", "17/08/2018", "18/08/2018", "21/08/2018" };

    /// <summary>
    /// Changed only in fixtureStart_semifinal; nextMatch turns it into the ordinal shown in
    /// matchInfo.
    /// </summary>
    int myMatchCount;

    /// <summary>
    /// Receiver for getDate's message; it must be set through setReturnObject first.
    /// </summary>
    GameObject returnObj;

    /// <summary>
    /// Takes the shared references from the gameProgress component on the object named gameprogress
    /// and fills both this class's fields and the base-class fields. Every stage method calls it
    /// first, so each works even when startTour was not the entry point. If no such object exists,
    /// the GetComponent call throws.
    /// </summary>
    public void setBasicObj()
    {
        gameProgress objGP = GameObject.Find("gameprogress").GetComponent<gameProgress>();
        team_names = objGP.team_names;
        team_images = objGP.team_images;
        teamNames_Obj = objGP.team_names;
        flagList_Obj = objGP.team_images;
        detailObj = objGP.detailObj;
    }
    /// <summary>
    /// Takes the references from the caller instead of searching the scene, records myTeam, then
    /// hands this game object to fixtureObj to start the tour; mytname is not used here.
    /// </summary>
    public void startTour(MatchDetail val, GameObject T_name, GameObject T_img, string mytname, fixtureandCallender fixtureObj)
    {
        pointsCount = 16;
        team_names = T_name;
        team_images = T_img;
        teamNames_Obj = T_name;
        flagList_Obj = T_img;
        detailObj = val;
        myTeam = detailObj.getCurrentTour()[3];
        fixtureObj.GeneratefixtureAndStartTour(this.gameObject);
    }


    /// <summary>
    /// Rebuilds the league from scratch: removes the profile's old calender rows, writes the 12 new
    /// rows into fixtureTable and goes straight into fixtureStart.
    /// </summary>
    public void generateFixture(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        isNewFixure = true;
        string[] dataArr = detailObj.selectProfile(detailObj.profileId);
        // Field 9 of the profile row is the season offset in years, added to each date below and
        // to 2018 in nextMatch.
        int yearType = stringtoint(dataArr[9]);

        // deleting old fixture
        detailObj.deleteCols("calender", detailObj.currentProfile.ToString());

        // creating new fixture
        ArrayList fixture = new ArrayList();
        // The loop bound is the 12 pairs, so only date_calender[0..11] are shifted; the last three
        // dates keep their stored year.
        for (int i = 0; i < teamNames_id_home.Length; i++)
        {
            // Each fixture row is { profile, tour, match number, home id, away id, then three
            // "none" result fields }. Index 6 stays "none" until a result is written, and the
            // stage loops use that to find unplayed matches. The team ids are the country ids of the
            // groups below.
            fixture.Add(new string[] { detailObj.profileId.ToString(), detailObj.getCurrentTour()[1].ToString(), (i + 1).ToString(), teamNames_id_home[i].ToString(), teamNames_id_away[i].ToString(), "none", "none", "none" });

            // Example with yearType 1: if the split gives {2, 8, 2018}, the year becomes 2019 and
            // "2/8/2019" is written back, since ints drop the leading zero. The result goes back
            // into the field, so a second call on this instance adds the offset again.
            int[] dateArr = stringToIntArray(date_calender[i], "/");
            dateArr[2] = dateArr[2] + yearType;
            date_calender[i] = dateArr[0] + "/" + dateArr[1] + "/" + dateArr[2];

        }
        // Kept in step with the table, though fixtureStart reloads the rows from fixtureTable.
        list = fixture;
        fixtureTable.setFixture(fixture);
        fixtureTable.updateFixture();
        myTeam = detailObj.getCurrentTour()[3];

        fixtureStart(fixtureTable);
    }

    /// <summary>
    /// Walks the league rows in order. Each unplayed row (field 6 still "none") without the
    /// player's team gets a random result through updateValues. The first unplayed row with the
    /// player's team becomes NxtFixtureId and is loaded by nextMatch, and the walk stops there, so
    /// later rows stay unplayed until the next call.
    /// </summary>
    public void fixtureStart(fixtureandCallender fixtureTable)
    {
        detailObj.isfinal = false;
        detailObj.issemifinal = false;
        detailObj.isLeague = true;
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        list = fixtureTable.getUpdatedfixture();
        bool isFindFixture = false;

        detailObj.matchTable = "fixture";


        for (int i = 0; i < list.Count; i++)
        {
            string[] val = (string[])list[i];
            if (val[6] == "none")
            {
                int team1 = int.Parse(val[3], NumberStyles.Integer);
                int team2 = int.Parse(val[4], NumberStyles.Integer);
                // myTeam is tested against name form 2 and then form 1 of both teams, so either
                // stored form finds the player's match; both branches do the same thing.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = (i);
                    nextMatch(val[3], val[4], val[2]);
                    isFindFixture = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = (i);
                    nextMatch(val[3], val[4], val[2]);
                    isFindFixture = true;
                }
                else
                {

                    // team1 wins unless the roll below is 11 to 19, so team2 wins on 9 of the 20
                    // possible rolls. The margin is an int from 2 to 9. The name is joined
                    // straight to "win By", as in "Xwin By 5 Runs".
                    string result = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string result_text = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2);
                    int win = UnityEngine.Random.Range(0, 20);
                    if (win > 10)
                    {
                        result = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        result_text = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2);
                    }
                    fixtureTable.updateValues(result, result_text, "no", i);
                }
                if (isFindFixture)
                    break;
            }
        }
        // Saves the simulated results whether or not a player match was found.
        fixtureTable.updateFixture();
        // With no unplayed player match left, the league is over for the player and the table is
        // asked for the semifinalists.
        if (!isFindFixture)
        {
            detailObj.matchTable = "final";
            fixtureTable.getSemifinalistFromOnline();

        }
    }

    /// <summary>
    /// Builds the two semifinal rows from the teamNames that getData and arrangeDetails leave. The
    /// first two entries from group 1 fill slots 0 and 1, the first two from group 2 fill slots 2
    /// and 3, and the rows pair slot 0 with 2 and slot 1 with 3.
    /// </summary>
    public void generateFixture_semifinalist(fixtureandCallender fixtureTable)
    {

        getData(detailObj);
        arrangeDetails();
        // An entry still empty after the searches means fewer than two teams of that group were
        // found in teamNames.
        string[] sameColTeam = new string[4] { string.Empty, string.Empty, string.Empty, string.Empty };
        for (int i = 0; i < teamNames.Length; i++)
        {
            for (int j = 0; j < g1Team_id.Length; j++)
            {
                if (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[i]) == g1Team_id[j])
                {
                    if (sameColTeam[0] == string.Empty)
                    {
                        sameColTeam[0] = teamNames[i];
                    }
                    else
                    {
                        sameColTeam[1] = teamNames[i];
                    }


                    // An id sits in at most one place in the group array, so the inner search ends
                    // at the first hit.
                    break;
                }
            }
            // Stops after two group-1 teams, so later entries cannot overwrite slot 1.
            if (sameColTeam[0] != string.Empty && sameColTeam[1] != string.Empty)
                break;
        }
        for (int i = 0; i < teamNames.Length; i++)
        {
            for (int j = 0; j < g2Team_id.Length; j++)
            {

                if (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", teamNames[i]) == g2Team_id[j])
                {
                    if (sameColTeam[2] == string.Empty)
                    {
                        sameColTeam[2] = teamNames[i];
                    }
                    else
                    {
                        sameColTeam[3] = teamNames[i];
                    }

                    break;
                }
            }
            if (sameColTeam[2] != string.Empty && sameColTeam[3] != string.Empty)
                break;
        }




        // creating new fixture
        ArrayList fixture = new ArrayList();
        // Both rows carry match number "1"; fields 3 and 4 are the team ids looked up from the
        // chosen names.
        fixture.Add(new string[] { detailObj.profileId.ToString(), detailObj.getCurrentTour()[1].ToString(), 1.ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", sameColTeam[0]).ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", sameColTeam[2]).ToString(), "none", "none", "none" });
        fixture.Add(new string[] { detailObj.profileId.ToString(), detailObj.getCurrentTour()[1].ToString(), 1.ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", sameColTeam[1]).ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", sameColTeam[3]).ToString(), "none", "none", "none" });

        fixtureTable.setFixture_semifinal(fixture);
        fixtureTable.updateFixture_semifinal();
        myTeam = detailObj.getCurrentTour()[3];

        fixtureStart_semifinal(fixtureTable);
    }

    /// <summary>
    /// Same walk as fixtureStart, over the semifinal rows. Here each simulated result is saved at
    /// once with updateFixture_semifinal, and played rows that involve myTeam add to myMatchCount.
    /// </summary>
    public void fixtureStart_semifinal(fixtureandCallender fixtureTable)
    {
        detailObj.isfinal = false;
        detailObj.issemifinal = true;
        detailObj.isLeague = false;
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        list = fixtureTable.getUpdatedfixture_semifinal();
        bool isFindFixture = false;

        detailObj.matchTable = "fixture";

        for (int i = 0; i < list.Count; i++)
        {
            string[] val = (string[])list[i];
            int team1 = int.Parse(val[3], NumberStyles.Integer);
            int team2 = int.Parse(val[4], NumberStyles.Integer);
            myMatchCount = 0;
            if (val[6] == "none")
            {

                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = (i);
                    nextMatch(val[3], val[4], val[2]);
                    isFindFixture = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = (i);
                    nextMatch(val[3], val[4], val[2]);
                    isFindFixture = true;
                }
                else
                {
                    string result = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    // generateFixture_finalist later reads field 6 of these rows as team names, so
                    // the value stored there has to be a name.
                    string result_text = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2);
                    int win = UnityEngine.Random.Range(0, 20);
                    if (win > 10)
                    {
                        result = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        result_text = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2);
                    }
                    fixtureTable.updateValues_semiFinal(result, result_text, "no", i);
                    fixtureTable.updateFixture_semifinal();
                }

            }
            else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
            {
                myMatchCount++;
            }
            else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
            {
                myMatchCount++;
            }
            if (isFindFixture)
                break;
        }
        fixtureTable.updateFixture();
        // With no unplayed player semifinal left, the table is asked for the finalists.
        if (!isFindFixture)
        {
            detailObj.matchTable = "final";
            fixtureTable.getfinalistFromOnline();
        }
    }

    /// <summary>
    /// Builds the single final row from field 6 of the two semifinal rows, reading each as a
    /// winner's name and turning it back into a team id, so both semifinals must be decided first.
    /// Field 2 holds "final" instead of a number and becomes match_id in nextMatch.
    /// </summary>
    public void generateFixture_finalist(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        ArrayList semiFinalists = fixtureTable.getUpdatedfixture_semifinal();
        string[] finalists = new string[2];
        finalists[0] = ((string[])semiFinalists[0])[6];
        finalists[1] = ((string[])semiFinalists[1])[6];

        // creating new fixture
        ArrayList fixture = new ArrayList();
        fixture.Add(new string[] { detailObj.profileId.ToString(), detailObj.getCurrentTour()[1].ToString(), "final", teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", finalists[0]).ToString(), teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", finalists[1]).ToString(), "none", "none", "none" });


        fixtureTable.setFixture_final(fixture);
        fixtureTable.updateFixture_final();
        fixtureStart_final(fixtureTable);
    }
    /// <summary>
    /// Checks the one final row; since isFindFixture starts false, the block always runs. myTeam is
    /// not re-read here and keeps the value an earlier call on this instance stored.
    /// </summary>
    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {
        detailObj.isfinal = true;
        detailObj.issemifinal = false;
        detailObj.isLeague = false;
        setBasicObj();
        bool isFindFixture = false;

        if (!isFindFixture)
        {
            detailObj.matchTable = "final";
            // Reads the table's finalist field directly rather than through a getter.
            list = fixtureTable.finalist;
            string[] val = (string[])list[0];
            if (val[6] == "none")
            {
                int team1 = int.Parse(val[3], NumberStyles.Integer);
                int team2 = int.Parse(val[4], NumberStyles.Integer);
                // Here name form 1 is checked before form 2, and the simulated result below uses
                // form 1 names.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) == myTeam)
                {
                    fixtureTable.NxtFixtureId = (0);
                    nextMatch(val[3], val[4], val[2]);
                    isFindFixture = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 2) == myTeam)
                {
                    fixtureTable.NxtFixtureId = (0);
                    nextMatch(val[3], val[4], val[2]);
                    isFindFixture = true;
                }
                else
                {
                    string result = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                    string result_text = team_names.GetComponent<TeamSelection>().getTeamNames("country", team1, 1);
                    int win = UnityEngine.Random.Range(0, 20);
                    if (win > 10)
                    {
                        result = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1) + "win By " + UnityEngine.Random.Range(2, 10) + " Runs";
                        result_text = team_names.GetComponent<TeamSelection>().getTeamNames("country", team2, 1);
                    }
                    fixtureTable.updateValues_Final(result, result_text, "no", 0);
                    fixtureTable.updateFixture_final();
                }

            }
        }
        // Reached when the final does not involve the player or already has a result; the tour
        // ends and a new season is generated.
        if (!isFindFixture)
        {
            gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
            gameObject.GetComponent<matchDay>().winner_wct20.SetActive(true);
            detailObj.seasonObj.generateSeason();
        }
    }

    /// <summary>
    /// Loads one match into detailObj with the player's team as t1 and the opponent as t2. Row
    /// order is kept (ishomePlay true) when team1's name form 0 or 1 equals myTeam; otherwise the
    /// ids swap. Example: home 3, away 5 with myTeam naming id 5 gives t1 = 5, t2 = 3 and an away
    /// game.
    /// </summary>
    void nextMatch(string team1, string team2, string id)
    {
        detailObj.ishomePlay = true;
        int t1 = int.Parse(team1, NumberStyles.Integer);
        int t2 = int.Parse(team2, NumberStyles.Integer);

        if (team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1, NumberStyles.Integer), 0) != myTeam && team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1, NumberStyles.Integer), 1) != myTeam)
        {
            t1 = int.Parse(team2, NumberStyles.Integer);
            t2 = int.Parse(team1, NumberStyles.Integer);
            detailObj.ishomePlay = false;
        }

        // id is the row's field 2: a match number, or "final" for the final.
        detailObj.match_id = id;

        flagandjersyDetail flagObj = team_images.GetComponent<flagandjersyDetail>();
        // Sprites go in order form 1 then form 0, the same for both sides.
        detailObj.setMyoppteamflags(new Sprite[] { flagObj.getFlag("country", t2, 1), flagObj.getFlag("country", t2, 0) });
        detailObj.setOppTexture(flagObj.getTexture("country", t2));
        detailObj.setOppTexture_props(flagObj.getTexture_props("country", t2));
        detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", t2, 1));
        detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", t2, 0));
        detailObj.setMyteamflags(new Sprite[] { flagObj.getFlag("country", t1, 1), flagObj.getFlag("country", t1, 0) });
        detailObj.setMyTexture(flagObj.getTexture("country", t1));
        detailObj.setMyTexture_props(flagObj.getTexture_props("country", t1));
        detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", t1, 1));
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", t1, 0));
        detailObj.isquickplay = false;
        detailObj.isAllPlay = false;
        detailObj.isTestMatch = false;
        detailObj.search_id = "country";

        // stadium preparing
        detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
        // These arrays are indexed directly by team id, so every id in a row must be a valid
        // index.
        detailObj.myFlag_new = flagObj.country_rect_new[t1];
        detailObj.OppFlag_new = flagObj.country_rect_new[t2];
        detailObj.myteamColor = flagObj.country_colors[t1];
        detailObj.oppteamColor = flagObj.country_colors[t2];
        detailObj.setMaxOver(20);
        gameObject.GetComponent<matchDay>().showFlag(new Sprite[] { flagObj.getFlag("country", t1, 0), flagObj.getFlag("country", t2, 0) }, "country", detailObj);
        detailObj.GetComponent<MatchDetail>().stadiummyflag = flagObj.getFlagForstadium("country", t1, 1);
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = flagObj.getFlagForstadium("country", t2, 1);
        string[] dataArr = detailObj.selectProfile(detailObj.profileId);
        int yearType = stringtoint(dataArr[9]);
        if (detailObj.matchTable == "fixture")
        {
            string mtype = "th";
            // The suffix comes from the last digit: 1 gives st, 2 nd, 3 rd, anything else th. For
            // example, myMatchCount 2 with yearType 1 gives "2nd Match, Season 2019".
            if (myMatchCount % 10 == 1)
                mtype = "st";
            else if (myMatchCount % 10 == 2)
                mtype = "nd";
            else if (myMatchCount % 10 == 3)
                mtype = "rd";
            detailObj.matchInfo = myMatchCount + mtype + " Match, Season " + (2018 + yearType);
        }
        else
        {
            // For the final this reads "final Match, Season ...", since matchTable is "final"
            // then.
            detailObj.matchInfo = detailObj.matchTable + " Match, Season " + (2018 + yearType);
        }

        detailObj.matchTitle = detailObj.getCurrentTour()[1].ToUpper();
        detailObj.logoId = 3;

        detailObj.seasonObj.generateSeason();

    }
    /// <summary>
    /// False on a new instance until generateFixture runs.
    /// </summary>
    public bool getIsNewFixerGen()
    {
        return isNewFixure;
    }
    public void setReturnObject(GameObject obj)
    {
        returnObj = obj;
    }
    /// <summary>
    /// Coroutine; it does nothing unless started with StartCoroutine. After 0.2 s it uses
    /// SendMessage to send date_calender to the method named returnFn on returnObj, so
    /// setReturnObject must come first. The dates are year-shifted only if generateFixture ran on
    /// this instance.
    /// </summary>
    public IEnumerator getDate(string returnFn)
    {
        yield return new WaitForSeconds(0.2f);
        returnObj.SendMessage(returnFn, date_calender);
    }
}
