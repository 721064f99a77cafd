/*
 * Runs a oneandone tour for the team named in getCurrentTour()[3]. startTour stores the tour id,
 * match count and shared objects, then hands control to the fixture table. generateFixture builds
 * mCount fixture rows, shifts the tour's calendar years by the profile's year offset, and calls
 * fixtureStart. fixtureStart settles other teams' unplayed matches at random, tallies played
 * results, and passes the first unplayed row involving the player's team to nextMatch, which fills
 * MatchDetail for that match. When no such row remains, a single final row is built and the winner
 * panels open; the match format comes from a per-profile PlayerPrefs integer.
 */
using System;
using UnityEngine;

public class oneandone : arrangeTeams
{
    /// <summary>
    /// Fixture rows as string arrays; fixtureStart replaces them with the table's updated rows.
    /// </summary>
    private System.Collections.ArrayList list;
    private int adjVal;
    public GameObject team_names;
    public GameObject team_images;
    /// <summary>
    /// generateFixture points this at a row of oneandone_calender itself, not a copy, so rewriting
    /// its entries also rewrites that row.
    /// </summary>
    public string[] date_calender;
    /// <summary>
    /// Set once generateFixture has run on this instance and read through getIsNewFixerGen.
    /// </summary>
    private bool isNewFixure;
    /// <summary>
    /// Row index into oneandone_calender, stored by startTour.
    /// </summary>
    private int tour_id_val;
    /// <summary>
    /// Number of fixture rows to build; it must not exceed the length of the chosen calendar row,
    /// or date_calender[i] throws.
    /// </summary>
    private int mCount;
    /// <summary>
    /// Receiver of getDate's SendMessage; setReturnObject must set it before getDate runs.
    /// </summary>
    private GameObject returnObj;
    /// <summary>
    /// Row of oneandone_calender that getDate sends.
    /// </summary>
    public int oneandoneid;

    public int[] teamNames_id_home = { 0, 0, 0, 0, 0 };
    public int[] teamNames_id_away = { 1, 1, 1, 1, 1 };

    /// <summary>
    /// Name of the player's team, taken from getCurrentTour()[3] and compared with names returned
    /// by TeamSelection.
    /// </summary>
    private string myTeam = string.Empty;
    private string myOpp = string.Empty;

    /// <summary>
    /// One row of day/month/year strings per tour id, each row holding five entries.
    /// </summary>
    private string[][] oneandone_calender = new string[][]{
        new string[]{"04/06/2018","07/06/2018","10/06/2018","13/06/2018","16/06/2018"},
        new string[]{"01/07/2018","04/07/2018","07/07/2018","10/07/2018","13/07/2018"},
        new string[]{"19/10/2018","22/10/2018","25/10/2018","27/10/2018","29/10/2018"},
        new string[]{"01/11/2018","04/11/2018","07/11/2018","09/11/2018","10/11/2018"},
        new string[]{"15/11/2018","18/11/2018","21/11/2018","24/11/2018","27/11/2018"},
        new string[]{"12/02/2019","15/02/2019","18/02/2019","20/02/2019","22/02/2019"},
        new string[]{"26/02/2019","29/02/2019","03/03/2019","05/03/2019","07/03/2019"},
        new string[]{"11/03/2019","14/03/2019","17/03/2019","20/03/2019","23/03/2019"},    
		new string[]{"11/03/2019","14/03/2019","17/03/2019","20/03/2019","23/03/2019"} 
    };

    /// <summary>
    /// Rebinds the name and image objects and detailObj to those on the scene object named
    /// "gameprogress", replacing whatever startTour stored. If that object is absent, Find returns
    /// null and the call throws.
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
    /// Stores the tour state and sets detailObj.maxMatchCount to the match count, then hands this
    /// GameObject to the fixture table. mytname is not read; the team name comes from the current
    /// tour record.
    /// </summary>
    public void startTour(MatchDetail val, GameObject T_name, GameObject T_img, string mytname, int m_Count, int tour_id, fixtureandCallender fixtureObj)
    {
        tour_id_val = tour_id;
        mCount = m_Count;
        team_names = T_name; team_images = T_img;
        teamNames_Obj = T_name; flagList_Obj = T_img;
        detailObj = val; detailObj.maxMatchCount = mCount;
        myTeam = detailObj.getCurrentTour()[3];

        fixtureObj.GeneratefixtureAndStartTour(this.gameObject);
    }

    public void generateFixture(fixtureandCallender fixtureTable)
    {
        setBasicObj();
        isNewFixure = true;
        // The row is shared by reference, so the year shift below also changes
        // oneandone_calender[tour_id_val].
        date_calender = oneandone_calender[tour_id_val];

        // Stored calendar rows for the current profile are deleted before the new fixture is
        // written.
        detailObj.deleteCols("calender", detailObj.currentProfile + "");

        string[] userProfile = detailObj.selectProfile(detailObj.currentProfile);
        // Field 9 of the profile record is a year offset that is added to each calendar year
        // below.
        int yearDiff = stringtoint(userProfile[9]);

        // Every call adds a new teamlist component.
        teamlist teamlist_obj = base.gameObject.AddComponent<teamlist>();

        System.Collections.ArrayList calender = new System.Collections.ArrayList();

        for (int i = 0; i < mCount; i++)
        {
            // Row layout is profile id, tour id, 1-based match number, two team ids, then three
            // "none" slots. fixtureStart reads slot 6 as the result, so "none" marks an unplayed
            // match.
            calender.Add(new string[]{
                        detailObj.profileId+"",
                        detailObj.getCurrentTour()[1]+"",
                        (i+1).ToString(),
                        teamlist_obj.getOneAndOneTeamId(myTeam,tour_id_val)[0]+"",
                        teamlist_obj.getOneAndOneTeamId(myTeam,tour_id_val)[1]+"",
                        "none","none","none"
                                });
            // Splits a day/month/year string, adds yearDiff to the year and joins the parts again.
            // Integers lose leading zeros, so a day part of "04" comes back as "4".
            int[] txt_arr = stringToIntArray(date_calender[i], "/");
            txt_arr[2] += yearDiff;
            date_calender[i] = txt_arr[0] + "/" + txt_arr[1] + "/" + txt_arr[2];
        }
        list = calender;

        // The table receives the rows before fixtureStart, which reads them back through
        // getUpdatedfixture.
        fixtureTable.setFixture(calender);
        fixtureTable.updateFixture();

        myTeam = detailObj.getCurrentTour()[3];
        fixtureStart(fixtureTable);

        // A stored value of 0 gives a test match with logo 5. So does a missing key, since GetInt
        // then returns 0. A value of 1 gives 50 overs with logo 11, and any other value gives 20
        // overs with logo 12. nextMatch applies the same settings.
        if (PlayerPrefs.GetInt(detailObj.profileId+"oneandoneId")==0)
        {
            detailObj.isTestMatch = true;
            detailObj.logoId = 5;
        }else if (PlayerPrefs.GetInt(detailObj.profileId+"oneandoneId")==1)
        {
            detailObj.logoId = 11;
            detailObj.isTestMatch = false;
            detailObj.setMaxOver(50);
        }
        else
        {
            detailObj.logoId = 12;
            detailObj.isTestMatch = false;
            detailObj.setMaxOver(20);
        }

    }

    /// <summary>
    /// Scans fixture rows in order and stops at the first unplayed row involving myTeam. Rows
    /// passed over along the way are either settled at random or tallied.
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

            // Team ids in the fixture rows are stored as decimal strings.
            int team1 = int.Parse(data[3]);
            int team2 = int.Parse(data[4]);

            // Slot 6 still holding "none" means the match is unplayed.
            if (data[6] == "none")
            {
                // A row belongs to the player when either team's name, in form 1 or form 2 of
                // getTeamNames, equals myTeam. The row index is stored as NxtFixtureId before
                // nextMatch sets up the match.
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
                    // team1 wins by Range(2, 10), which is 2 to 9 runs. If Range(0, 20) yields 11
                    // to 19 (9 of 20 outcomes), team2 wins instead. The winner's name is written
                    // into row i through updateValues.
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
            else
            {
                // Played rows add to the MatchDetail counters, which this method does not reset. A
                // result that is neither myTeam nor "tie" in any casing counts as an opponent win.
                if (myTeam == data[6])
                {
                    detailObj.myWinCount++;
                }
                else if ("tie" == data[6].ToLower())
                {
                    detailObj.tieCount++;
                }
                else
                {
                    detailObj.oppWinCount++;
                }
            }
            // This runs before the break, so it is true both when the chosen match is the last row
            // and when the loop reaches the end without a match.
            if (i >= list.Count - 1)
            {
                detailObj.islastMatch = true;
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
    /// getData and arrangeDetails fill teamNames before use. The final row holds the ids of
    /// teamNames[0] and teamNames[1], and slots 5 and 6 both hold the id of teamNames[0].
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
    /// Shows the winner panels on the matchDay component; the fixtureTable argument is not read.
    /// </summary>
    public void fixtureStart_final(fixtureandCallender fixtureTable)
    {
        this.gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
        this.gameObject.GetComponent<matchDay>().winner_oneandone.SetActive(true);
    }



    /// <summary>
    /// Fills detailObj for one match: format, which side is the player's, flags, textures, names,
    /// colours, strips, stadium, title and season info.
    /// </summary>
    private void nextMatch(string team1, string team2, string id)
    {
        detailObj.isOneandOne = true;
        PlayerPrefs.SetString("playerCurrendStand_for_team", "country");

        if (PlayerPrefs.GetInt(detailObj.profileId+"oneandoneId")==0)
        {
            detailObj.isTestMatch = true;
            detailObj.logoId = 5;
        }
        else if (PlayerPrefs.GetInt(detailObj.profileId+"oneandoneId")==1)
        {
            detailObj.logoId = 11;
            detailObj.isTestMatch = false;
            detailObj.setMaxOver(50);
        }
        else
        {
            detailObj.logoId = 12;
            detailObj.isTestMatch = false;
            detailObj.setMaxOver(20);
        }

        // team1 starts as the player's side. If neither its short name (form 0) nor its full name
        // (form 1) equals myTeam, the ids are swapped and the match is marked as away.
        int myTId = int.Parse(team1);
        int oppTId = int.Parse(team2);

        detailObj.ishomePlay = true;

        if (team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1), 0) != myTeam
            && team_names.GetComponent<TeamSelection>().getTeamNames("country", int.Parse(team1), 1) != myTeam)
        {
            myTId = int.Parse(team2);
            oppTId = int.Parse(team1);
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


        detailObj.GetComponent<MatchDetail>().stadiummyflag = flagjfers.getFlagForstadium("country", myTId, 1);
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = flagjfers.getFlagForstadium("country", oppTId, 1);

        // These arrays are indexed directly by team id, so each id must lie within their bounds.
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

        this.gameObject.GetComponent<matchDay>().showFlag(new Sprite[]{flagjfers.getFlag("country", myTId, 0),
            flagjfers.getFlag("country", oppTId, 0)}, "country", detailObj);

        string isth = "th";
        string[] userProfile = detailObj.selectProfile(detailObj.profileId);
        int yearDiff = stringtoint(userProfile[9]);

        // The suffix comes from the last digit of match_id: "2" gives "2nd", "3" gives "3rd" and
        // "5" gives "5th". A match_id that is not an integer string makes int.Parse throw.
        if (int.Parse(detailObj.match_id) % 10 == 1)
        {
            isth = "st";
        }
        else if (int.Parse(detailObj.match_id) % 10 == 2)
        {
            isth = "nd";
        }
        else if (int.Parse(detailObj.match_id) % 10 == 3)
        {
            isth = "rd";
        }
        // The title puts the home side first, so an away match names the opponent first.
        if (detailObj.ishomePlay)
        {
            detailObj.matchTitle = detailObj.getMyteamName() + "Tour of " + detailObj.getOppTeamName();
        }
        else
        {
            detailObj.matchTitle = detailObj.getOppTeamName() + "Tour of " + detailObj.getMyteamName();
        }
        // The season number adds the profile's year offset to a fixed base year.
        detailObj.matchInfo = detailObj.match_id + isth + " Match, Season " + (2018 + yearDiff);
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

    /// <summary>
    /// Must be run with StartCoroutine. It waits 0.2 seconds, then calls returnFn on returnObj with
    /// the row at oneandoneid while oneandone_calender is non-null, and with date_calender
    /// otherwise. That row carries shifted years only if generateFixture has already rewritten it.
    /// </summary>
    public System.Collections.IEnumerator getDate(string returnFn)
    {

        yield return new WaitForSeconds(0.2f);
        if (oneandone_calender != null)
        {
            returnObj.SendMessage(returnFn, oneandone_calender[oneandoneid]);
        }
        else
        {
            returnObj.SendMessage(returnFn, date_calender);
        }
    }

}
