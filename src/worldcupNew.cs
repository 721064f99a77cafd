/*
 * Runs a tournament for the player's team in three stages, each stored as rows of string arrays: a
 * 45-match league built from paired home and away ids, semifinals pairing the first four teams
 * from arrangeDetails, and a final between the semifinal winners. Each fixtureStart method walks
 * its rows and simulates a random result for each unplayed match without the player's team. It
 * stops at the first unplayed match that includes the player's team and passes it to nextMatch,
 * which loads both teams into the shared MatchDetail. When a stage has no such match left, it
 * requests the next stage's teams from fixtureandCallender.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class worldcupNew : arrangeTeams
{
    ArrayList list;
    public GameObject team_names;
    public GameObject team_images;

    private string[] date_calender;
    private bool isNewFixure;

    /// <summary>
    /// Home and away ids pair up by index, one match per index, and are 1-based; generateFixture
    /// subtracts 1. Both arrays need the same length, no longer than the 48-entry calendars, since
    /// each index also reads a date. As public fields they are serialized by Unity, so inspector
    /// values can replace these.
    /// </summary>
    public int[] teamNames_id_home = { 1, 3, 5, 7, 9, 1, 6, 10, 9, 8, 3, 1, 5, 10, 2, 9, 8, 10, 1, 8, 7, 10, 9, 7, 5, 8, 1, 10, 5, 3, 9, 1, 5, 10, 2, 7, 8, 10, 6, 10, 1, 7, 9, 10, 2 };
    public int[] teamNames_id_away = { 2, 4, 6, 8, 2, 3, 7, 2, 5, 4, 6, 9, 7, 8, 4, 6, 3, 5, 4, 6, 2, 3, 4, 1, 2, 9, 6, 7, 4, 2, 7, 8, 3, 4, 6, 3, 5, 1, 4, 9, 5, 4, 3, 6, 8 };

    string myTeam = string.Empty;
    string myOpp = string.Empty;
    /// <summary>
    /// Counts league rows with the player's team that fixtureStart scans; nothing here resets it,
    /// so it grows with every call.
    /// </summary>
    private int myMatchCount;


    /// <summary>
    /// Day/month/year strings; for a wc tour generateFixture rewrites the first 45 in place with
    /// the profile's year offset.
    /// </summary>
    private string[] worldCup_Calender = {"01/08/2018","02/08/2018","03/08/2018","03/08/2018","04/08/2018","05/08/2018","06/08/2018","07/08/2018","07/08/2018",
        "08/08/2018","09/08/2018","10/08/2018","10/08/2018","11/08/2018","12/08/2018","13/08/2018","14/08/2018","15/08/2018","16/08/2018","17/08/2018",
        "17/08/2018","18/08/2018","19/08/2018","20/08/2018","21/08/2018","22/08/2018","23/08/2018","24/08/2018","24/08/2018","25/08/2018","26/08/2018",
        "27/08/2018","28/08/2018","29/08/2018","30/08/2018","31/08/2018","31/08/2018","01/09/2018","02/09/2018","03/09/2018","04/09/2018","05/09/2018",
        "06/09/2018","07/09/2018","07/09/2018","10/09/2018","12/09/2018","14/09/2018"};

    private string[] u19wc_callender = {"01/08/2018","02/08/2018","03/08/2018","03/08/2018","04/08/2018","05/08/2018","06/08/2018","07/08/2018","07/08/2018",
        "08/08/2018","09/08/2018","10/08/2018","10/08/2018","11/08/2018","12/08/2018","13/08/2018","14/08/2018","15/08/2018","16/08/2018","17/08/2018",
        "17/08/2018","18/08/2018","19/08/2018","20/08/2018","21/08/2018","22/08/2018","23/08/2018","24/08/2018","24/08/2018","25/08/2018","26/08/2018",
        "27/08/2018","28/08/2018","29/08/2018","30/08/2018","31/08/2018","31/08/2018","01/09/2018","02/09/2018","03/09/2018","04/09/2018","05/09/2018",
        "06/09/2018","07/09/2018","07/09/2018","10/09/2018","12/09/2018","14/09/2018"};

    /// <summary>
    /// Receiver of getDate's SendMessage; set through setReturnObject before starting that
    /// coroutine.
    /// </summary>
    GameObject returnObj;

    /// <summary>
    /// Takes the team name, team image and MatchDetail objects from the scene object named
    /// gameprogress, replacing whatever startTour stored. GameObject.Find returns null when no such
    /// object exists, so GetComponent then throws. generateFixture_semifinalist skips this and
    /// relies on detailObj from an earlier call.
    /// </summary>
    public void setBasicObj()
    {
        gameProgress _obj = GameObject.Find("gameprogress").GetComponent<gameProgress>();
        team_names = _obj.team_names;
        team_images = _obj.team_images;

        teamNames_Obj = _obj.team_names;
        flagList_Obj = _obj.team_images;
        detailObj = _obj.detailObj;
    }

    /// <summary>
    /// Stores the passed objects and reads the player's team from field 3 of the current tour. It
    /// then hands this GameObject to the fixture table to build and start the tour.
    /// </summary>
    public void startTour(MatchDetail _obj, GameObject T_name, GameObject T_img, string mytname, fixtureandCallender fixtureObj)
    {
        pointsCount = 10;
        team_names = T_name;
        team_images = T_img;
        teamNames_Obj = T_name;
        flagList_Obj = T_img;
        detailObj = _obj;

        myTeam = detailObj.getCurrentTour()[3];
        fixtureObj.GeneratefixtureAndStartTour(this.gameObject);
    }

    /// <summary>
    /// Builds the league: one row per id pair holding profile id, tour code, 1-based match number,
    /// 0-based home and away indices and three 'none' result slots. The rows go to the fixture
    /// table, then fixtureStart plays or simulates up to the player's next match.
    /// </summary>
    public void generateFixture(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        isNewFixure = true;
        string[] _currentProfileDetails = detailObj.selectProfile(detailObj.profileId);
        // Field 9 of the profile is the year offset added to each date here and, in nextMatch, to
        // 2018 for the season label.
        int year = stringtoint(_currentProfileDetails[9]);

        // Calender refers to a field array, not a copy, so the loop rewrites the stored dates; a
        // later call adds year again to the already shifted values.
        string[] Calender = worldCup_Calender;
        if (detailObj.getCurrentTour()[1].ToLower() == "wc")
        {
            Calender = worldCup_Calender;
        }
        else
        {
            Calender = u19wc_callender;
        }

        // delete all previous col
        detailObj.deleteCols("calender", detailObj.currentProfile + "");


        ArrayList dummyArray = new ArrayList();
        for (int m = 0; m < teamNames_id_home.Length; m++)
        {

            dummyArray.Add(new string[] {detailObj.profileId+"",
                    detailObj.getCurrentTour()[1]+"",
                    (m+1)+"",
                    (teamNames_id_home[m]-1)+"",
                    (teamNames_id_away[m]-1)+"",
                    "none",
                    "none",
                    "none"
                });

            int[] _tempDate = stringToIntArray(Calender[m], "/");
            // If a date splits to 1, 8, 2018 and year is 1, it is stored as 1/8/2019.
            _tempDate[2] = _tempDate[2] + year;
            Calender[m] = _tempDate[0] + "/" + _tempDate[1] + "/" + _tempDate[2];

        }

        list = dummyArray;
        fixtureTable.setFixture(dummyArray);
        fixtureTable.updateFixture();

        myTeam = detailObj.getCurrentTour()[3];
        fixtureStart(fixtureTable);
    }

    /// <summary>
    /// Scans league rows in order; column 6 holds the winner's name and stays 'none' until the
    /// match is decided. The first undecided row with the player's team gets its index stored in
    /// NxtFixtureId, and the scan stops there. Each undecided row before it is simulated. If no
    /// such row exists, the semifinal teams are requested.
    /// </summary>
    public void fixtureStart(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        list = fixtureTable.getUpdatedfixture();
        bool isMyTeam = false;

        // These stage flags tell the match code it is a league game; matchTable 'fixture' makes
        // nextMatch build a numbered label.
        detailObj.isfinal = false;
        detailObj.issemifinal = false;
        detailObj.isLeague = true;
        detailObj.matchTable = "fixture";

        for (int i = 0; i < list.Count; i++)
        {
            string[] Temp = (string[])list[i];
            int firstTeam = int.Parse(Temp[3]);
            int secondTeam = int.Parse(Temp[4]);
            // The count checks name form 1 only and includes every row up to the break, decided or
            // not.
            if (team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 1) == myTeam)
            {
                myMatchCount++;
            }

            if (Temp[6] == "none")
            {
                // The player's team may appear under name form 2 or form 1, so both are tried;
                // either way the same row is chosen.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 2) == myTeam)
                {

                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(Temp[3], Temp[4], Temp[2]);
                    isMyTeam = true;

                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 1) == myTeam)
                {

                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(Temp[3], Temp[4], Temp[2]);
                    isMyTeam = true;

                }
                else
                {
                    // Random.Range(2, 10) gives a margin of 2 to 9 runs, and Random.Range(0, 20)
                    // gives 0 to 19. The second team therefore wins on 11 to 19, 9 times in 20,
                    // and the first team otherwise.
                    string result = team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 2) + "win By " + Random.Range(2, 10) + " Runs";
                    string winnerTeam = team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 2);
                    if (Random.Range(0, 20) > 10)
                    {
                        result = team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 2) + "win By " + Random.Range(2, 10) + " Runs";
                        winnerTeam = team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 2);
                    }

                    // Recording a winner in row i makes later scans skip it.
                    fixtureTable.updateValues(result + "", winnerTeam + "", "no", i);

                }
            }
            else
            {

            }

            if (isMyTeam)
            {
                break;
            }
        }

        fixtureTable.updateFixture();
        // No undecided match with the player is left, so matchTable switches to 'final' and the
        // semifinal teams are requested.
        if (!isMyTeam)
        {
            detailObj.matchTable = "final";
            fixtureTable.getSemifinalistFromOnline();
        }

    }


    /// <summary>
    /// call this to generate and start a semifinal match
    /// </summary>
    /// <param name="fixtureTable"></param>
    public void generateFixture_semifinalist(fixtureandCallender fixtureTable)
    {
        // getData and arrangeDetails fill teamNames; its first four entries are read, so it must
        // hold at least four names.
        getData(detailObj);
        arrangeDetails();

        string[] winners = { string.Empty, string.Empty, string.Empty, string.Empty };
        winners[0] = teamNames[0];
        winners[1] = teamNames[1];
        winners[2] = teamNames[2];
        winners[3] = teamNames[3];

        ArrayList dummyArray = new ArrayList();

        // Semifinal one pairs entry 0 with entry 2, and semifinal two pairs entry 1 with entry 3.
        // Both rows carry match number 1, with team ids looked up by name.
        dummyArray.Add(new string[] {detailObj.profileId+"",
                    detailObj.getCurrentTour()[1]+"",
                    (1)+"",
                    teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", winners[0])+"",
                    teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", winners[2])+"",
                    "none",
                    "none",
                    "none"
                });

        dummyArray.Add(new string[] { detailObj.profileId+"",
                    detailObj.getCurrentTour()[1]+"",
                    (1)+"",
                    teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", winners[1])+"",
                    teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", winners[3])+"",
                    "none",
                    "none",
                    "none"
                });

        fixtureTable.setFixture_semifinal(dummyArray);
        fixtureTable.updateFixture_semifinal();

        myTeam = detailObj.getCurrentTour()[3];
        fixtureStart_semifinal(fixtureTable);
    }

    /// <summary>
    /// Applies the fixtureStart scan to the semifinal rows, without the match count, and saves the
    /// semifinal table after each simulated result. When neither undecided semifinal has the
    /// player's team, matchTable becomes 'final' and the finalists are requested.
    /// </summary>
    public void fixtureStart_semifinal(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        list = fixtureTable.getUpdatedfixture_semifinal();
        bool isMyTeam = false;
        detailObj.isfinal = false;
        detailObj.issemifinal = true;
        detailObj.isLeague = false;

        // matchTable stays 'fixture', so nextMatch labels a semifinal '1st Match' from its match
        // number 1.
        detailObj.matchTable = "fixture";
        for (int i = 0; i < list.Count; i++)
        {
            string[] Temp = (string[])list[i];
            if (Temp[6] == "none")
            {
                int firstTeam = int.Parse(Temp[3]);
                int secondTeam = int.Parse(Temp[4]);
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 2) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(Temp[3], Temp[4], Temp[2]);
                    isMyTeam = true;

                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 1) == myTeam)
                {
                    detailObj.fixtureObj.NxtFixtureId = i;
                    nextMatch(Temp[3], Temp[4], Temp[2]);
                    isMyTeam = true;

                }
                else
                {
                    string result = team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 2) + "win By " + Random.Range(2, 10) + " Runs";
                    string winnerTeam = team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 2);
                    if (Random.Range(0, 20) > 10)
                    {
                        result = team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 2) + "win By " + Random.Range(2, 10) + " Runs";
                        winnerTeam = team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 2);
                    }


                    fixtureTable.updateValues_semiFinal(result + "", winnerTeam + "", "no", i);
                    fixtureTable.updateFixture_semifinal();

                }
            }
            else
            {

            }

            if (isMyTeam)
            {
                break;
            }
        }

        fixtureTable.updateFixture();
        if (!isMyTeam)
        {
            detailObj.matchTable = "final";
            fixtureTable.getfinalistFromOnline();
        }

    }

    /// <summary>
    /// Generate final and start final match
    /// </summary>
    /// <param name="fixtureTable"></param>
    public void generateFixture_finalist(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        // Column 6 of each semifinal row holds its winner's name, so both semifinals must be
        // decided first. The names are turned back into ids, and the final row's match number is
        // the text 'final'.
        ArrayList finals = fixtureTable.getUpdatedfixture_semifinal();
        string t1 = ((string[])finals[0])[6];
        string t2 = ((string[])finals[1])[6];

        ArrayList dummyArray = new ArrayList();

        dummyArray.Add(new string[] {detailObj.profileId+"",
                    detailObj.getCurrentTour()[1]+"",
                    "final",
                    teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", t1)+"",
                    teamNames_Obj.GetComponent<TeamSelection>().getTeamId("country", t2)+"",
                    "none",
                    "none",
                    "none"
                });

        fixtureTable.setFixture_final(dummyArray);
        fixtureTable.updateFixture_final();

        fixtureStart_final(fixtureTable);
    }

    /// <summary>
    /// isMyTeam is still false at the first check, so the single final row is always examined.
    /// myTeam is used as last set, without rereading the tour. If the player's team is absent, the
    /// final is simulated with name form 1, the winner panels are shown and a new season is
    /// generated.
    /// </summary>
    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        bool isMyTeam = false;
        detailObj.isfinal = true;
        detailObj.issemifinal = false;
        detailObj.isLeague = false;
        if (!isMyTeam)
        {
            detailObj.matchTable = "final";
            list = fixtureTable.finalist;

            string[] Temp = (string[])list[0];
            if (Temp[6] == "none")
            {
                int firstTeam = int.Parse(Temp[3]);
                int secondTeam = int.Parse(Temp[4]);
                if (team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 1) == myTeam)
                {

                    detailObj.fixtureObj.NxtFixtureId = 0;
                    nextMatch(Temp[3], Temp[4], Temp[2]);
                    isMyTeam = true;

                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 2) == myTeam)
                {


                    detailObj.fixtureObj.NxtFixtureId = 0;
                    nextMatch(Temp[3], Temp[4], Temp[2]);
                    isMyTeam = true;

                }
                else
                {
                    string result = team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 1) + "win By " + Random.Range(2, 10) + " Runs";
                    string winnerTeam = team_names.GetComponent<TeamSelection>().getTeamNames("country", firstTeam, 1);
                    if (Random.Range(0, 20) > 10)
                    {
                        result = team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 1) + "win By " + Random.Range(2, 10) + " Runs";
                        winnerTeam = team_names.GetComponent<TeamSelection>().getTeamNames("country", secondTeam, 1);
                    }

                    fixtureTable.updateValues_Final(result + "", winnerTeam + "", "no", 0);
                    fixtureTable.updateFixture_final();

                }
            }
        }
        if (!isMyTeam)
        {
            GetComponent<matchDay>().winner_pannel.SetActive(true);
            GetComponent<matchDay>().winner_wct20.SetActive(true);
            detailObj.seasonObj.generateSeason();
        }
    }

    /// <summary>
    /// Turns a chosen row into match settings on detailObj, treating team1 as home. If neither
    /// team1's form 0 nor form 1 name equals the field this.myTeam, which the local myTeam shadows,
    /// the sides swap and ishomePlay becomes false. Both teams' flags, textures, names, colors and
    /// strips are then copied, and the stadium, overs and match label are set.
    /// </summary>
    private void nextMatch(string team1, string team2, string id)
    {

        detailObj.ishomePlay = true;
        int myTeam = int.Parse(team1);
        int oppTeam = int.Parse(team2);
        if (team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1), 0) != this.myTeam && team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1), 1) != this.myTeam)
        {
            myTeam = int.Parse(team2);
            oppTeam = int.Parse(team1);
            detailObj.ishomePlay = false;
        }

        detailObj.match_id = id;
        flagandjersyDetail _FlagObj = team_images.GetComponent<flagandjersyDetail>();
        detailObj.setMyoppteamflags(new Sprite[] { _FlagObj.getFlag("country", oppTeam, 1), _FlagObj.getFlag("country", oppTeam, 0) });
        detailObj.setOppTexture(_FlagObj.getTexture("country", oppTeam));
        detailObj.setOppTexture_props(_FlagObj.getTexture_props("country", oppTeam));
        detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", oppTeam, 1));
        detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", oppTeam, 0));
        detailObj.setMyteamflags(new Sprite[] { _FlagObj.getFlag("country", myTeam, 1), _FlagObj.getFlag("country", myTeam, 0) });
        detailObj.setMyTexture(_FlagObj.getTexture("country", myTeam));
        detailObj.setMyTexture_props(_FlagObj.getTexture_props("country", myTeam));
        detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("country", myTeam, 1));
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("country", myTeam, 0));

		detailObj.GetComponent<MatchDetail>().stadiummyflag = _FlagObj.getFlagForstadium("country", myTeam, 1);
		detailObj.GetComponent<MatchDetail>().stadiumoppflag = _FlagObj.getFlagForstadium("country", oppTeam, 1);

        detailObj.isquickplay = false;
        detailObj.isAllPlay = false;
        detailObj.isTestMatch = false;
        detailObj.search_id = "country";
        detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
        // These tour codes play 50 overs; every other code plays 20.
        if (detailObj.getCurrentTour()[1] == "WC-50" || detailObj.getCurrentTour()[1] == "div2_u19_wc" || detailObj.getCurrentTour()[1] == "div1_u19_wc" || detailObj.getCurrentTour()[1] == "div3_u19_wc")
        {
            detailObj.setMaxOver(50);
        }
        else
        {
            detailObj.setMaxOver(20);
        }

        GetComponent<matchDay>().showFlag(new Sprite[] { _FlagObj.getFlag("country", myTeam, 0), _FlagObj.getFlag("country", oppTeam, 0) }, "country", detailObj);
        // Team indices go straight into these arrays, so they must be within their bounds.
        detailObj.myFlag_new = _FlagObj.country_rect_new[myTeam];
        detailObj.OppFlag_new = _FlagObj.country_rect_new[oppTeam];

        detailObj.myteamColor = _FlagObj.country_colors[myTeam];
        detailObj.oppteamColor = _FlagObj.country_colors[oppTeam];
        detailObj.myteamStrip = _FlagObj.country_strip[myTeam];
        detailObj.oppteamStrip = _FlagObj.country_strip[oppTeam];

        string[] _currentProfileDetails = detailObj.selectProfile(detailObj.profileId);
        int year = stringtoint(_currentProfileDetails[9]);
        // The final's id is the text 'final', which int.Parse would reject; it reaches the else
        // branch because fixtureStart_final sets matchTable to 'final'.
        if (detailObj.matchTable == "fixture")
        {
            string extraString = "th";
            // The suffix comes from the last digit: id 21 with year 1 gives '21st Match, Season
            // 2019'.
            if (int.Parse(detailObj.match_id) % 10 == 1)
            {
                extraString = "st";
            }
            else if (int.Parse(detailObj.match_id) % 10 == 2)
            {
                extraString = "nd";
            }
            else if (int.Parse(detailObj.match_id) % 10 == 3)
            {
                extraString = "rd";
            }
            detailObj.matchInfo = detailObj.match_id + extraString + " Match, Season " + (2018 + year);
        }
        else
        {
            detailObj.matchInfo = detailObj.matchTable + " Match, Season " + (2018 + year);
        }
        // The current match is already counted when its row matched on name form 1, since
        // fixtureStart increments before stopping.
        detailObj.myCurrentMatch = myMatchCount;
        detailObj.matchTitle = "World Cup";
        detailObj.logoId = 4;
        detailObj.seasonObj.generateSeason();


    }

    public bool getIsNewFixerGen()
    {
        return isNewFixure;
    }

    public void setReturnObject(GameObject obj)
    {
        returnObj = obj;
    }

    //getDate
    public IEnumerator getDate(string returnFn)
    {
        yield return new WaitForSeconds(0.2f);
        returnObj.SendMessage(returnFn, worldCup_Calender);
    }

}
