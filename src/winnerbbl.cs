/*
 * Shows the result of a finished tournament and moves the player's profile on to its next tour. On
 * enable it loads match data through the inherited arrangeTeams helpers and fills the team list,
 * the two finalists and the winner. continueWithNextTour starts a chain of database reads, and
 * each callback is named by string: the dropState row goes to getDropMatchFromDB, which then asks
 * for the finalsummary row handled by getFinalSummaryFromDB. That last step updates the trophy,
 * teams-played and milestone lists. It picks the next tour from the current tour id, age, batting
 * average and drop flags, and writes it to c_tour. It then either loads the Loader scene on the
 * way to MainMenu or leaves the new-season panel open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class winnerbbl : arrangeTeams
{
	public Text[] teamlist;
	public Image[] teamflag;
	public Text[] SemiList;
	public Text[] final;
	public Image[] semiflags;
	public Image[] finalflag;
	public GameObject WinnerPanel;
	public GameObject progressPanel;
	public Image _winnerFlag;
	public Text winnerName;
	public GameObject levelProgress;
	public Text currentLevel;
	public Text nextLevel;
	public Text previousLevel;
	public GameObject goals;
	public GameObject newSeason;
	/// <summary>
	/// Starts as an empty list so that a placeholder row can be added when the finalsummary query
	/// returns nothing.
	/// </summary>
	ArrayList finalSummary = new ArrayList();
	string winner = string.Empty;
	string tourId = string.Empty;
	ArrayList seasonSummary;
	private bool isnewSeason;
	bool isGetdatafromdb;
	bool isClicked;
	/// <summary>
	/// Per-format flags read in test, odi, t20 order. They stay "yes" for all three when the
	/// dropState table has no row for this profile.
	/// </summary>
	string[] dropstate = new string[]{"yes", "yes", "yes"};
	/// <summary>
	/// Runs each time the panel is shown. The arrangeTeams data must be loaded and arranged before
	/// desplayDetails reads teamNames and flags.
	/// </summary>
	private void OnEnable()
	{
		detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		getData(detailObj);
		pointsCount = 8; arrangeDetails();
		desplayDetails();
	}
	/// <summary>
	/// Fills the widgets from teamNames and flags, which arrangeTeams keeps index-aligned. The
	/// winner is found by name. If no team name equals winner_final[0], the winner text and flag
	/// keep their previous values.
	/// </summary>
	private void desplayDetails()
	{
		string tourName = string.Empty;
        tourName = "bbl";
		final[0].text = teamNames[0];
		final[1].text = teamNames[1];
		winner = progressPanel.GetComponent<gameProgress>().fixtureObj.winner_final[0];
		for(int i=0; i<teamlist.Length; i++)
		{
			teamlist[i].text = teamNames[i];
			teamflag[i].sprite = flags[i];
			// The else-if means a team already matched to the first finalist is not checked
			// against the second slot.
			if(final[0].text==teamNames[i])
			{
				finalflag[0].sprite = flags[i];
			}
			else if(final[1].text==teamNames[i])
			{
				finalflag[1].sprite = flags[i];
			}
			if(winner==teamNames[i])
			{
				winnerName.text = winner;
				_winnerFlag.sprite = flags[i];
			}
		}
		// Kept for addFinalSummary, which records this name in the trophy and team-tour lists.
		tourId = tourName;
		progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
	}
	/// <summary>
	/// Second step of the chain started by continueWithNextTour. It stores the drop flags before
	/// the finalsummary query, because getFinalSummaryFromDB uses dropstate to choose the next
	/// tour.
	/// </summary>
	public void getDropMatchFromDB(ArrayList list)
	{
		if(list.Count<1)
        {
			// With no stored row, a default row of three "yes" values is written and dropstate
			// keeps its matching default.
			detailObj.UpdateTable("dropState", string.Empty,string.Empty,new string[]{"test","odi","t20"}, new string[]{"yes","yes","yes"});
        }
        else
        {
			dropstate = (string[])list[0];
        }
		detailObj.CallBackFn = "getFinalSummaryFromDB";
		detailObj.CallBackObj = gameObject;
		StartCoroutine(detailObj.SingleSelectWhere("finalsummary","*",detailObj.currentProfile));
	}
	/// <summary>
	/// Final step of the chain. The isGetdatafromdb flag lets it run only once, even if the
	/// callback fires again.
	/// </summary>
	public void getFinalSummaryFromDB(ArrayList list)
    {
		if(isGetdatafromdb)
        {
			return;
        }
		isGetdatafromdb = true;
		if(list.Count>0)
        {
			finalSummary = list;
        }
        else
        {
			// Placeholder with five fields so that addFinalSummary can index columns 1 to 4 of
			// finalSummary[0]. Its milestone field is "0", so a milestone added later is joined to
			// it with a comma.
			finalSummary.Add(new string[]{string.Empty,string.Empty,"0",string.Empty,string.Empty});
        }
		// addFinalSummary reads seasonSummary, so this must be assigned before the call on the
		// next line.
		seasonSummary = detailObj.seasonObj.getSeasonValues();
		addFinalSummary(winner, tourId);
		GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().isFixtureGenerate = false;
		// Added at runtime only to reach getOneAndOneTeamId and nextOneAndOneTourName below.
		teamlist obj = gameObject.AddComponent<teamlist>();
		string winnerId = detailObj.getCurrentTour()[3];
		TeamSelection teamDetailObj = GameObject.Find("teamDetail").GetComponent<TeamSelection>();
		detailObj.DeleteCol("final",detailObj.currentProfile.ToString());
		detailObj.DeleteCol("fixture",detailObj.currentProfile.ToString());
		string[] currentTour = detailObj.getCurrentTour();
		string[] profile8 = detailObj.selectProfile(detailObj.currentProfile);
		// Profile columns 9, 10 and 11 hold age, year and match count. The branches below compare
		// age with 3 and matchcount with 10.
		int age = stringtoint(profile8[9]);
		int curryear = stringtoint(profile8[10]);
		int matchcount = stringtoint(profile8[11]);
		list = detailObj.seasonObj.getSeasonValues();
		seasonSummary = list;
		float avg = 0;
		if(list.Count>=1)
		{
			string[] _value = (string[])list[0];
			int totRuns =stringtoint(_value[2]);
			int halfCenturyCount = stringtoint(_value[10]);
			int battcapt = stringtoint(_value[12]);
			int innsplayed = stringtoint(_value[17]);
			if(innsplayed>battcapt)
			{
				// The division is done on ints before the cast, so the fraction is lost. For
				// example, 250 runs over 8 innings with value 2 in column 12 gives 250/6 = 41,
				// stored as 41.0. When innsplayed does not exceed battcapt, the raw run total is
				// used, which also avoids dividing by zero.
				avg = (float)(totRuns/(innsplayed-battcapt));
			}
			else
			{
				avg = (float)totRuns;
			}
		}
		PlayerPrefs.SetFloat("offerAvg",avg);
		// Each branch writes the new tour to c_tour and then passes the same values to
		// setCurrentTourDetail, so the table and the in-memory current tour agree. If the tour id
		// matches no branch, c_tour is left as it is and the scene returns to the main menu.
		if(currentTour[1]=="bbl_div3")
		{
			// Ages below 3 go to a U19 tour and keep the offer name from profile column 3. Older
			// players start a new season one division up with the team name cleared.
			if(age<3)
			{
				levelProgress.SetActive(true);
				previousLevel.text = "AUS League";
				currentLevel.text = "U19 WC";
				nextLevel.text = "First Class";
				detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
				,new string[]{"div3_u19_wc",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
				ArrayList arlist2 = new ArrayList();
				arlist2.Add(new string[]{detailObj.profileId,"div3_u19_wc",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
				detailObj.setCurrentTourDetail(arlist2);
			}
			else
			{
				levelProgress.SetActive(true);
				previousLevel.text = "AUS League";
				currentLevel.text = "DIV I";
				nextLevel.text = "U19 State";
				detailObj.isSeasonEnd = true;
				newSeason.SetActive(true);
				isnewSeason = true;
				detailObj.updateAgeandYear((age+1),(curryear+1),detailObj.currentProfile,matchcount);
				detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
				,new string[]{"div2",string.Empty,string.Empty});
				ArrayList arlist2 = new ArrayList();
				arlist2.Add(new string[]{detailObj.profileId,"div2",string.Empty,string.Empty});
				detailObj.setCurrentTourDetail(arlist2);
				detailObj.setMyteamName(string.Empty);
			}
		}
		else if(currentTour[1]=="bbl_div2")
		{
			if(age<3)
			{
				levelProgress.SetActive(true);
				previousLevel.text = "AUS League";
				currentLevel.text = "U19 WC";
				nextLevel.text = "First Class";
				detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
				,new string[]{"div2_u19_wc",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
				ArrayList arlist2 = new ArrayList();
				arlist2.Add(new string[]{detailObj.profileId,"div2_u19_wc",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
				detailObj.setCurrentTourDetail(arlist2);
			}
			else
			{
				levelProgress.SetActive(true);
				previousLevel.text = "AUS League";
				currentLevel.text = "DIV I";
				nextLevel.text = "U19 State";
				detailObj.isSeasonEnd = true;
				newSeason.SetActive(true);
				isnewSeason = true;
				detailObj.updateAgeandYear((age+1),(curryear+1),detailObj.currentProfile,matchcount);
				detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
				,new string[]{"div1",string.Empty,string.Empty});
				ArrayList arlist2 = new ArrayList();
				arlist2.Add(new string[]{detailObj.profileId,"div1",string.Empty,string.Empty});
				detailObj.setCurrentTourDetail(arlist2);
				detailObj.setMyteamName(string.Empty);
			}
		}
		else if(currentTour[1]=="bbl_div1")
		{
			if(age<3)
			{
				levelProgress.SetActive(true);
				previousLevel.text = "AUS League";
				currentLevel.text = "U19 WC";
				nextLevel.text = "T-20";
				detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
				,new string[]{"div1_u19_wc",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
				ArrayList arlist2 = new ArrayList();
				arlist2.Add(new string[]{detailObj.profileId,"div1_u19_wc",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
				detailObj.setCurrentTourDetail(arlist2);
			}
			else if(avg>=40 || matchcount>10)
			{
				levelProgress.SetActive(true);
				previousLevel.text = "AUS League";
				detailObj.isSeasonEnd = true;
				newSeason.SetActive(true);
				isnewSeason = true;
				detailObj.updateAgeandYear((age+1),(curryear+1),detailObj.currentProfile,matchcount);
				currentLevel.text = teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,0)[1],0)
				+"  Tour Of   "+teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,0)[0],0);
				nextLevel.text = teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,0)[1],0)
				+"  Tour Of   "+teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,0)[0],0);
				
				// Exactly one of these four branches runs. If all three formats are "no", the
				// player goes to oneandone1. Otherwise the first format not marked "no", in test,
				// odi, t20 order, picks the state tour, with the offer name taken from profile
				// column 4.
				if(dropstate[0]=="no" && dropstate[1]=="no" && dropstate[2]=="no")
                {
					detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
					,new string[]{"oneandone1",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
					ArrayList arlist2 = new ArrayList();
					arlist2.Add(new string[]{detailObj.profileId,"oneandone1",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[3].ToString()});
					detailObj.setCurrentTourDetail(arlist2);
                }
                else if(dropstate[0]!="no")
                {
					detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
					,new string[]{"state_test",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});
					ArrayList arlist2 = new ArrayList();
					arlist2.Add(new string[]{detailObj.profileId,"state_test",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});
					detailObj.setCurrentTourDetail(arlist2);
                }
                else if(dropstate[1]!="no")
                {
					detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
					,new string[]{"state_odi",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});
					ArrayList arlist2 = new ArrayList();
					arlist2.Add(new string[]{detailObj.profileId,"state_odi",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});
					detailObj.setCurrentTourDetail(arlist2);
                }
                else if(dropstate[2]!="no")
                {
					detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
					,new string[]{"state_t20",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});
					ArrayList arlist2 = new ArrayList();
					arlist2.Add(new string[]{detailObj.profileId,"state_t20",string.Empty,detailObj.selectProfile(detailObj.currentProfile)[4].ToString()});
					detailObj.setCurrentTourDetail(arlist2);
                }
			}
			else
			{
				levelProgress.SetActive(true);
				previousLevel.text = "AUS League";
				currentLevel.text = "DIV I";
				nextLevel.text = "T-20I";
				detailObj.isSeasonEnd = true;
				newSeason.SetActive(true);
				isnewSeason = true;
				detailObj.updateAgeandYear((age+1),(curryear+1),detailObj.currentProfile,matchcount);
				detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
				,new string[]{"div1",string.Empty,string.Empty});
				ArrayList arlist2 = new ArrayList();
				arlist2.Add(new string[]{detailObj.profileId,"div1",string.Empty,string.Empty});
				detailObj.setCurrentTourDetail(arlist2);
				detailObj.setMyteamName(string.Empty);
			}
		}
        else if(currentTour[1].ToLower()=="bbl")
        {
			levelProgress.SetActive(true);
			previousLevel.text = "AUS League";
			currentLevel.text = teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,5)[1],0)
			+"  Tour Of   "+teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,5)[0],0);
			nextLevel.text = teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,6)[1],0)
			+"  Tour Of   "+teamDetailObj.getTeamNames("country",obj.getOneAndOneTeamId(winnerId,6)[0],0);
			string nextTourName = obj.nextOneAndOneTourName(winnerId,100,"bbl",dropstate);
			string offernameTemp = detailObj.selectProfile(detailObj.currentProfile)[3].ToString();
			// Moving on to ipl or bbl clears both the offer name and the player's team name.
			if(nextTourName=="ipl"||nextTourName=="bbl")
            {
				offernameTemp = string.Empty;
				detailObj.setMyteamName(string.Empty);
            }
			detailObj.UpdateTable("c_tour",string.Empty,string.Empty,new string[]{"tour_id","winner","offerName"}
			,new string[]{nextTourName,string.Empty,offernameTemp});
			ArrayList arlist2 = new ArrayList();
			arlist2.Add(new string[]{detailObj.profileId,nextTourName,string.Empty,offernameTemp});
			detailObj.setCurrentTourDetail(arlist2);
		}
		// Tears down the finished tournament's fixture and progress scripts. isforceGen makes the
		// fixture be generated again for the next tour.
		GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();
		progressPanel.GetComponent<gameProgress>().fixtureObj.isforceGen = true;
		progressPanel.GetComponent<gameProgress>().removeScripts();
		progressPanel.GetComponent<gameProgress>().loader_circle.SetActive(false);
		detailObj.myInventry.isNormalGet = false;
		if(!isnewSeason)
		{
			// MatchDetail is kept across the scene load, and Loader is told to continue to
			// MainMenu.
			DontDestroyOnLoad(GameObject.Find("MatchDetail"));
			detailObj.setNextScene("MainMenu");
			SceneManager.LoadScene("Loader", LoadSceneMode.Single);
		}
		else
        {
			// In the new-season case the scene stays, and the newSeason panel enabled above
			// remains on screen.
			detailObj.isNewSeason = true;
		}
	}
	/// <summary>
	/// Button handler. isClicked makes repeated presses start only one query chain.
	/// </summary>
	public void continueWithNextTour()
	{
		if(isClicked==true)
        {
			return;
        }
		isClicked = true;
		detailObj.CallBackObj = gameObject;
		detailObj.CallBackFn = "getDropMatchFromDB";
		StartCoroutine(detailObj.SingleSelectWhere("dropState", string.Empty,string.Empty, " * ", detailObj.profileId));
		detailObj.myInventry.isNormalGet = false;
	}
	/// <summary>
	/// Waits one second, starts the progress panel, then hides the winner panel.
	/// </summary>
	IEnumerator startGenerationProgress()
	{
		yield return new WaitForSeconds(1f);
		progressPanel.GetComponent<gameProgress>().startProgress();
		WinnerPanel.SetActive(false);
	}
	/// <summary>
	/// Builds the new finalsummary row from finalSummary[0] and the first season row. Nothing is
	/// written when seasonSummary is empty.
	/// </summary>
	void addFinalSummary(string winner, string tourName)
	{
		string[] currentTour = detailObj.getCurrentTour();
		string winnerId = currentTour[3];
		ArrayList list = seasonSummary;
		float avg = 0;
		if(list.Count>=1)
		{
			string[] _value = (string[])list[0];
			int totRuns =stringtoint(_value[2]);
			int bowNormal = stringtoint(_value[9]);
			int batNormal = stringtoint(_value[12]);
			int halfCenturyCount = stringtoint(_value[15]);
			int bowcapt = stringtoint(_value[17]);
			if(bowcapt>batNormal)
			{
				avg = (float)(totRuns/(bowcapt-batNormal));
			}
			else
			{
				avg = (float)totRuns;
			}
			string[] _value2 = (string[])finalSummary[0];
			string[] _teamtour = stringtoarray(_value2[1],",");
			string teamtourName = _value2[1];
			bool b = false;
			// The trophy list grows only when the winner name equals the team id in current-tour
			// column 3, and only if tourName is not already in it.
			if(winner==winnerId)
			{
				for(int i=0;i<_teamtour.Length;i++)
				{
					if(_teamtour[i]==tourName)
					{
						b = true;
					}
				}
				if(b==false)
				{
					if(teamtourName!=string.Empty)
					{
						teamtourName += ",";
					}
					teamtourName += tourName;
				}
				b = false;
			}
			string[] _teamplayed = stringtoarray(_value2[3],",");
			string teamplayed = _value2[3];
			string[] _teamplyedTour = stringtoarray(_value2[4],",");
			string teamplayedTour = _value2[4];

			// The team id and the tournament name are added in pairs, so teamsplay and team_tour
			// stay aligned index by index. They start from stored columns 3 and 4.
			for(int i=0;i<_teamplayed.Length;i++)
				{
					if(_teamplayed[i]==winnerId)
					{
						b = true;
					}
				}
				if(b==false)
				{
					if(teamplayed!=string.Empty)
					{
						teamplayed += ",";
						teamplayedTour += ",";
					}
					teamplayed += winnerId;
					teamplayedTour += tourName;
				}
			b = false;

			// For example, 600 runs, 50 in column 9, 20 in column 12 and 60 in column 15 give 600
			// + 50 + 100 + 300 = 1050. That is above 1000, so the tour is recorded as a milestone.
			int milCount = totRuns+bowNormal+(batNormal*5)+(halfCenturyCount*5);
			
			string[] _milestone = stringtoarray(_value2[2],",");
			string milestone = _value2[2];
				if(winner==winnerId)
				{
					for(int i=0;i<_milestone.Length;i++)
					{
						if(_milestone[i]==tourName)
						{
							b = true;
						}
					}
					if(b==false)
					{
						if(milCount>1000)
						{
							if(milestone!=string.Empty)
							{
								milestone += ",";
							}
							milestone += tourName;
						}
					}
					b = false;
				}
			// The milestone list is written to the moserius column and the milestone column is
			// written empty. The next read takes the list back from index 2 of the row.
			detailObj.UpdateTable("finalsummary",string.Empty,string.Empty,new string[]{"traphy","moserius","teamsplay","team_tour","milestone"},
			new string[]{teamtourName.ToString(),milestone.ToString(),teamplayed.ToString(),teamplayedTour.ToString(),string.Empty});
		}
	}
	/// <summary>
	/// Keeps the loader hidden on every frame while this component is enabled.
	/// </summary>
	private void Update()
    {
		progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
    }
}
