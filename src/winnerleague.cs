/*
 * Shows the division-league final and its winner and, once the player continues, records the
 * result and moves the career profile to its next tour. Start loads team data through the
 * inherited getData and arrangeDetails, then desplayDetails fills the team list, the two finalists
 * and the winner with names and flags. continueWithNextTour queries the finalsummary table with
 * getFinalSummaryFromDB as the named callback, which updates the summary through addFinalSummary,
 * deletes the final and fixture data and routes a div3, div2 or div1 profile to its next tour.
 * Paths that start a new season raise detailObj.isNewSeason; the rest load the main menu through
 * the Loader scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shares the arrangeTeams base with the IPL winner screen and likewise reads teamNames and flags
/// with one shared index.
/// </summary>
public class winnerleague : arrangeTeams
{
    public Text[] teamlist;
    public Image[] teamflag;
    public Image winnerflag;
    public Text winnerName;
    public Text[] final;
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
    /// Row 0 supplies the comma-separated lists in slots 1 to 4 that addFinalSummary extends; a
    /// blank row stands in when the query finds none.
    /// </summary>
    ArrayList finalSummary = new ArrayList();
    ArrayList seasonSummary;
    /// <summary>
    /// winner and tourId are cleared in Start and filled by desplayDetails; tourId becomes the tour
    /// name written into the summary lists.
    /// </summary>
    string winner ;
    string tourId;
    /// <summary>
    /// isnewSeason picks the exit of getFinalSummaryFromDB, while isGetdatafromdb and isClicked
    /// each let their method run once; only isClicked is reset, in Start.
    /// </summary>
    bool isnewSeason;
    bool isGetdatafromdb;
    bool isClicked;

    public GameObject continueBtn;

    /// <summary>
    /// Runs once per instance, so the display is built once; getData and arrangeDetails must come
    /// before desplayDetails, which reads teamNames and flags.
    /// </summary>
    void Start()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        winner = string.Empty;
        tourId = string.Empty;

        getData(detailObj);

        arrangeDetails();
        desplayDetails();
        this.isClicked = false;
    }

    void desplayDetails()
    {
        string id = string.Empty;
        int levelValue = 0;
        // id is "div" only for the three division tours and stays empty otherwise, in which case
        // addFinalSummary records an empty tour name.
        if (detailObj.getCurrentTour()[1] == "div3" || detailObj.getCurrentTour()[1] == "div2" || detailObj.getCurrentTour()[1] == "div1")
        {
            id = "div";

            if (detailObj.getCurrentTour()[1] == "div2")
            {
                levelValue = 10;
            }

            else if (detailObj.getCurrentTour()[1] == "div1")
            {
                levelValue = 20;
            }
        }

        // The finalists are simply the first two entries of teamNames as left by arrangeDetails,
        // not read from fixture data.
        final[0].text = teamNames[0];
        final[1].text = teamNames[1];

        // winner comes from fixtureObj and is matched by text against teamNames; winnerName and
        // winnerflag change only on a match.
        winner = progressPanel.GetComponent<gameProgress>().fixtureObj.winner_final[0];

        for (int i = 0; i < teamlist.Length; i++)
        {
            teamlist[i].text = teamNames[i];
            teamflag[i].sprite = flags[i];

            // Because the finalist labels are teamNames[0] and [1], these flags are set at i = 0
            // and 1 unless a name repeats later in the list.
            if (final[0].text == teamNames[i])
            {
                finalflag[0].sprite = flags[i];
            }

            else if (final[1].text == teamNames[i])
            {
                finalflag[1].sprite = flags[i];
            }

            if (winner == teamNames[i])
            {
              
                winnerName.text = winner;
                winnerflag.sprite = flags[i];
            }
        }

        tourId = id;
        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
    }

    /// <summary>
    /// Callback for the finalsummary query from continueWithNextTour; isGetdatafromdb lets the body
    /// run once. With no row, a five-slot blank row is used, its slot 2 starting as "0".
    /// </summary>
    public void getFinalSummaryFromDB(ArrayList list)
    {
        if(isGetdatafromdb)
            return;
        isGetdatafromdb = true;
        if (list.Count > 0)
        {
            finalSummary = list;
        }

        else
        {
            finalSummary.Add(new string[] { string.Empty, string.Empty, "0", string.Empty,string.Empty });
        }

        seasonSummary = detailObj.seasonObj.getSeasonValues();

        // Runs before the final and fixture data are deleted and before c_tour is rewritten, so
        // the summary is built ahead of those updates.
        addFinalSummary(winner, tourId);
        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().isFixtureGenerate = false;

        /* delete Exist team Globa data before generate new detail */
        detailObj.DeleteCol("final",detailObj.currentProfile.ToString());
        detailObj.DeleteCol("fixture",detailObj.currentProfile.ToString());


        string[] selectedTour = detailObj.getCurrentTour();
        // Profile slots 9 to 11 give age, year and debut; only age and year are raised, and only
        // on the new-season paths.
        string[] profileDetails = detailObj.selectProfile(detailObj.profileId);
        int tempAge = stringtoint(profileDetails[9]);
        int tempYear = stringtoint(profileDetails[10]);
        int tempDebut = stringtoint(profileDetails[11]);


        ArrayList tempData = detailObj.seasonObj.getSeasonValues();
        // Same average as the IPL screen: integer division of slot 2 by slot 17 minus slot 12,
        // e.g. 90 / (12 - 9) = 30, or slot 2 itself when slot 17 is not above slot 12; 0 with no
        // season row.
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
        } 
				
        PlayerPrefs.SetFloat("offerAvg", value);
        // div3 and div2 each move up one division when value is 0 or more and otherwise repeat the
        // division; both outcomes start a new season with age and year raised by one.
        if (selectedTour[1] == "div3")
        {
            if (value >= 0)
            {
                levelProgress.SetActive(true);
                previousLevel.text = "DIV III";
                currentLevel.text = "DIV II";
                nextLevel.text = "DIV I";

				detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div2", string.Empty, string.Empty });
                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "div2", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(list1);
                detailObj.setMyteamName(string.Empty);

            }
            else
            {
                levelProgress.SetActive(true);
                previousLevel.text = "DIV III";
                currentLevel.text = "DIV III";
                nextLevel.text = "DIV II";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div3", string.Empty, string.Empty });
                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "div3", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(list1);
                detailObj.setMyteamName(string.Empty);
            }
        }

        else if (selectedTour[1] == "div2")
        {
            if (value >= 0)
            {
                levelProgress.SetActive(true);
                previousLevel.text = "DIV II";
                currentLevel.text = "DIV I";
                nextLevel.text = "U19 State";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div1", string.Empty, string.Empty });
                detailObj.setMyteamName(string.Empty);
                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "div1", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(list1);
            }
            else
            {
                levelProgress.SetActive(true);
                previousLevel.text = "DIV II";
                currentLevel.text = "DIV II";
                nextLevel.text = "DIV I";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div2", string.Empty, string.Empty });
                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "div2", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(list1);

                detailObj.setMyteamName(string.Empty);
            }
        }

        else if (selectedTour[1] == "div1")
        {

          // Checked in order: tempAge 4 or less with value 35 or more goes to div1_u19, else value
          // 40 or more goes to state_div1, else div1 repeats. Example: age 3 and value 45 takes
          // div1_u19; age 5 and value 45 takes state_div1; age 5 and value 38 stays in div1. The
          // first two paths set no new season and leave age and year unchanged, so they end in the
          // scene load below.
          if (tempAge <= 4 && value >= 35)
            {
                levelProgress.SetActive(true);
                previousLevel.text = "DIV I";
                currentLevel.text = "U19 State";
                nextLevel.text = "U19 WC";

                // offerName for these tours is profile slot 4, written both to c_tour and to the
                // current tour detail.
                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div1_u19", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});

                  ArrayList list1 = new ArrayList();
                  list1.Add(new string[] { detailObj.profileId, "div1_u19", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                  detailObj.setCurrentTourDetail(list1);
            }

            else if (value >= 40)
            {
                levelProgress.SetActive(true);
                previousLevel.text = "DIV I";
                currentLevel.text = "T 20";
                nextLevel.text = "List A";

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "state_div1", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});

                  ArrayList list1 = new ArrayList();
                  list1.Add(new string[] { detailObj.profileId, "state_div1", string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString() });
                  detailObj.setCurrentTourDetail(list1);
            }

            else
            {
                levelProgress.SetActive(true);
                previousLevel.text = "DIV I";
                currentLevel.text = "DIV I";
                nextLevel.text = "T 20";

                detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;

                detailObj.updateAgeandYear(tempAge + 1, tempYear + 1, detailObj.currentProfile, tempDebut);

                detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[] { "tour_id", "winner", "offerName" }, new string[] { "div1", string.Empty,string.Empty});
                ArrayList list1 = new ArrayList();
                list1.Add(new string[] { detailObj.profileId, "div1", string.Empty, string.Empty });
                detailObj.setCurrentTourDetail(list1);
                detailObj.setMyteamName(string.Empty);
            }
        }
        // Cleanup shared by every path: the fixture is removed, regeneration is forced, progress
        // scripts are removed and the loader circle is hidden.
        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();

        progressPanel.GetComponent<gameProgress>().fixtureObj.isforceGen = true;
        progressPanel.GetComponent<gameProgress>().removeScripts();
        progressPanel.GetComponent<gameProgress>().loader_circle.SetActive(false);
        detailObj.myInventry.isNormalGet = false;
        // isnewSeason is false here on the div1_u19 and state_div1 paths and for any tour outside
        // the three divisions; MatchDetail then survives the load of the Loader scene.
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
    /// Goes straight to the finalsummary query without reading dropState; isClicked is raised only
    /// after the coroutine has been started.
    /// </summary>
    public void continueWithNextTour()
    {
        if (isClicked)
            return;
        detailObj.CallBackFn = "getFinalSummaryFromDB";
        detailObj.CallBackObj = gameObject;
        StartCoroutine(detailObj.SingleSelectWhere("finalsummary", "*", detailObj.currentProfile));
        this.isClicked = true;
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
    /// seasonSummary has no row, and each list gains only items it lacks.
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

            // Trophy list in data[1]: tourName is added only when winner equals tourType and the
            // name is not yet listed. Example: "ipl" becomes "ipl,div"; an empty list becomes
            // "div".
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
                // Clearing the shared flag here keeps a match in the trophy list from blocking the
                // tours-played append below.
                isTralhyExist = false;
            }






            // data[3] holds tour types played and data[4] their tour names; both receive a comma
            // only when data[3] is non-empty, so the two lists grow item for item together.
            string[] records1 = stringtoarray(data[3], ",");
            string _toursPlay = data[3];
            string[] tour_name = stringtoarray(data[3], ",");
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




            // Example: innings 500, frs_four_wickets 10, catches 40, matches 60 gives 500 + 10 +
            // 200 + 300 = 1010, which passes the 1000 threshold below.
            int milestoneValue = innings + frs_four_wickets + (catches * 5) + (matches * 5);

            // moserius list in data[2]: receives tourName only when winner equals tourType, the
            // name is new and milestoneValue exceeds 1000.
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

            // Writes the four lists back with milestone left empty; traphy, moserius, teamsplay
            // and team_tour take the values built from data slots 1 to 4.
            detailObj.UpdateTable("finalsummary", string.Empty, string.Empty, new string[] { "traphy", "moserius", "teamsplay", "team_tour", "milestone" }, new string[] { _traphyRecords.ToString(), _moserius.ToString(), _toursPlay.ToString(), _toursName.ToString(), string.Empty });
        }
    }

    /// <summary>
    /// Turns the loader off every frame while enabled, so any activation is undone on the next
    /// frame.
    /// </summary>
    void Update()
    {
        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
    }
}
