/*
 * Shows the end-of-tournament screen for a knockout tour, then moves the player's career on to its
 * next tour. On Start it loads team data through inherited helpers, fills the semi-final, final
 * and winner labels and flags from the fixture object, and queries the dropState table;
 * getDropMatchFromDB keeps the first returned row in dropstate. When continueWithNextTour runs, it
 * queries finalsummary, and getFinalSummaryFromDB records trophies and teams through
 * addFinalSummary. It then picks the next tour from the current tour id, the profile's country, a
 * batting average and dropstate, and writes that tour to c_tour. Each query names its callback
 * through detailObj's CallBackObj and CallBackFn, which are set just before the query starts.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// detailObj, teamNames, flags, teamNames_Obj, pointsCount, getData, arrangeDetails, stringtoint
/// and stringtoarray are not declared here, so they come from arrangeTeams.
/// </summary>
public class winnerwct20 : arrangeTeams
{
    /// <summary>
    /// teamlist and teamflag run in step with the inherited teamNames and flags. The display loop
    /// takes its length from teamlist, so the other three arrays must be at least that long.
    /// </summary>
    public Text[] teamlist;
    public Image[] teamflag;
    /// <summary>
    /// Four labels, filled as two pairs: slots 0 and 2 hold one semi-final, slots 1 and 3 the
    /// other. semiflags uses the same slot order.
    /// </summary>
    public Text[] SemiList;
    public Text[] final;
    public Image[] semiflags;
    public Image[] finalflag;
    public GameObject WinnerPanel;
    public Image winner_flag;
    public Text winner_name;
    public GameObject progressPanel;
    public GameObject levelProgress;
    public Text currentLevel;
    public Text nextLevel;
    public Text previousLevel;
    public GameObject goals;
    public GameObject newSeason;


    /// <summary>
    /// Rows of the finalsummary table. addFinalSummary reads only row 0, fields 1 to 4, so a
    /// one-row default is added when the query returns nothing.
    /// </summary>
    ArrayList finalSummary = new ArrayList();
    string winner = string.Empty;
    string tourId = string.Empty;
    ArrayList seasonSummary;
    bool isnewSeason = false;

    /// <summary>
    /// Three "no" values that decide the tour after a div1 promotion. They stay as they are unless
    /// getDropMatchFromDB receives a row before getFinalSummaryFromDB runs.
    /// </summary>
    string[] dropstate = new string[] { "no", "no", "no" };

    /// <summary>
    /// One-shot guards: the first keeps getFinalSummaryFromDB from running twice, the second keeps
    /// continueWithNextTour from starting a second query.
    /// </summary>
    bool isGetdatafromdb = false;
    bool isClicked;

    // Use this for initialization
    void Start()
    {
        // MatchDetail is looked up by name, so the scene must contain that object with a
        // MatchDetail component.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        getData(detailObj);
        // Points default to 10; a championsleague tour (index 1 of the current tour) uses 8
        // instead.
        pointsCount = 10;

        if (detailObj.getCurrentTour()[1] == "championsleague")
        {
            pointsCount = 8;
        }

        // arrangeDetails runs before desplayDetails, which reads the inherited teamNames and flags
        // to match names to flags.
        arrangeDetails();

        desplayDetails();

    }
    void desplayDetails()
    {
        string cups = string.Empty;
        int date = 0;

        // The team-name lookups use this key, and tourId later takes the same value.
        // addFinalSummary therefore always records "country" as the tour name in trophies and team
        // tours.
        cups = "country";

        // Semi-final and final fixtures hold team ids, which are parsed and looked up by name.
        // The winner entry is used as a name as it stands. SemiList slots 0/2 hold one
        // semi-final and 1/3 the other.
        TeamSelection names = teamNames_Obj.GetComponent<TeamSelection>();
        // int.Parse throws if a fixture slot holds no integer, so the semi and final fixtures must
        // be filled before this screen opens.
        SemiList[0].text = names.getTeamNames(cups, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team1_semi[0]), 1);
        SemiList[2].text = names.getTeamNames(cups, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team2_semi[0]), 1);
        SemiList[1].text = names.getTeamNames(cups, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team1_semi[1]), 1);
        SemiList[3].text = names.getTeamNames(cups, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team2_semi[1]), 1);

        final[0].text = names.getTeamNames(cups, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team1_final[0]), 1);
        final[1].text = names.getTeamNames(cups, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team2_final[0]), 1);
        // The winner is kept as the raw fixture string. Its flag is set only if that string equals
        // a teamNames entry exactly.
        winner = progressPanel.GetComponent<gameProgress>().fixtureObj.winner_final[0];


        // Matching is by displayed name. Because of the else-if chain, a team can take at most one
        // semi-final flag slot in a single pass.
        for (int index = 0; index < teamlist.Length; index++)
        {
            teamlist[index].text = teamNames[index];
            teamflag[index].sprite = flags[index];

            if (SemiList[0].text == teamNames[index])
            {
                semiflags[0].sprite = flags[index];
            }
            else if (SemiList[1].text == teamNames[index])
            {
                semiflags[1].sprite = flags[index];
            }
            else if (SemiList[2].text == teamNames[index])
            {
                semiflags[2].sprite = flags[index];
            }
            else if (SemiList[3].text == teamNames[index])
            {
                semiflags[3].sprite = flags[index];
            }

            if (final[0].text == teamNames[index])
            {
                finalflag[0].sprite = flags[index];
            }
            else if (final[1].text == teamNames[index])
            {
                finalflag[1].sprite = flags[index];
            }


            if (winner == teamNames[index])
            {
                winner_flag.sprite = flags[index];
            }
        }
        tourId = cups;

        // The loader is hidden here and also in every Update call, so it stays off while this
        // screen is up.
        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);

        detailObj.CallBackObj = this.gameObject;
        detailObj.CallBackFn = "getDropMatchFromDB";
        // The result of this query arrives in getDropMatchFromDB through the callback name set
        // just above.
        StartCoroutine(detailObj.SingleSelectWhere("dropState", string.Empty, string.Empty, " * ", detailObj.profileId));
    }

    /// <summary>
    /// Stores the player's drop choices for the later div1 promotion branch.
    /// </summary>
    public void getDropMatchFromDB(ArrayList list)
    {
        // With no row, the table is written with "yes" for test, odi and t20. The local dropstate
        // keeps its three "no" values, so the promotion in this session still picks oneandone1.
        if (list.Count < 1)
        {
            detailObj.UpdateTable("dropState", string.Empty, string.Empty, new string[] { "test", "odi","t20" }, new string[] { "yes", "yes", "yes" });
        }
        else
        {
            // A row replaces the whole array. The promotion checks read its first three fields.
            dropstate = (string[])list[0];
        }

    }

    /// <summary>
    /// Callback for the finalsummary query started by continueWithNextTour. It updates the summary,
    /// sets the next tour in c_tour, and then either leaves for the main menu or waits on the
    /// new-season panel.
    /// </summary>
    public void getFinalSummaryFromDB(ArrayList list)
    {
        if (isGetdatafromdb)
            return; isGetdatafromdb = true;

        if (list.Count > 0) { finalSummary = list; }
        else { finalSummary.Add(new string[] { string.Empty, string.Empty, "0", string.Empty, string.Empty }); }

        // seasonSummary must be set before addFinalSummary, which reads its first row for runs and
        // for the average.
        seasonSummary = detailObj.seasonObj.getSeasonValues();
        addFinalSummary(winner, tourId);

        // The finished tour's fixtures are cleared, and the generated flag is reset so a new
        // fixture set can be built.
        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();
        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().isFixtureGenerate = false;


        // A new teamlist component is added on each run. It is used only by the WC and
        // championsleague branches to build the next-tour caption.
        teamlist ipl = this.gameObject.AddComponent<teamlist>();
        string rName = detailObj.getCurrentTour()[3];
        TeamSelection teamDetail = GameObject.Find("teamDetail").GetComponent<TeamSelection>();

        string[] tourDetails = detailObj.getCurrentTour();
        string[] userDetail = detailObj.selectProfile(detailObj.currentProfile);
        // Profile fields 9, 10 and 11 give age, year and team id. The age and year are written
        // back plus one when a new season starts.
        int aged = stringtoint(userDetail[9]);
        int year = stringtoint(userDetail[10]);
        int teamId = stringtoint(userDetail[11]);

        list = detailObj.seasonObj.getSeasonValues();

        float battingAvg = 0;
        // Average = field 2 divided by (field 17 minus field 12), using integer division before
        // the result is stored as a float. For example, 255 / (12 − 2) gives 25, not 25.5. If
        // field 17 is not above field 12, field 2 is used unchanged, which also avoids dividing by
        // zero.
        if (list.Count >= 1)
        {
            string[] sum = (string[])list[0];
            int one = stringtoint(sum[2]);
            int two = stringtoint(sum[3]);
            int three = stringtoint(sum[9]);
            int four = stringtoint(sum[10]);
            int five = stringtoint(sum[12]);
            int six = stringtoint(sum[15]);
            int seven = stringtoint(sum[16]);
            int eight = stringtoint(sum[17]);

            if (eight > five)
            {
                battingAvg = (one / (eight - five));
            }
            else
            {
                battingAvg = one;
            }
        }

        // The average is stored under offerAvg whatever branch follows. With no season rows, it is
        // 0.
        PlayerPrefs.SetFloat("offerAvg", battingAvg);

        // The tour id family picks the path. div3 tours always move on to div2 and start a new
        // season.
        if (tourDetails[1] == "div3" || tourDetails[1] == "div3_u19" || tourDetails[1] == "div3_u19_wc")

        {
            levelProgress.SetActive(true);

            switch (tourDetails[1])
            {
                case "div3":
                    previousLevel.text = "DIV III";
                    break;
                case "div3_u19":
                    previousLevel.text = "U19 FC";
                    break;
                case "div3_u19_wc":
                    previousLevel.text = "U19 WC";
                    break;
            }


            currentLevel.text = "DIV II";
            nextLevel.text = "First Class";

            detailObj.isSeasonEnd = true;
            newSeason.SetActive(true);
            isnewSeason = true;

            // Only the branches that start a new season advance age and year and set isnewSeason.
            detailObj.updateAgeandYear(aged + 1, year + 1, detailObj.currentProfile, teamId);
            detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div2", string.Empty, string.Empty });
            ArrayList temp = new ArrayList();

            temp.Add(new string[] { detailObj.profileId, "div2", string.Empty, string.Empty });
            detailObj.setCurrentTourDetail(temp);
            detailObj.setMyteamName(string.Empty);


        }
        else if (tourDetails[1] == "div2" || tourDetails[1] == "div2_u19" || tourDetails[1] == "div2_u19_wc")
        {
            // The country check (profile field 3) ignores case. Any country other than aus or
            // australia goes to ipl_div2 with no new season; aus or australia goes to div1 with a
            // new season.
            if (userDetail[3].ToLower() != "aus" && userDetail[3].ToLower() != "australia")
            {
                levelProgress.SetActive(true);

                // The switch below covers every id this branch accepts, so the label always ends
                // up coming from it.
                previousLevel.text = "First Class";

                switch (tourDetails[1])
                {
                    case "div2":
                        previousLevel.text = "DIV II";
                        break;
                    case "div2_u19":
                        previousLevel.text = "U19 FC";
                        break;
                    case "div2_u19_wc":
                        previousLevel.text = "U19 WC";
                        break;

                }
                currentLevel.text = "IND League";
                nextLevel.text = "DIV I";

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "ipl_div2", string.Empty, string.Empty });
                ArrayList temp = new ArrayList();

                temp.Add(new string[] { detailObj.profileId, "ipl_div2", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(temp);
                detailObj.setMyteamName(string.Empty);

            }
            else
            {
                levelProgress.SetActive(true);
                previousLevel.text = "U19 WC";

                switch (tourDetails[1])
                {
                    case "div2":
                        previousLevel.text = "DIV II";
                        break;
                    case "div2_u19":
                        previousLevel.text = "U19 FC";
                        break;
                    case "div2_u19_wc":
                        previousLevel.text = "U19 WC";
                        break;

                }
                currentLevel.text = "DIV I";
                nextLevel.text = "First Class";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.updateAgeandYear(aged + 1, year + 1, detailObj.currentProfile, teamId);
                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div1", string.Empty, string.Empty });
                ArrayList temp = new ArrayList();

                temp.Add(new string[] { detailObj.profileId, "div1", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(temp);
                detailObj.setMyteamName(string.Empty);
            }
        }
        else if (tourDetails[1] == "div1" || tourDetails[1] == "div1_u19" || tourDetails[1] == "div1_u19_wc")
        {
            // From div1, any country other than aus or australia moves to ipl_div1 with no new
            // season.
            if (userDetail[3].ToLower() != "aus" && userDetail[3].ToLower() != "australia")
            {
                levelProgress.SetActive(true);
                previousLevel.text = "U19 WC";

                switch (tourDetails[1])
                {
                    case "div1":
                        previousLevel.text = "DIV I";
                        break;
                    case "div1_u19":
                        previousLevel.text = "U19 State";
                        break;
                    case "div1_u19_wc":
                        previousLevel.text = "U19 WC";
                        break;

                }
                currentLevel.text = "IND League";
                nextLevel.text = "International T-20";

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "ipl_div1", string.Empty, string.Empty });
                ArrayList temp = new ArrayList();

                temp.Add(new string[] { detailObj.profileId, "ipl_div1", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(temp);
                detailObj.setMyteamName(string.Empty);
            }
            else if (battingAvg >= 40 || teamId > 10)
            {
                levelProgress.SetActive(true);
                previousLevel.text = "U19 WC";

                switch (tourDetails[1])
                {
                    case "div1":
                        previousLevel.text = "DIV I";
                        break;
                    case "div1_u19":
                        previousLevel.text = "U19 State";
                        break;
                    case "div1_u19_wc":
                        previousLevel.text = "U19 WC";
                        break;

                }
                currentLevel.text = "International T-20";
                nextLevel.text = "International ODI";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.updateAgeandYear(aged + 1, year + 1, detailObj.currentProfile, teamId);


                // All three values at "no" (the default, or an empty dropState table) lead to
                // oneandone1 with profile field 3 as the offer name. Otherwise the first non-"no"
                // field, in test, odi, t20 order, picks a state tour with profile field 4.
                if (dropstate[0] == "no" && dropstate[1] == "no"&& dropstate[2] == "no")
                {
                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" },
                    new string[] {"oneandone1", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString() });                 

                    ArrayList temp = new ArrayList();

                    temp.Add(new string[] { detailObj.profileId, "oneandone1", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[3].ToString() });
                    // Unlike the other branches, the promotion paths leave the stored team name as
                    // it is.
                    detailObj.setCurrentTourDetail(temp);                
                }
                else if (dropstate[0]!="no")
                {

                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" },
                    new string[] { "state_test", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });

                    ArrayList temp = new ArrayList();

                    temp.Add(new string[] { detailObj.profileId, "state_test", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                    detailObj.setCurrentTourDetail(temp);
                }
                else if (dropstate[1] != "no")
                {

                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" },
                    new string[] { "state_odi", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });

                    ArrayList temp = new ArrayList();

                    temp.Add(new string[] { detailObj.profileId,"state_odi", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                    detailObj.setCurrentTourDetail(temp);
                }
                else
                {
                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" },
                    new string[] { "state_t20", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });

                    ArrayList temp = new ArrayList();

                    temp.Add(new string[] { detailObj.profileId, "state_t20", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                    detailObj.setCurrentTourDetail(temp);
                }
            }
            else
            {
                levelProgress.SetActive(true);
                previousLevel.text = "U19 WC";

                switch (tourDetails[1])
                {
                    case "div1":
                        previousLevel.text = "DIV I";
                        break;
                    case "div1_u19":
                        previousLevel.text = "U19 State";
                        break;
                    case "div1_u19_wc":
                        previousLevel.text = "U19 WC";
                        break;

                }
                currentLevel.text = "DIV I";
                nextLevel.text = "T-20";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;
                isnewSeason = true;

                detailObj.updateAgeandYear(aged + 1, year + 1, detailObj.currentProfile, teamId);
                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div1", string.Empty, string.Empty });
                ArrayList temp = new ArrayList();

                temp.Add(new string[] { detailObj.profileId, "div1", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(temp);
                detailObj.setMyteamName(string.Empty);

            }
        }
        else if (tourDetails[1] == "WC-50" || tourDetails[1] == "WC-20")
        {
            levelProgress.SetActive(true);
            previousLevel.text = "WC";

            switch (tourDetails[1])
            {
                case "div1":
                    previousLevel.text = "DIV I";
                    break;
                case "WC-50":
                    previousLevel.text = "WC";
                    break;
                case "WC-20":
                    previousLevel.text = "T20 WC";
                    break;

            }
            currentLevel.text = "Indian League";
            // The caption uses entry 1 of getOneAndOneTeamId(rName, 0) and entry 0 of
            // getOneAndOneTeamId(rName, 3), where rName is the current tour's field 3.
            nextLevel.text = teamDetail.getTeamNames("country", ipl.getOneAndOneTeamId(rName, 0)[1], 3) + "  Tour Of   " + teamDetail.getTeamNames("country", ipl.getOneAndOneTeamId(rName, 3)[0], 0);

            // nextTourname is fixed to ipl, so the condition below always holds: the offer name is
            // cleared and the team name is reset.
            string nextTourname = "ipl";
            string ofers = detailObj.selectProfile(detailObj.currentProfile)[3].ToString();
            if (nextTourname == "ipl" || nextTourname=="bbl")
            {
                ofers = string.Empty;
                detailObj.setMyteamName(string.Empty);
            }
            detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { nextTourname, string.Empty, ofers });
            ArrayList temp = new ArrayList();

            temp.Add(new string[] { detailObj.profileId, nextTourname, string.Empty, ofers });
            detailObj.setCurrentTourDetail(temp);


        }
        else if (tourDetails[1] == "championsleague")
        {
            nextLevel.text = teamDetail.getTeamNames("country", ipl.getOneAndOneTeamId(rName, 0)[1], 3) + "  Tour Of   " + teamDetail.getTeamNames("country", ipl.getOneAndOneTeamId(rName, 3)[0], 0);

            detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "triserius", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[3].ToString() });
            ArrayList temp = new ArrayList();

            temp.Add(new string[] { detailObj.profileId, "triserius", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[3].ToString() });
            detailObj.setCurrentTourDetail(temp);
        }


        // Runs after every branch: the fixtures are cleared again, and the next fixture build is
        // forced.
        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();
        progressPanel.GetComponent<gameProgress>().fixtureObj.isforceGen = true;

        progressPanel.GetComponent<gameProgress>().removeScripts();
        progressPanel.GetComponent<gameProgress>().loader_circle.SetActive(false);

        detailObj.myInventry.isNormalGet = false;

        // Without a new season, MatchDetail is kept across the scene change and the Loader scene
        // is told to open MainMenu. With a new season, the scene stays here and only the flag is
        // set, leaving the newSeason panel on screen.
        if (!isnewSeason)
        {
            DontDestroyOnLoad(GameObject.Find("MatchDetail"));
            detailObj.setNextScene("MainMenu");
            SceneManager.LoadScene("Loader");
        }
        else
        {
            detailObj.isNewSeason = true;
        }
    }


    /// <summary>
    /// Starts the finalsummary query for the current profile. The isClicked guard means repeated
    /// presses start only one query, so getFinalSummaryFromDB is reached once.
    /// </summary>
    public void continueWithNextTour()
    {
        if (isClicked)
            return; isClicked = true;
       
        detailObj.CallBackFn = "getFinalSummaryFromDB";
        detailObj.CallBackObj = this.gameObject;
        StartCoroutine(detailObj.SingleSelectWhere("finalsummary", "*", detailObj.currentProfile));
        detailObj.myInventry.isNormalGet = false;
    }


    /// <summary>
    /// Waits one second, starts the progress panel's generation, and then hides the winner panel.
    /// </summary>
    IEnumerator startGenerationProgress()
    {
        yield return new WaitForSeconds(1f);
        progressPanel.GetComponent<gameProgress>().startProgress();
        WinnerPanel.SetActive(false);

    }
    /// <summary>
    /// Updates the single finalsummary row: the trophy list (field 1), the milestone-series list
    /// (field 2), and the parallel lists of teams played (field 3) and their tour names (field 4).
    /// Each list is a comma-separated string. A name is added only if it is not already present.
    /// </summary>
    void addFinalSummary(string winner, string tourName)
    {
        string[] userDetail = detailObj.selectProfile(detailObj.currentProfile);

        int aged = stringtoint(userDetail[9]);
        int year = stringtoint(userDetail[10]);
        int teamId = stringtoint(userDetail[11]);

        string[] tourDetails = detailObj.getCurrentTour();
        string myTeam = tourDetails[3];





        ArrayList list = seasonSummary;

        float battingAvg = 0;
        // Nothing is written and nothing is paid out when the season summary has no rows.
        if (list.Count >= 1)
        {
            string[] sum = (string[])list[0];
            int one = stringtoint(sum[2]);
            int two = stringtoint(sum[3]);
            int three = stringtoint(sum[9]);
            int four = stringtoint(sum[10]);
            int five = stringtoint(sum[12]);
            int six = stringtoint(sum[15]);
            int seven = stringtoint(sum[16]);
            int eight = stringtoint(sum[17]);

            if (eight > five)
            {
                battingAvg = (one / (eight - five));
            }
            else
            {
                battingAvg = one;
            }

            // Each field is split on commas for the presence check, and the raw string is kept for
            // appending. For example, a trophy field "a" plus tourName "country" becomes
            // "a,country".
            string[] summaryvalue = (string[])finalSummary[0];
            var traphy = stringtoarray(summaryvalue[1], ",");
            string wTrophy = (string)summaryvalue[1];
            bool isLoop = false;

            // Only a win by the player's team (tourDetails[3], a country's short name, or the full
            // name the final stores) pays out. Any tour other than WC-50 is paid at the wc-20 rate.
            if (winner == myTeam || winner == detailObj.getMyteamName())
            {
                if (tourDetails[1] == "WC-50")
                {
                    detailObj._finance.getWinningAmmount("wc-50", true);
                }
                else
                {
                    detailObj._finance.getWinningAmmount("wc-20", true);
                }
                // The loop always runs to the end. isLoop records whether tourName is already in
                // the list, and it is reset afterwards because the team and series checks reuse
                // it.
                for (int i = 0; i < traphy.Length; i++)
                {
                    if (traphy[i] == tourName)
                    {
                        isLoop = true;
                    }
                }
                if (!isLoop)
                {
                    if (wTrophy != string.Empty) { wTrophy = wTrophy + ","; }
                    wTrophy = wTrophy + tourName;
                }
                isLoop = false;
            }

            // Teams are checked by presence only, so a team already listed keeps its first tour
            // name, and fields 3 and 4 keep the same number of entries.
            var teams = stringtoarray(summaryvalue[3], ",");
            string myteam = (string)summaryvalue[3];
            var teams_tour = stringtoarray(summaryvalue[4], ",");
            string myteam_tour = (string)summaryvalue[4];

            for (int i = 0; i < teams.Length; i++)
            {
                if (teams[i] == myTeam)
                {
                    isLoop = true;
                }
            }
            if (!isLoop)
            {
                // The team and its tour name are appended together, so both strings are extended
                // in the same call. They start from summary fields 3 and 4.
                if (myteam != string.Empty) { myteam = myteam + ","; myteam_tour = myteam_tour + ","; }
                myteam = myteam + myTeam;
                myteam_tour = myteam_tour + tourName;
            }
            isLoop = false;

            // Runs = field 2 + field 9 + 5 × field 15 + 5 × field 12. For example, 800 + 100 + 5 ×
            // 10 + 5 × 12 = 1010, which is above 1000 and so qualifies for the series list.
            int runs = one + three + (six * 5) + (five * 5);
            var moserius = stringtoarray(summaryvalue[2], ",");
            string wMoserius = (string)summaryvalue[2];
            // The series entry needs both a win by the player's team and more than 1000 runs. On a
            // loss, field 2 is written back unchanged.
            if (winner == myTeam || winner == detailObj.getMyteamName())
            {
                for (int i = 0; i < moserius.Length; i++)
                {
                    if (moserius[i] == tourName)
                    {
                        isLoop = true;
                    }
                }
                if (!isLoop && runs > 1000)
                {
                    if (wMoserius != string.Empty) { wMoserius = wMoserius + ","; }
                    wMoserius = wMoserius + tourName;
                }
                isLoop = false;
            }

            // All five columns are written in one update, with milestone cleared each time.
            detailObj.UpdateTable("finalsummary", string.Empty, string.Empty, new string[] { "traphy", "moserius", "teamsplay", "team_tour", "milestone" },
            new string[] { wTrophy.ToString(), wMoserius.ToString(), myteam.ToString(), myteam_tour.ToString(), string.Empty });

        }


    }


    // Update is called once per frame
    void Update()
    {
        // Keeps the loader hidden every frame, whatever else turns it on while this screen is
        // active.
        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
    }
}
