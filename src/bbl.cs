/*
 * Runs one season of an eight-team city league: a fixed league schedule, two semifinals drawn from
 * the top four, and a final. generateFixture builds the league rows from the paired home and away
 * id arrays and shifts the calendar by the profile's age. fixtureStart then walks the stored
 * fixtures, gives random results to matches without the player's team, and stops at the player's
 * next match, which nextMatch loads into MatchDetail. When no league match is left it asks the
 * fixture object for semifinalists, and the semifinal and final methods repeat the same walk on
 * their own tables. Ids become names through the TeamSelection on team_names with the "bbl" key,
 * and state is shared through detailObj and the fixtureandCallender passed in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bbl : arrangeTeams
{
    /// <summary>
    /// Fixture rows last built or read. Each row is a string[] of profile id, tour name, match
    /// number, team 1 id, team 2 id and three result fields, where index 6 stays "none" until the
    /// match is decided.
    /// </summary>
    ArrayList list;
    public GameObject team_names;
    public GameObject team_images;
    /// <summary>
    /// Offset added to each team id generateFixture writes into a row.
    /// </summary>
    int adjVal;
    /// <summary>
    /// Count of fixtures involving the player's team, raised in fixtureStart and used for the
    /// ordinal in matchInfo; it is kept across calls on the same component.
    /// </summary>
    int myMatchCount;
    /// <summary>
    /// Years added to the base season 2018, read from index 9 of the profile; it shifts the
    /// calendar years and the season label.
    /// </summary>
    int age;
    /// <summary>
    /// True once generateFixture has run on this instance; read through getIsNewFixerGen.
    /// </summary>
    bool isNewFixure;
    /// <summary>
    /// League schedule: match i is teamNames_id_home[i] against teamNames_id_away[i], using ids 0
    /// to 7 of the "bbl" team table. Both arrays hold 56 entries and must keep the same length,
    /// since generateFixture reads the away array at the home array's indices.
    /// </summary>
    public int[] teamNames_id_home = {
        #region fixture
        0,5,0,7,1,2,5,6,5,4,3,7,7,3,1,
        4,0,6,5,6,1,0,2,6,4,7,3,2,1,4,
        3,6,3,6,6,4,7,0,2,4,1,0,7,3,5,
        2,2,3,5,7,4,0,1,2,5,1
        #endregion
    };
    public int[] teamNames_id_away = {
        #region fixture
        1,4,3,6,3,6,6,4,7,0,2,4,1,0,7,
        3,5,1,2,3,5,7,4,0,1,2,5,1,0,5,
        7,7,1,2,5,6,5,4,3,7,6,2,3,4,0,
        0,5,6,1,0,2,6,4,7,3,2
        #endregion
    };

    /// <summary>
    /// Receiver of getDate's SendMessage; set through setReturnObject.
    /// </summary>
    GameObject returnObj;
    /// <summary>
    /// The player's team from index 3 of getCurrentTour. It may be a full or short name, so
    /// comparisons below try both forms.
    /// </summary>
    string myTeam = string.Empty;
    string myOpp = string.Empty;
    /// <summary>
    /// Match dates as day/month/year strings; generateFixture shifts their years by age in place,
    /// and getDate sends the array out.
    /// </summary>
    public string[] date_calender = 
    {
        #region date_calender
        "18/12/2018","18/12/2018","19/12/2018","19/12/2018","20/12/2018","20/12/2018","21/12/2018",
        "22/12/2018","22/12/2018","23/12/2018","23/12/2018","24/12/2018","26/12/2018","27/12/2018",
        "28/12/2018","29/12/2018","30/12/2018","30/12/2018","31/12/2018","31/12/2018","01/01/2019",
        "01/01/2019","02/01/2019","03/01/2019","04/01/2019","05/01/2019","06/01/2019","08/01/2019",
        "09/01/2019","09/01/2019","10/01/2019","11/01/2019","11/01/2019","12/01/2019","12/01/2019",
        "13/01/2019","14/01/2019","14/01/2019","15/01/2019","15/01/2019","16/01/2019","16/01/2019",
        "17/01/2019","18/01/2019","20/01/2019","20/01/2019","21/01/2019","21/01/2019","22/01/2019",
        "22/01/2019","23/01/2019","24/01/2019","25/01/2019","25/01/2019","26/01/2019","27/01/2019",
        "29/01/2019","30/01/2019","03/02/2019"
        #endregion
    };

    // Use this for initialization, dont use start/ onEnable as it will get called after the function call from last game play(bugfix)
    public void setBasicObj()
    {
        // Copies the shared references from the gameProgress component on the "gameprogress"
        // object. teamNames_Obj, flagList_Obj and detailObj are inherited fields, and most entry
        // points below call this first so they are set before use.
        gameProgress obj = GameObject.Find("gameprogress").GetComponent<gameProgress>();
        team_names = obj.team_names;
        team_images = obj.team_images;
        teamNames_Obj = obj.team_names;
        flagList_Obj = obj.team_images;
        detailObj = obj.detailObj;
    }

    public void startTour(MatchDetail val, GameObject T_name, GameObject T_img, string mytname, fixtureandCallender fixtureObj)
    {
        // Sets the same references setBasicObj would, but from the arguments, and records the
        // player's team before the fixture object is asked to start the tour with this GameObject.
        team_names = T_name;
        team_images = T_img;
        teamNames_Obj = T_name;
        flagList_Obj = T_img;
        detailObj = val;
        myTeam = detailObj.getCurrentTour()[3];
        fixtureObj.GeneratefixtureAndStartTour(gameObject);
    }

    /// <summary>
    /// new match setup
    /// </summary>
    /// <param name="team1"></param>
    /// <param name="team2"></param>
    /// <param name="id"></param>
    private void nextMatch(string team1, string team2, string id)
    {
        // Team 1 is taken to be the player's side and at home. If both its short and full names
        // differ from myTeam, the ids are swapped and ishomePlay becomes false, so team1_id ends
        // as the player's team whenever either side is theirs.
        int team1_id = int.Parse(team1);
        int team2_id = int.Parse(team2);
        //set mine and opp team detail
        detailObj.ishomePlay = true;
        if (team_names.GetComponent<TeamSelection>().getTeamNames("bbl", int.Parse(team1), 0) != myTeam && team_names.GetComponent<TeamSelection>().getTeamNames("bbl", int.Parse(team1), 1) != myTeam)
        {
            team1_id = int.Parse(team2);
            team2_id = int.Parse(team1);
            detailObj.ishomePlay = false;
        }
        detailObj.match_id = id;
        flagandjersyDetail flagsCollection = team_images.GetComponent<flagandjersyDetail>();

        // Opponent details are set first, then the player's; each flag array holds the type 1
        // sprite followed by the type 0 sprite.
        detailObj.setMyoppteamflags(new Sprite[] { flagsCollection.getFlag("bbl", team2_id, 1), flagsCollection.getFlag("bbl", team2_id, 0) });
        detailObj.setOppTexture(flagsCollection.getTexture("bbl", team2_id));
        detailObj.setOppTexture_props(flagsCollection.getTexture_props("bbl", team2_id));
        detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team2_id, 1));
        detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team2_id, 0));

        detailObj.setMyteamflags(new Sprite[] { flagsCollection.getFlag("bbl", team1_id, 1), flagsCollection.getFlag("bbl", team1_id, 0) });
        detailObj.setMyTexture(flagsCollection.getTexture("bbl", team1_id));
        detailObj.setMyTexture_props(flagsCollection.getTexture_props("bbl", team1_id));
        detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team1_id, 1));
        detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team1_id, 0));

        // Per-team visuals are read from the flag collection's arrays by the same 0-7 id.
        detailObj.myFlag_new = flagsCollection.bbl_rect_new[team1_id];
        detailObj.OppFlag_new = flagsCollection.bbl_rect_new[team2_id];
        detailObj.myteamColor = flagsCollection.bbl_colors[team1_id];
        detailObj.oppteamColor = flagsCollection.bbl_colors[team2_id];
        detailObj.myteamStrip = flagsCollection.bpl_strip[team1_id];
        detailObj.oppteamStrip = flagsCollection.bpl_strip[team2_id];

        // Marks a league-style game of 20 overs rather than quick play, all-play or a test.
        detailObj.isquickplay = false;
        detailObj.isAllPlay = false;
        detailObj.isTestMatch = false;
        detailObj.search_id = "bbl";

        detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
        detailObj.setMaxOver(20);

        detailObj.GetComponent<MatchDetail>().stadiummyflag = null;
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = null;

        //get image and show
        gameObject.GetComponent<matchDay>().showFlag(
            new Sprite[] { flagsCollection.getFlag("bbl", team1_id, 0), flagsCollection.getFlag("bbl", team2_id, 0) },
            "bbl", detailObj);
        //age setUp
        string[] profileDetails = detailObj.selectProfile(detailObj.profileId);
        // Age is re-read here so the season number matches the current profile.
        age = stringtoint(profileDetails[9]);
        // League fixtures get an ordinal suffix chosen by the last digit of myMatchCount; for
        // example, a count of 3 with age 1 gives "3rd Match, Season 2019".
        if (detailObj.matchTable == "fixture")
        {
            string strInt = "th";
            if (myMatchCount % 10 == 1)
            {
                strInt = "st";
            }
            else if (myMatchCount % 10 == 2)
            {
                strInt = "nd";
            }
            else if (myMatchCount % 10 == 3)
            {
                strInt = "rd";
            }
            detailObj.matchInfo = myMatchCount + strInt + " Match" + ", Season " + (2018 + age);
        }
        else
        {
            // Other tables put their name first, e.g. "final Match, Season 2018" at age 0.
            detailObj.matchInfo = detailObj.matchTable + " Match" + ", Season " + (2018 + age);
        }
        detailObj.matchTitle = detailObj.getCurrentTour()[1].ToUpper();
        detailObj.logoId = 15;
        detailObj.myCurrentMatch = myMatchCount;

        // Season generation runs last, after every match field above has been set.
        detailObj.seasonObj.generateSeason();
    }

    /// <summary>
    /// end points of game
    /// </summary>
    /// <param name="fixtureTable"></param>
    //project start point
    public void generateFixture(fixtureandCallender fixtureTable)
    {
        // Builds the whole league from scratch; setBasicObj has to run first because detailObj is
        // read on the next lines.
        setBasicObj();
        isNewFixure = true;
        string[] profileDetails = detailObj.selectProfile(detailObj.profileId);
        age = stringtoint(profileDetails[9]);

        ArrayList seriesList = new ArrayList();
        //create league matchSchedule logic
        for (int i = 0; i < teamNames_id_home.Length; i++)
        {
            // Row layout read later: index 2 is the 1-based match number, 3 and 4 the team ids,
            // and the three "none" values are the result fields, not yet filled.
            seriesList.Add(new string[]
            {
                detailObj.profileId.ToString(),
                detailObj.getCurrentTour()[1].ToString(),
                (i+1).ToString(),
                (teamNames_id_home[i]+adjVal).ToString(),
                (teamNames_id_away[i]+adjVal).ToString(),
                "none","none","none" });
            // Adds age to each date's year and writes it back into date_calender. Parsing to ints
            // drops leading zeros, so with age 1 "18/12/2018" becomes "18/12/2019" and
            // "01/01/2019" becomes "1/1/2020".
            int[] values = stringToIntArray(date_calender[i], "/");
            values[2] = values[2] + age;
            date_calender[i] = values[0] + "/" + values[1] + "/" + values[2];
        }
        // Order matters: setFixture hands the rows to the fixture object, updateFixture stores
        // them, and fixtureStart reads them back through getUpdatedfixture.
        list = seriesList;
        //update fixture helper
        fixtureTable.setFixture(seriesList);
        //push fixture to difference scriptObject and save in prefab
        fixtureTable.updateFixture();
        myTeam = detailObj.getCurrentTour()[3];//get actual value
        //start tour
        fixtureStart(fixtureTable);
    }
    //method rename is required generating fixture from online
    public void fixtureStart(fixtureandCallender fixtureTable)
    {
        //generic start point after fixture gen at a stage
        detailObj.isfinal = false;
        // League-stage flags that other readers of MatchDetail rely on to tell the stage apart.
        detailObj.issemifinal = false;
        detailObj.isLeague = true;
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        getData(detailObj);
        arrangeDetails();
        // Rank defaults to last place (teamNames.Length) and becomes the 1-based position of the
        // entry matching myTeam by full or short name. With eight teams and myTeam at
        // teamNames[2], the rank is 3.
        detailObj.myCurrentRang = teamNames.Length;
        for (int i = 0; i < teamNames.Length; i++)
        {
            if (myTeam == teamNames[i] || myTeam == teamNames_short[i])
            {
                detailObj.myCurrentRang = i + 1;
            }
        }
        list = fixtureTable.getUpdatedfixture();
        bool isnextMatch = false;
        detailObj.matchTable = "fixture";
        // Walks the fixtures in order until the first undecided one that involves the player.
        // Earlier undecided matches get a random result, so the rest of the table advances up to
        // the player's next game.
        for (int i = 0; i < list.Count; i++)
        {
            string[] fixtureVal = (string[])list[i];

            int team_1 = int.Parse(fixtureVal[3]);
            int team_2 = int.Parse(fixtureVal[4]);

            if (team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,1) == myTeam|| team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2, 1) == myTeam)
            {
                myMatchCount++;
            }

            if (fixtureVal[6] == "none")
            {
                // Type 2 falls through to the short name in getTeamNames, so this branch catches a
                // short myTeam and the next one a full myTeam; both load the same match and stop
                // the walk.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,2) == myTeam)//win = true
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(fixtureVal[3], fixtureVal[4], fixtureVal[2]);
                    isnextMatch = true;
                }
                else if(team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,1) == myTeam)//loose = true
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(fixtureVal[3], fixtureVal[4], fixtureVal[2]);
                    isnextMatch = true;
                }
                else
                { //target is set
                    // Simulated result: Random.Range(0, 20) returns 0-19, and values 11-19 pick
                    // team 2, so team 2 wins 9 times in 20. The margin is 2-9 runs because the int
                    // upper bound is exclusive, and the stored winner is the short name.
                    string target = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,2) + "win By " + Random.Range(2, 10) + " Runs";
                    string win = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,2);
                    if (Random.Range(0, 20) > 10)
                    {
                        target = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,2) + "win By " + Random.Range(2, 10) + " Runs";
                        win = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,2);
                    }
                    fixtureTable.updateValues(target.ToString(), win.ToString(), "no", i);
                }
            }
            if (isnextMatch)
            {
                break;
            }

        }
        fixtureTable.updateFixture();
        // No pending match for the player means the league is over. myMatchCount moves on for the
        // next stage and the fixture object is asked for the semifinalists.
        if (!isnextMatch)
        {
            myMatchCount++;
            detailObj.matchTable = "final";
            fixtureTable.getSemifinalistFromOnline();
        }
        // Standings are rebuilt after the simulated results; this position search compares only
        // full names, since teamNames_short is not checked here.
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

    //secondStage completion call
    //top 4 generation
    public void generateFixture_semifinalist(fixtureandCallender fixtureTable)
    {
        //sort the league values and send
        getData(detailObj);
        // After arrangeDetails, the first four entries of teamNames are paired as 0 v 2 and 1 v 3.
        // getTeamId maps each name back to a "bbl" id and gives 0 if a name is not found; both
        // rows carry match number "1".
        arrangeDetails();
        ArrayList seriesList = new ArrayList();
        //create league matchSchedule logic
        seriesList.Add(new string[]
        {
            detailObj.profileId.ToString(),
            detailObj.getCurrentTour()[1].ToString(),
            "1",
            (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("bbl",teamNames[0])).ToString(),
            (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("bbl",teamNames[2])).ToString(),
            "none","none","none" });
        seriesList.Add(new string[]
        {
            detailObj.profileId.ToString(),
            detailObj.getCurrentTour()[1].ToString(),
            "1",
            (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("bbl",teamNames[1])).ToString(),
            (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("bbl",teamNames[3])).ToString(),
            "none","none","none" });
        //update fixture helper
        fixtureTable.setFixture_semifinal(seriesList);
        //push fixture to difference scriptObject and save in prefab
        fixtureTable.updateFixture_semifinal();
        myTeam = detailObj.getCurrentTour()[3];//get actual value
        //start tour
        fixtureStart_semifinal(fixtureTable);
    }

    public void fixtureStart_semifinal(fixtureandCallender fixtureTable)
    {
        detailObj.isfinal = false;
        // Marks the semifinal stage for readers of MatchDetail.
        detailObj.issemifinal = true;
        detailObj.isLeague = false;
        setBasicObj();
        myTeam = detailObj.getCurrentTour()[3];
        //arrange and send
        list = fixtureTable.getUpdatedfixture_semifinal();
        bool isnextMatch = false;
        detailObj.matchTable = "fixture";
        // Same walk as fixtureStart over the semifinal rows, except that decided rows with the
        // player's team also feed the win, tie and loss counters, which are added to on every
        // call.
        for (int i = 0; i < list.Count; i++)
        {
            string[] fixtureVal = (string[])list[i];
            if (fixtureVal[6] == "none")
            {
                int team_1 = int.Parse(fixtureVal[3]);
                int team_2 = int.Parse(fixtureVal[4]);

                if (team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1, 2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,2) == myTeam)//win = true
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(fixtureVal[3], fixtureVal[4], fixtureVal[2]);
                    isnextMatch = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,1) == myTeam)//loose = true
                {
                    fixtureTable.NxtFixtureId = i;
                    nextMatch(fixtureVal[3], fixtureVal[4], fixtureVal[2]);
                    isnextMatch = true;
                }
                else
                { //target is set
                    string target = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,2) + "win By " + Random.Range(2, 10) + " Runs";
                    string win = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,2);
                    if (Random.Range(0, 20) > 10)
                    {
                        target = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,2) + "win By " + Random.Range(2, 10) + " Runs";
                        win = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,2);
                    }
                    // Each simulated semifinal is saved as soon as it is set.
                    fixtureTable.updateValues_semiFinal(target.ToString(), win.ToString(), "no", i);
                    fixtureTable.updateFixture_semifinal();
                }
            }
            else if (isMyTeam(int.Parse(fixtureVal[3])) || isMyTeam(int.Parse(fixtureVal[4])))
            {
                // For the player's played semifinal, the winner in index 6 is compared with the
                // player's team name to count wins, ties and losses.
                if (myTeam == fixtureVal[6])
                {
                    detailObj.myWinCount++;
                }
                else
                {
                    if ("tie" == fixtureVal[6].ToLower())
                    {
                        detailObj.tieCount++;
                    }
                    else
                    {
                        detailObj.oppWinCount++;
                    }
                }
            }
            if (isnextMatch)
            {
                break;
            }

        }
        fixtureTable.updateFixture();
        // With both semifinals decided, the stage moves on and the fixture object is asked for the
        // finalists.
        if (!isnextMatch)
        {
            detailObj.matchTable = "final";
            fixtureTable.getfinalistFromOnline();
        }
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

    public void generateFixture_finalist(fixtureandCallender fixtureTable)
    {
        // Final-stage flags, set before the final row exists.
        detailObj.isfinal = true;
        detailObj.issemifinal = false;
        detailObj.isLeague = false;
        setBasicObj();
        //temporary storage instance
        ArrayList tempFixture = fixtureTable.getUpdatedfixture_semifinal();
        //result check 
        string team_1 = ((string[])tempFixture[0])[6];
        // The winners are taken from index 6 of the two semifinal rows; they are names, so
        // getTeamId turns them back into ids.
        string team_2 = ((string[])tempFixture[1])[6];
        ArrayList seriesList = new ArrayList();

        // A single row with match number "final", which nextMatch later passes on as the match id.
        seriesList.Add(new string[]
        {
        detailObj.profileId.ToString(),
        detailObj.getCurrentTour()[1].ToString(),
        "final",
        (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("bbl",team_1)).ToString(),
        (teamNames_Obj.GetComponent<TeamSelection>().getTeamId("bbl",team_2)).ToString(),
        "none","none","none" });

        fixtureTable.setFixture_final(seriesList);
        fixtureTable.updateFixture_final();
        fixtureStart_final(fixtureTable);
    }

    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        //arrange and send
        bool isnextMatch = false;

        // isnextMatch was just set to false, so this block always runs; the final row is read from
        // fixtureTable.finalist.
        if (!isnextMatch)
        {
            detailObj.matchTable = "final";
            list = fixtureTable.finalist;
            string[] fixtureVal = (string[])list[0];
            if (fixtureVal[6] == "none")
            {
                int team_1 = int.Parse(fixtureVal[3]);
                int team_2 = int.Parse(fixtureVal[4]);

                // The first branch catches myTeam given as a short name, the second the full name.
                if (team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,2) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,2) == myTeam)//win = true
                {
                    fixtureTable.NxtFixtureId = 0;
                    nextMatch(fixtureVal[3], fixtureVal[4], fixtureVal[2]);
                    isnextMatch = true;
                }
                else if (team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,1) == myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,1) == myTeam)//loose = true
                {
                    fixtureTable.NxtFixtureId = 0;
                    nextMatch(fixtureVal[3], fixtureVal[4], fixtureVal[2]);
                    isnextMatch = true;
                }
                else
                { //target is set
                    // The simulated final stores the full name as the winner, unlike the league
                    // and semifinal walks.
                    string target = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,1) + "win By " + Random.Range(2, 10) + " Runs";
                    string win = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_1,1);
                    if (Random.Range(0, 20) > 10)
                    {
                        target = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,1) + "win By " + Random.Range(2, 10) + " Runs";
                        win = team_names.GetComponent<TeamSelection>().getTeamNames("bbl", team_2,1);
                    }
                    fixtureTable.updateValues_Final(target.ToString(), win.ToString(), "no", 0);
                    fixtureTable.updateFixture_final();
                }
            }
        }

        // Reached when the final was already decided or was simulated just now: the winner panels
        // open and the next season is generated.
        if (!isnextMatch)
        {
            gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
            gameObject.GetComponent<matchDay>().winner_ausleague.SetActive(true);
            detailObj.seasonObj.generateSeason();
        }
    }

    public bool getIsNewFixerGen()
    {
        return isNewFixure;
    }

    private bool isMyTeam(int id)
    {
        TeamSelection names = team_names.GetComponent<TeamSelection>();
        // True when either the full or the short name of id equals myTeam.
        return names.getTeamNames("bbl", id, 1) == myTeam || names.getTeamNames("bbl", id, 2) == myTeam;
    }
    //EXTRA
    public void setReturnObject(GameObject obj)
    {
        // Must be set before getDate runs, since getDate sends its message to this object.
        returnObj = obj;
    }

    public IEnumerator getDate(string returnFn)
    {
        // Waits 0.2 seconds, then sends the whole date_calender array to returnObj through the
        // method named by returnFn.
        yield return new WaitForSeconds(.2f);
        returnObj.SendMessage(returnFn, date_calender);
    }
}
