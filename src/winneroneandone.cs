/*
 * Shows the result of a finished series and then moves the profile on to its next tour. Start
 * fills the result text from inherited team, win and loss data. Pressing continue runs a chain of
 * database callbacks: continueWithNextTour queries drop states, getDropMatchFromDB stores them and
 * queries the final summary, and getFinalSummaryFromDB records trophies and teams played, clears
 * the old fixture tables and writes the next tour. Unless a new season is flagged, it then loads
 * the main menu through the loader scene. The winner and tourId fields set in desplayDetails feed
 * that last step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Relies on the inherited detailObj, teamNames, win and loss, so Start must fill them before any
/// of the callback chain runs.
/// </summary>
public class winneroneandone : arrangeTeams
{
    public Text[] teamlist;
    public Image[] teamflag;

    public Text[]  SemiList;
    public Text[]  final;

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
    /// Null until getFinalSummaryFromDB fills it, which happens just before addFinalSummary reads
    /// it.
    /// </summary>
    ArrayList seasonSummary;

 
    public Text resultTxt;


   
    /// <summary>
    /// Only row 0 is ever read, as the profile's single summary row.
    /// </summary>
    ArrayList finalSummary = new ArrayList();
    string winner = string.Empty;
    string tourId = string.Empty;

    /// <summary>
    /// Decides whether getFinalSummaryFromDB loads the next scene or only flags detailObj for a new
    /// season.
    /// </summary>
    bool  isnewSeason;
    /// <summary>
    /// Stops a repeated callback from appending to the summary and advancing the tour twice.
    /// </summary>
    bool isGetdatafromdb;
    /// <summary>
    /// Blocks repeat presses so only one query chain starts.
    /// </summary>
    bool isClicked;


    /// <summary>
    /// Replaced by the stored dropState row when one exists, then passed to nextOneAndOneTourName.
    /// </summary>
    string[] dropstate = new string[] { "yes", "yes", "yes" };

    void Start()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        getData(detailObj);
        pointsCount = 2;
        arrangeDetails();
        // Runs last because it reads teamNames[0], win[0] and loss[0].
        desplayDetails();
      
       GameObject.Find("gameprogress").GetComponent<gameProgress>().removeScripts();


    }

    #region test

    void desplayDetails()
    {

        // The fixed value "country" ends up in tourId, which becomes the entry added to the
        // trophy, medal and team_tour lists.
        string tourName=string.Empty;
        tourName = "country";
        winner = teamNames[0];
        tourId = tourName;

	  		
        string tourType= string.Empty;

       // The test flag wins first; otherwise more than 20 overs gives ODI, so 50 overs gives ODI
       // and exactly 20 gives T20.
       if(detailObj.isTestMatch)
       {
       tourType="Test";
      
       }
       else 
       if(detailObj.getMaxOver()>20)
       { 
       tourType="ODI";
      
		}
		else
		{
        tourType="T20";
		}

        
        // Text is the winner, the type, then win[0] and loss[0] joined by a colon, such as 3:1.
        resultTxt.text =winner+"  Won the "+tourType+" series "+win[0]+":"+loss[0]; 

        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);

    }

    public  void getDropMatchFromDB(ArrayList list)
    {
      // For an empty table a row of all "yes" is written, matching the default already held in
      // dropstate.
      if(list.Count<1)
      {
          
          detailObj.UpdateTable("dropState",
                                              string.Empty,
                                              string.Empty,
                                              new string[] { "test", "odi", "t20" },
                                             new string[] { "yes", "yes", "yes" });
      }
      else
      {
        dropstate = (string[])list[0];

      }

      // Callback name and object are set before the query starts, so its result goes to
      // getFinalSummaryFromDB on this object.
      detailObj.CallBackFn = "getFinalSummaryFromDB";
      detailObj.CallBackObj = gameObject;
      StartCoroutine(detailObj.SingleSelectWhere("finalsummary", "*",detailObj.currentProfile));


    }


      
              
    public void getFinalSummaryFromDB(ArrayList list)
    {

      if( isGetdatafromdb)
      {
       return ;
      }
        isGetdatafromdb=true;
        if (list.Count > 0)
        {
          finalSummary= list;
        }
        else
        {
            // On an empty table, a placeholder row with "0" in the honour column lets
            // addFinalSummary index data[1] to data[4] without a range error.
            finalSummary.Add(new string[]{string.Empty,string.Empty,"0",string.Empty,string.Empty});
        
        }


        
      // Captured here because addFinalSummary reads seasonSummary, not the season object directly.
      seasonSummary = detailObj.seasonObj.getSeasonValues();

       addFinalSummary(winner, tourId);
       GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();
       GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().isFixtureGenerate=false;
      
	   teamlist tlist = gameObject.AddComponent<teamlist>();
       string currentOffer = detailObj.getCurrentTour()[3];
       TeamSelection sel = GameObject.Find("teamDetail").GetComponent<TeamSelection>();
       // Old final, fixture and semifinal data for this profile are dropped before the next tour
       // is written.
       detailObj.DeleteCol("final",detailObj.currentProfile.ToString());
       detailObj.DeleteCol("fixture",detailObj.currentProfile.ToString());
       detailObj.DeleteCol("semifinal",detailObj.currentProfile.ToString());

     string[] tour=detailObj.getCurrentTour();

      string[] myProfile = detailObj.selectProfile(detailObj.currentProfile);

        int hundreds = stringtoint(myProfile[9]);
        int dostons = stringtoint(myProfile[10]);
        int zeross = stringtoint(myProfile[11]);
         
         
        bool isACL=false;
        string tourName="championsleague";
        list = detailObj.seasonObj.getSeasonValues();
		if(list.Count>0)
		{
    		int teamId = sel.getTeamId("country",currentOffer);

    		if(teamId<=8&&teamId!=7)
    		{
       			isACL = true;
    		}
		
		}
		
		 list =detailObj.seasonObj.getSeasonValues();
		 
		 float offerAvg=0;
		 
		  if(list.Count>=1)
		  {
             string[] season = (string[])list[0];

              int hundred = stringtoint(season[2]);
              int doston = stringtoint(season[3]);

              int hundreds1 = stringtoint(season[9]);
              int dostons1 = stringtoint(season[10]);
              int zeross1 = stringtoint(season[12]);       
              int matches1 = stringtoint(season[15]);
              int innings1 = stringtoint(season[16]);
              int isOpen1 = stringtoint(season[17]);

               // Integer division: hundred 252 with isOpen1 7 and zeross1 2 gives 252/5 = 50, with
               // the remainder dropped. If isOpen1 does not exceed zeross1, hundred itself is
               // used.
               if (isOpen1 > zeross1)
               {
                   offerAvg = hundred / (isOpen1 - zeross1);
               }
               else
               {
                   offerAvg = hundred;
               }
		  }
		  
		  
		  PlayerPrefs.SetFloat("offerAvg",offerAvg);
		  
          
          int tourIndex = 0;
          // Finds the digit in ids "oneandone0" to "oneandone9", so "oneandone3" gives 3. Any
          // other id leaves 0.
          for (int i = 0; i < 10; i++)
          {
              if (tour[1] == "oneandone" + i)
              {
                  tourIndex = i;
                  break;
              }
          }
          
          // Per-profile counter, raised by one on each completed run and saved immediately with
          // offerAvg.
          PlayerPrefs.SetInt(detailObj.profileId+ "oneandoneId",PlayerPrefs.GetInt(detailObj.profileId+ "oneandoneId") + 1);

          PlayerPrefs.Save();
          string nextTour = tlist.nextOneAndOneTourName(currentOffer, tourIndex,tour[1],dropstate);
          string next_offerName = detailObj.selectProfile(detailObj.currentProfile)[3].ToString();

          
          // For ipl or bbl the offer name and the team name are both cleared.
          if(nextTour=="ipl"||nextTour=="bbl")
          {
          next_offerName =string.Empty;
           detailObj.setMyteamName( string.Empty);
          }
            // The database row and the in-memory current tour get the same values. The offer sits
            // at index 3, where getCurrentTour()[3] was read above.
            detailObj.UpdateTable("c_tour", string.Empty,string.Empty, new string[] { "tour_id", "winner", "offerName"}, 
                                                       new string[] { nextTour, string.Empty,next_offerName});
            ArrayList currenttourList = new ArrayList();
            currenttourList.Add(new string[] { detailObj.profileId, nextTour, string.Empty,next_offerName });

            detailObj.setCurrentTourDetail(currenttourList);

            GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();
            progressPanel.GetComponent<gameProgress>().fixtureObj.isforceGen = true;
            progressPanel.GetComponent<gameProgress>().removeScripts();
            progressPanel.GetComponent<gameProgress>().loader_circle.SetActive(false);

            detailObj.myInventry.isNormalGet = false;
            if(!isnewSeason)
            {
                  // MatchDetail must survive the scene change, and the next scene is set before
                  // the loader scene loads.
                  DontDestroyOnLoad(GameObject.Find("MatchDetail"));
                    
                    detailObj.setNextScene("MainMenu");
                    SceneManager.LoadScene("Loader");
            }
            else
            {
              detailObj.isNewSeason=true;
               
            }
            
      
       
    }



   public  void continueWithNextTour()
    {
       // A second press is ignored once the chain has started.
       if(isClicked)
       {
       return ;
       
      }
      isClicked=true;
      detailObj.CallBackObj = gameObject;
       detailObj.CallBackFn = "getDropMatchFromDB";
       StartCoroutine(detailObj.SingleSelectWhere("dropState", string.Empty, string.Empty, " * ",detailObj.profileId));
       detailObj.myInventry.isNormalGet = false;

    }

    #endregion
    /// <summary>
    /// Waits one second, then starts the progress panel and hides the winner panel.
    /// </summary>
    IEnumerator startGenerationProgress()
    {
        yield return new WaitForSeconds(1f);
        progressPanel.GetComponent<gameProgress>().startProgress();
        WinnerPanel.SetActive(false);
    }

    /// <summary>
    /// Merges this result into the comma-separated lists of the first final summary row. tourName
    /// is added to the trophy list, and possibly the medal list, only when the winner equals the
    /// current offer. The offer is added to teamsplay only if it is not already there. When there
    /// are no season rows, nothing is written.
    /// </summary>
    void addFinalSummary(string winner, string tourName)
    {


        string[] myProfile = detailObj.selectProfile(detailObj.currentProfile);

        int hundreds = stringtoint(myProfile[9]);
        int dostons = stringtoint(myProfile[10]);
        int zeross = stringtoint(myProfile[11]);

        string[] tour = detailObj.getCurrentTour();
        string offer = tour[3];
        ArrayList seasons = seasonSummary;
        float offerAvg=0;
        if (seasons.Count >= 1)
        {
            string[] season = (string[])seasons[0];

            int hundred = stringtoint(season[2]);
            int doston = stringtoint(season[3]);

            int hundreds1 = stringtoint(season[9]);
            int dostons1 = stringtoint(season[10]);
            int zeross1 = stringtoint(season[12]);       
            int matches1 = stringtoint(season[15]);
            int innings1 = stringtoint(season[16]);
            int isOpen1 = stringtoint(season[17]);

               if (isOpen1 > zeross1)
               {
                   offerAvg = hundred / (isOpen1 - zeross1);
               }
               else
               {
                   offerAvg = hundred;
               }

            ArrayList datalist = finalSummary;
            string[] data = (string[])datalist[0];
            // Adds tourName only if it is missing, with a comma before it unless the list was
            // empty. For example, "a" becomes "a,country".
            string[] trophy = stringtoarray(data[1], ",");

            string traphy = data[1];
            bool isequal = false;
            if (winner == offer)
            {
                for (int i = 0; i < trophy.Length; i++)
                {
                    if (trophy[i] == tourName)
                    {
                        isequal = true;
                    }
                }
                if (!isequal)
                {


                    if (traphy != System.String.Empty)
                    {
                        traphy = traphy + ",";
                    }

                    traphy = traphy + tourName;
                }
                isequal = false;
            }

            // teamsplay and team_tour grow together, with the same comma rule, so position n in
            // one matches position n in the other.
            string[] teamplays = stringtoarray(data[3], ",");
            string teamsplay = data[3];

            string[] matchplay = stringtoarray(data[4], ",");
            string team_tour = data[4];

            for (int i = 0; i < teamplays.Length; i++)
            {
                if (teamplays[i] == offer)
                {
                    isequal = true;
                }
            }
            if (!isequal)
            {
                if (teamsplay != System.String.Empty)
                {
                    teamsplay = teamsplay + ",";
                    team_tour = team_tour + ",";
                }

                teamsplay = teamsplay + offer;
                team_tour = team_tour + tourName;
            }
            isequal = false;
            // For example, 800 + 100 + 15*5 + 10*5 = 1025. That exceeds 1000, so tourName joins
            // moser if it is not already present.
            int hundredScore = hundred + hundreds1 + matches1*5 + zeross1*5;
            string[] moserius = stringtoarray(data[2], ",");
            string moser = data[2];
            if (winner == offer)
            {
                for (int i = 0; i < moserius.Length; i++)
                {
                    if (moserius[i] == tourName)
                    {
                        isequal = true;
                    }
                }
                if (!isequal)
                {
                    if (hundredScore > 1000)
                    {
                        if (moser != System.String.Empty)
                        {
                            moser = moser + ",";
                        }

                        moser = moser + tourName;
                    }
                }
                isequal = false;
            }

			// The milestone column is cleared each time the other four lists are written.
			detailObj.UpdateTable("finalsummary",
                                                string.Empty,
                                                 string.Empty,
                                                 new string[] { "traphy", "moserius", "teamsplay", "team_tour", "milestone" },
                                                 new string[] { traphy.ToString(), moser.ToString(), teamsplay.ToString(), team_tour.ToString(),string.Empty });


        }
    }

    /// <summary>
    /// Hides both loaders every frame, so anything that turns them on is undone on the next frame.
    /// </summary>
    void Update()
    {
        progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
        progressPanel.GetComponent<gameProgress>().loader_mainMenu.SetActive(false);
    }
}
