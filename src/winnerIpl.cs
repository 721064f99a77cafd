/*
 * Shows the IPL end-of-tournament bracket and, once the player continues, records the result and
 * moves the career profile to its next tour. OnEnable loads team data through the inherited
 * getData and arrangeDetails, then desplayDetails fills the semi-final, final and team lists with
 * names and flags. continueWithNextTour starts a chain of database callbacks named by string: the
 * dropState query answers in getDropMatchFromDB, which queries finalsummary and is answered by
 * getFinalSummaryFromDB. That last step updates the summary through addFinalSummary, deletes the
 * old fixture and final data, picks the next tour from the finished tour and the drop flags, and
 * then either flags a new season or loads the main menu through the Loader scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds on arrangeTeams, whose detailObj, teamNames, flags, teamNames_Obj, stringtoint and
/// stringtoarray are used throughout; teamNames and flags are always read with the same index, so
/// each flag must sit at its team's position.
/// </summary>
public class winnerIpl : arrangeTeams
{
    /// <summary>
    /// teamlist and teamflag are walked with the same counter as teamNames and flags, so those
    /// inherited arrays need at least teamlist.Length entries.
    /// </summary>
    public Text[] teamlist;
    public Image[] teamflag;
    public Text[] SemiList;
    public Text[] final;
    /// <summary>
    /// semiflags uses the same four slot numbers as SemiList, and finalflag the same two as final.
    /// </summary>
    public Image[] semiflags;
    public Image[] finalflag;
    public GameObject WinnerPanel;
    public GameObject progressPanel;
    public GameObject levelProgress;
    public Text currentLevel;
    public Text nextLevel;
    public Text previousLevel;
    public GameObject goals;
    public GameObject newSeason;
    /// <summary>
    /// Holds the finalsummary rows; addFinalSummary reads only row 0, whose slots 1 to 4 are
    /// comma-separated lists. When the query returns no row, one blank row is added in its place.
    /// </summary>
    ArrayList finalSummary = new ArrayList();
    /// <summary>
    /// Season statistics captured in getFinalSummaryFromDB just before addFinalSummary runs; null
    /// until then.
    /// </summary>
    ArrayList seasonSummary;
    /// <summary>
    /// winner holds the text of winner_final[0]; tourId is set to "ipl" by desplayDetails and
    /// becomes the tour name recorded in the summary lists.
    /// </summary>
    string winner = string.Empty;
    string tourId = string.Empty;
    Sprite winnerflag;
    /// <summary>
    /// isnewSeason picks the exit path of getFinalSummaryFromDB: false loads the main menu, true
    /// raises detailObj.isNewSeason instead.
    /// </summary>
    bool isnewSeason;
    /// <summary>
    /// Neither isGetdatafromdb nor isClicked is reset in this class, so after the first run both
    /// the summary callback and the continue action stay blocked for the life of this component.
    /// </summary>
    bool isGetdatafromdb;
    bool isClicked;
    /// <summary>
    /// Drop flags read in test, odi, t20 order; the routing treats only the exact text "no" as off.
    /// These defaults stand when the dropState table has no row, so the next tour then resolves to
    /// state_test.
    /// </summary>
    string[] dropstate = new string[] { "yes", "yes", "yes" };

    private void OnEnable()
    {
        // MatchDetail must exist in the scene: GameObject.Find returns null otherwise and the
        // GetComponent call then throws.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        getData(detailObj);

        pointsCount = 16;
		// arrangeDetails must run before desplayDetails, which reads teamNames and flags by index.
		arrangeDetails ();
        desplayDetails();
    }

	void Start () {
		
	}

	/// <summary>
	/// Fills the bracket labels and flags from fixtureObj on progressPanel's gameProgress, records
	/// winner and tourId for addFinalSummary, then hides the loader.
	/// </summary>
	void desplayDetails()
    {
        string id = string.Empty;
        // Fixed tour key: passed to getTeamNames for every name lookup and later stored as the
        // tour name in the finalsummary lists.
        id = "ipl";

        // Semi-final and final team entries are stored as team ids and go through int.Parse, so
        // a non-numeric entry throws here. Slots 0 and 2 hold the first semi-final, and slots 1
        // and 3 hold the second.
        TeamSelection names = teamNames_Obj.GetComponent<TeamSelection>();
        SemiList[0].text = names.getTeamNames(id, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team1_semi[0]), 1);
        SemiList[2].text = names.getTeamNames(id, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team2_semi[0]), 1);

        SemiList[1].text = names.getTeamNames(id, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team1_semi[1]), 1);
        SemiList[3].text = names.getTeamNames(id, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team2_semi[1]), 1);

        // The final's names are compared by text below.
        final[0].text = names.getTeamNames(id, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team1_final[0]), 1);
        final[1].text = names.getTeamNames(id, int.Parse(progressPanel.GetComponent<gameProgress>().fixtureObj.team2_final[0]), 1);

        // winner is the raw first entry of winner_final; it is matched below against team names
        // and later against tourType in addFinalSummary.
        winner = progressPanel.GetComponent<gameProgress>().fixtureObj.winner_final[0];

        // One pass over the displayed teams: each name and flag is copied to its row, and the same
        // index finds the flag for any semi-final, final or winner label whose text equals that
        // name. Within the semi-final chain only the first matching slot gets the flag.
        for (int i = 0; i < teamlist.Length; i++)
        {
            teamlist[i].text = teamNames[i];
            teamflag[i].sprite = flags[i];

            if (SemiList[0].text == teamNames[i])
            {
                semiflags[0].sprite = flags[i];
            }

            else if (SemiList[1].text == teamNames[i])
            {
                semiflags[1].sprite = flags[i];
            }

            else if (SemiList[2].text == teamNames[i])
            {
                semiflags[2].sprite = flags[i];
            }

            else if (SemiList[3].text == teamNames[i])
            {
                semiflags[3].sprite = flags[i];
            }

            // Kept apart from the semi-final chain, so one team can receive both a semi-final flag
            // and a final flag in the same pass.
            if (final[0].text == teamNames[i])
            {
                finalflag[0].sprite = flags[i];
            }

            else if (final[1].text == teamNames[i])
            {
                finalflag[1].sprite = flags[i];
            }

            // When winner matches no listed name, winnerflag keeps its earlier value, which starts
            // as null.
            if (winner == teamNames[i])
            {
                winnerflag = flags[i];
            }
        }
        tourId = id;
        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
    }

    /// <summary>
    /// Callback for the dropState query started by continueWithNextTour; list holds the returned
    /// rows. With no row, a default row of three "yes" values is written for the test, odi and t20
    /// columns and dropstate keeps its defaults; otherwise row 0 replaces dropstate. Either way it
    /// then chains to the finalsummary query.
    /// </summary>
    public void getDropMatchFromDB(ArrayList list)
    {

        if (list.Count < 1)
        {

            detailObj.UpdateTable("dropState", string.Empty, string.Empty, new string[] { "test", "odi", "t20" }, new string[] { "yes", "yes", "yes" });
        }
        else
        {
            // The cast throws if row 0 is not a string array, and a row shorter than three entries
            // makes the dropstate reads in the ipl and ipl_div1 routing throw.
            dropstate = (string[])list[0];
        }

        // Callback name and object are set before the query coroutine starts, so its result is
        // delivered to getFinalSummaryFromDB on this object.
        detailObj.CallBackFn = "getFinalSummaryFromDB";
        detailObj.CallBackObj = gameObject;
        StartCoroutine(detailObj.SingleSelectWhere("finalsummary", "*", detailObj.currentProfile));
    }

    /// <summary>
    /// Callback for the finalsummary query; isGetdatafromdb is set before any work, so the body
    /// runs at most once.
    /// </summary>
    public void getFinalSummaryFromDB(ArrayList list)
    {
        if (isGetdatafromdb)
            return;
        isGetdatafromdb = true;
        if (list.Count > 0)
        {
            finalSummary = list;
        }

        else
        {
            // Seed row of five slots so addFinalSummary can read data[1] to data[4]; slot 2 starts
            // as "0", so a first moserius entry is appended after it, for example giving "0,ipl".
            finalSummary.Add(new string[] { string.Empty, string.Empty, "0", string.Empty, string.Empty });
        }

        // Captured here because addFinalSummary reads seasonSummary rather than querying the
        // season data itself.
        seasonSummary = detailObj.seasonObj.getSeasonValues();

        // Runs before the final and fixture data are deleted and before the c_tour row is
        // rewritten below, so its getCurrentTour call comes ahead of all those updates.
        addFinalSummary(winner, tourId);

        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().isFixtureGenerate = false;

        // A new teamlist component is added to this object; it is used only in the ipl_div1
        // promotion branch to look up the two team ids for the level labels.
        teamlist t20itemp = this.gameObject.AddComponent<teamlist>();
        string tour_id = detailObj.getCurrentTour()[3];

        TeamSelection teamSelectionTemp = GameObject.Find("teamDetail").GetComponent<TeamSelection>();


        /* delete Exist team Globa data before generate new detail */
        detailObj.DeleteCol("final", detailObj.currentProfile.ToString());
        detailObj.DeleteCol("fixture", detailObj.currentProfile.ToString());


        string[] selectedTour = detailObj.getCurrentTour();
        string[] profileDetails = detailObj.selectProfile(detailObj.currentProfile);
        // Profile slots 9, 10 and 11 feed tempAge, tempYear and tempDebut; every branch that
        // starts a new season passes age and year back raised by one.
        int tempAge = stringtoint(profileDetails[9]);
        int tempYear = stringtoint(profileDetails[10]);
        int tempDebut = stringtoint(profileDetails[11]);


        ArrayList tempData = detailObj.seasonObj.getSeasonValues();
        // value is the average for the offer checks: season slot 2 divided by slot 17 minus slot
        // 12, in integer division before the float assignment. Example: innings 120, totMatches
        // 10, matches 7 gives 120 / 3 = 40; innings 100 gives 33 because the fraction is dropped.
        // With no season row it stays 0.
        float value = 0;
        if (tempData.Count >= 1)
        {

            string[] seasonTemp = (string[])tempData[0];

            int innings = stringtoint(seasonTemp[2]);
            int runs = stringtoint(seasonTemp[3]);
            int frs_four_wickets = stringtoint(seasonTemp[9]);
            int frs_five_wickets = stringtoint(seasonTemp[10]);
            int matches = stringtoint(seasonTemp[12]);
            int catches = stringtoint(seasonTemp[15]);
            int matches_bat = stringtoint(seasonTemp[16]);
            int totMatches = stringtoint(seasonTemp[17]);

            // The guard keeps the divisor positive; when totMatches is not above matches the raw
            // innings count is used as the value.
            if (totMatches > matches)
            {
                value = innings / (totMatches - matches);
            }
            else
            {
                value = innings;
            }
        }
        // Stored before routing, so every path, including the scene load below, leaves the same
        // offerAvg in PlayerPrefs.
        PlayerPrefs.SetFloat("offerAvg", value);
        // Routing by slot 1 of the current tour: ipl_div2 moves to div1; ipl_div1 with value 40 or
        // more or tempDebut above 10, and plain ipl, go to the tour chosen from dropstate;
        // ipl_div1 below both limits returns to div1. All these paths set isnewSeason, while any
        // other tour key skips them.
        if (selectedTour[1] == "ipl_div2")
        {
            levelProgress.SetActive(true);
            previousLevel.text = "IND League";
            currentLevel.text = "DIV I";
            nextLevel.text = "First Class";

            detailObj.isSeasonEnd = true;
            newSeason.SetActive(true);
            isnewSeason = true;

            detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

            // The tour is written to c_tour and then passed to setCurrentTourDetail as a one-row
            // list of profileId, tour key, empty winner and offer name; the other branches follow
            // this pattern.
            detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div1", string.Empty,string.Empty});
            ArrayList list1 = new ArrayList();
            list1.Add(new string[] { detailObj.profileId, "div1", string.Empty, string.Empty });
            detailObj.setCurrentTourDetail(list1);



			detailObj.setMyteamName (string.Empty);

        }
        else if (selectedTour[1] == "ipl_div1")
        {
			// Example: value 40 passes even with tempDebut 3, while value 39 passes only when
			// tempDebut is 11 or more.
			if (value >= 40 || tempDebut >10)
            {


                detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

                levelProgress.SetActive(true);
                previousLevel.text = "IND League";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                // getOneAndOneTeamId is called for tour_id and its entries 1 and 0 become country
                // names; currentLevel and nextLevel receive the same text.
                currentLevel.text = teamSelectionTemp.getTeamNames("country", t20itemp.getOneAndOneTeamId(tour_id, 0)[1], 0) + "  Tour Of   " + teamSelectionTemp.getTeamNames("country", t20itemp.getOneAndOneTeamId(tour_id, 0)[0], 0);
                nextLevel.text = teamSelectionTemp.getTeamNames("country", t20itemp.getOneAndOneTeamId(tour_id, 0)[1], 0) + "  Tour Of   " + teamSelectionTemp.getTeamNames("country", t20itemp.getOneAndOneTeamId(tour_id, 0)[0], 0);

                // Exactly one of the four branches runs: all three flags "no" gives oneandone1
                // with profile slot 3 as offerName; otherwise the first flag that is not "no", in
                // test, odi, t20 order, picks state_test, state_odi or state_t20 with profile slot
                // 4. Example: no, yes, yes gives state_odi.
                if (dropstate[0] == "no" && dropstate[1] == "no" && dropstate[2] == "no")
                {
                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "oneandone1", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});

                    ArrayList list1 = new ArrayList();
                    list1.Add(new string[] { detailObj.profileId, "oneandone1", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString() });
                    detailObj.setCurrentTourDetail(list1);
                }

                else if (dropstate[0] != "no")
                {
                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "state_test", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});

                    ArrayList list1 = new ArrayList();
                    list1.Add(new string[] { detailObj.profileId, "state_test", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                    detailObj.setCurrentTourDetail(list1);
                }

                else if (dropstate[1] != "no")
                {
                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "state_odi", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });

                    ArrayList list1 = new ArrayList();
                    list1.Add(new string[] { detailObj.profileId, "state_odi", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                    detailObj.setCurrentTourDetail(list1);
                }

                else if (dropstate[2] != "no")
                {
                    detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "state_t20", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});

                    ArrayList list1 = new ArrayList();
                    list1.Add(new string[] { detailObj.profileId, "state_t20", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                    detailObj.setCurrentTourDetail(list1);
                }                
            }

            else
            {
                detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

                levelProgress.SetActive(true);
                previousLevel.text = "IND League";
                currentLevel.text = "DIV I";
                nextLevel.text = "T-20I";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div1", string.Empty,string.Empty});
                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "div1", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(list1);



                detailObj.setMyteamName(string.Empty);
            }

        }
        else if(selectedTour[1] == "ipl")
        {
            // Same destination rules as the ipl_div1 promotion path, with no value or debut check,
            // and only previousLevel set among the level labels.
            levelProgress.SetActive(true);
            previousLevel.text = "IND League";
            detailObj.isSeasonEnd = true;
            newSeason.SetActive(true);
            isnewSeason = true;
            detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

            if (dropstate[0] == "no" && dropstate[1] == "no" && dropstate[2] == "no")
            {
                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "oneandone1", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});

                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "oneandone1", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString() });
                detailObj.setCurrentTourDetail(list1);
            }

            else if (dropstate[0] != "no")
            {
                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "state_test", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});

                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "state_test", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                detailObj.setCurrentTourDetail(list1);
            }

            else if (dropstate[1] != "no")
            {
                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "state_odi", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });

                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "state_odi", string.Empty, detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                detailObj.setCurrentTourDetail(list1);

            }

            else if (dropstate[2] != "no")
            {
                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "state_t20", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});

                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "state_t20", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                detailObj.setCurrentTourDetail(list1);
            }
        }

        // Cleanup shared by every path: the old fixture is removed, fixture generation is forced
        // for next time, the progress scripts are removed and the loader circle is hidden.
        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();

        progressPanel.GetComponent<gameProgress>().fixtureObj.isforceGen = true;
        progressPanel.GetComponent<gameProgress>().removeScripts();
        progressPanel.GetComponent<gameProgress>().loader_circle.SetActive(false);
        detailObj.myInventry.isNormalGet = false;
        // isnewSeason is still false only when slot 1 matched none of the three tour keys;
        // MatchDetail is then kept across the scene change and the Loader scene opens with
        // MainMenu queued as the next scene.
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
    /// Entry point for the continue action; isClicked blocks repeated presses, and the dropState
    /// result arrives in getDropMatchFromDB.
    /// </summary>
    public void continueWithNextTour()
    {
        if (isClicked)
            return;
        isClicked = true;
        detailObj.CallBackObj = gameObject;
        detailObj.CallBackFn = "getDropMatchFromDB";
        StartCoroutine(detailObj.SingleSelectWhere("dropState", string.Empty, string.Empty, " * ", detailObj.profileId));
        detailObj.myInventry.isNormalGet = false;

    }

    /// <summary>
    /// Waits one second, starts the progress on progressPanel, then hides the winner panel.
    /// </summary>
    IEnumerator startGenerationProgress()
    {
        yield return new WaitForSeconds(1);
        progressPanel.GetComponent<gameProgress>().startProgress();
        WinnerPanel.SetActive(false);
    }

    /// <summary>
    /// Updates row 0 of the finalsummary data and writes it back; tourName is the tourId from
    /// desplayDetails and tourType is slot 3 of the current tour. Nothing is written when
    /// seasonSummary has no row, and each comma-separated list is extended only with an item it
    /// does not already hold.
    /// </summary>
    void addFinalSummary(string winner, string tourName)
    {
        string[] profileDetails = detailObj.selectProfile(detailObj.currentProfile);
        int tempAge = stringtoint(profileDetails[9]);
        int tempYear = stringtoint(profileDetails[10]);
        int tempDebut = stringtoint(profileDetails[11]);

        string[] selectedTour = detailObj.getCurrentTour();
        string tourType = selectedTour[3];

        ArrayList tempData = seasonSummary;
        float value = 0;
        if (tempData.Count >= 1)
        {

            string[] seasonTemp = (string[])tempData[0];

            int innings = stringtoint(seasonTemp[2]);
            int runs = stringtoint(seasonTemp[3]);
            int frs_four_wickets = stringtoint(seasonTemp[9]);
            int frs_five_wickets = stringtoint(seasonTemp[10]);
            int matches = stringtoint(seasonTemp[12]);
            int catches = stringtoint(seasonTemp[15]);
            int matches_bat = stringtoint(seasonTemp[16]);
            int totMatches = stringtoint(seasonTemp[17]);

            if (totMatches > matches)
            {
                value = innings / (totMatches - matches);
            }
            else
            {
                value = innings;
            }

            ArrayList finalSummaryTemp = finalSummary;
            string[] data = (string[])finalSummaryTemp[0];

            // Trophy list in data[1]: tourName is appended only when winner equals tourType and
            // the name is not yet listed. Example: "div" becomes "div,ipl"; an empty list becomes
            // "ipl".
            string[] records = stringtoarray(data[1], ",");
            string _traphyRecords = data[1];
            bool isTralhyExist = false;

            if (winner == tourType)
            {
                for (int i = 0; i < records.Length; i++)
                {
                    if (records[i] == tourName)
                    {
                        isTralhyExist = true;
                    }
                }
                if (!isTralhyExist)
                {
                    if (_traphyRecords != string.Empty)
                    {
                        _traphyRecords += ",";
                    }
                    _traphyRecords += tourName;
                }
                // The shared flag is cleared after each list so that a match found in one list
                // cannot block an append to the next.
                isTralhyExist = false;
            }






            // Slots 3 and 4 of the update are written from data[3] and data[4]. Entries are
            // added to them together, so each keeps one item per tour played.
            string[] records1 = stringtoarray(data[3], ",");
            string _toursPlay = data[3];
            string[] tour_name = stringtoarray(data[4], ",");
            string _toursName = data[4];
            for (int i = 0; i < records1.Length; i++)
            {
                if (records1[i] == tourType)
                {
                    isTralhyExist = true;
                }
            }
            if (!isTralhyExist)
            {
                if (_toursPlay != string.Empty)
                {
                    _toursPlay += ",";
                    _toursName += ",";
                }
                _toursPlay += tourType;
                _toursName += tourName;

            }
            isTralhyExist = false;




            // Example: innings 600, frs_four_wickets 20, catches 30, matches 50 gives 600 + 20 +
            // 150 + 250 = 1020, which is above the 1000 threshold checked below.
            int milestoneValue = innings + frs_four_wickets + (catches * 5) + (matches * 5);

            // moserius list in data[2]: receives tourName only when winner equals tourType, the
            // name is not yet listed and milestoneValue exceeds 1000.
            string[] records2 = stringtoarray(data[2], ",");
            string _moserius = data[2];
            if (winner == tourType)
            {
                for (int i = 0; i < records2.Length; i++)
                {
                    if (records2[i] == tourName)
                    {
                        isTralhyExist = true;
                    }
                }
                if (!isTralhyExist && milestoneValue > 1000)
                {
                    if (_moserius != string.Empty)
                    {
                        _moserius += ",";
                    }
                    _moserius += tourName;
                }
                isTralhyExist = false;
            }

            // Writes the four lists back with milestone set to empty; the columns traphy,
            // moserius, teamsplay and team_tour take the values built from data slots 1 to 4.
            detailObj.UpdateTable("finalsummary", string.Empty, string.Empty, new string[] { "traphy", "moserius", "teamsplay", "team_tour", "milestone" }, new string[] { _traphyRecords.ToString(), _moserius.ToString(), _toursPlay.ToString(), _toursName.ToString(), string.Empty });
        }
    }
    /// <summary>
    /// Turns the loader off every frame while this component is enabled, so any activation is
    /// undone on the next frame.
    /// </summary>
    void Update()
    {
        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
    }
}
