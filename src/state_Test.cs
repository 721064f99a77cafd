/*
 * Runs a league season and a one-match final for the player's team, with every player match set up
 * at 90 overs. generateFixture writes one row per entry of the paired id arrays and calls
 * fixtureStart. fixtureStart gives other teams' undecided matches a random winner in order and
 * stops at the player's first undecided match, which nextMatch loads into the shared MatchDetail.
 * With no player match left, fixtureTable is asked for the finalists; generateFixture_finalist
 * builds the final row and fixtureStart_final loads it, resolves it randomly or shows the winner
 * panels. setBasicObj or startTour must set detailObj and the name and image objects first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Facebook.Unity;
using System.Collections.Generic;
using System;

public class state_Test : arrangeTeams
{
	private ArrayList list;
	public GameObject team_names;
	public GameObject team_images;
	private bool isNewFixure=false;
	private GameObject returnObj;

	/// <summary>
	/// Index i of both arrays forms fixture row i, for example team 3 at home to team 4 for row 0.
	/// Their shared length of 30 sets the row and date count in generateFixture.
	/// </summary>
	public int[] teamNames_id_home = new int[]{3,2,0,1,5,0,3,1,4,0,2,4,3,0,5,3,2,0,1,5,0,3,1,4,0,2,4,3,0,5};
	public int[] teamNames_id_away= new int[]{4,1,5,3,4,2,5,0,2,3,5,1,2,4,1,4,1,5,3,4,2,5,0,2,3,5,1,2,4,1};

	/// <summary>
	/// myTeam holds the player's team name from getCurrentTour()[3] and is matched against name
	/// forms 1 and 2.
	/// </summary>
	string myTeam = string.Empty, myOpp=string.Empty;

	public string[] date_U19_calender = new string[]{
		"07/08/2018","9/08/2018",
		"11/08/2018","13/08/2018",
		"15/08/2018","17/08/2018",
		"19/08/2018","21/08/2018",
		"23/08/2018","25/08/2018",
		"27/08/2018","29/08/2018",
		"31/08/2018",
		"2/09/2018",
		"4/09/2018","6/09/2018",
		"8/09/2018","10/09/2018",
		"12/09/2018","14/09/2018",
		"16/09/2018","18/09/2018",
		"20/09/2018","22/09/2018",
		"24/09/2018","26/09/2018",
		"28/09/2018",
		"30/09/2018",
		"2/10/2018","4/10/2018",
		"7/10/2018"
	};

	/// <summary>
	/// Also the array getDate returns, so it carries any year shift made by generateFixture.
	/// </summary>
	public string[] date_FC_calender = new string[]{
		"13/10/2018","15/10/2018",
		"17/10/2018","19/10/2018",
		"21/10/2018","23/10/2018",
		"25/10/2018","27/10/2018",
		"29/10/2018","31/10/2018",
		"2/11/2018","4/11/2018",
		"6/11/2018","8/11/2018",
		"10/11/2018","12/11/2018",
		"14/11/2018","16/11/2018",
		"18/11/2018","20/11/2018",
		"22/11/2018","24/11/2018",
		"26/11/2018","28/11/2018",
		"30/11/2018","2/12/2018",
		"4/12/2018","6/12/2018",
		"8/12/2018","10/12/2018",
		"15/12/2018"
	};

	/// <summary>
	/// Copies the name list, flag list and MatchDetail from the gameprogress component into both
	/// local and inherited fields; a missing gameprogress object makes this throw.
	/// </summary>
	public void setBasicObj()
	{
		gameProgress gp=GameObject.Find ("gameprogress").GetComponent<gameProgress> ();
		team_names=gp.team_names;
		team_images=gp.team_images;

		teamNames_Obj = gp.team_names;
		flagList_Obj = gp.team_images;
		detailObj = gp.detailObj;	
	}

	/// <summary>
	/// Stores the given references, reads the player's name, and hands this GameObject to
	/// fixtureObj to continue the tour.
	/// </summary>
	public void startTour(MatchDetail val,GameObject T_name,GameObject T_img,string mytname,fixtureandCallender fixtureObj)
	{
		team_names=T_name;
		team_images=T_img;

		teamNames_Obj = T_name;
		flagList_Obj = T_img;
		detailObj = val;
		myTeam=detailObj.getCurrentTour () [3];

		fixtureObj.GeneratefixtureAndStartTour (this.gameObject);
	}


	/// <summary>
	/// Each row is [profile id, tour id, match number from 1, home id, away id, none, none, none].
	/// The rows are saved through fixtureTable before fixtureStart reads them back.
	/// </summary>
	public void generateFixture(fixtureandCallender fixtureTable)
	{
		setBasicObj ();
		isNewFixure = true;

		string[] profile=detailObj.selectProfile (detailObj.profileId);
		int currentYear=stringtoint (profile[9]);
		// This is the field array, not a copy, so the rewritten dates stay in it.
		string[] currentDtae=date_U19_calender;
		if (detailObj.nameForSave () != "div_u19") {
			currentDtae = date_FC_calender;
		}

		detailObj.deleteCols("calender",((object)detailObj.currentProfile).ToString());

		ArrayList arrList = new ArrayList ();
		for (int i = 0; i < teamNames_id_home.Length; i++) {

			arrList.Add (new string[]{
				((object)detailObj.profileId).ToString(),
				((object)detailObj.getCurrentTour () [1]).ToString (),
				((object)(i+1)).ToString(),
				((object)(teamNames_id_home [i])).ToString(),
				((object)(teamNames_id_away [i])).ToString(),"none","none","none"
			});

			// Adds the profile's season offset to the year. For example, an entry splitting to 13,
			// 10, 2018 with offset 1 becomes 13/10/2019.
			int[] date = stringToIntArray(currentDtae[i], "/");
			date [2] += currentYear;
			currentDtae [i] = date [0] + "/" + date [1] + "/" + date [2];
		}

		list = arrList;
		fixtureTable.setFixture (arrList);
		fixtureTable.updateFixture ();

		myTeam=detailObj.getCurrentTour () [3];

		fixtureStart (fixtureTable);
	}


	/// <summary>
	/// Resets the final flags, then decides each undecided row in order until the player's match is
	/// reached.
	/// </summary>
	public void fixtureStart(fixtureandCallender fixtureTable)
	{
		// pre checks
		detailObj.isfinal = false;
		detailObj.issemifinal = false;
		detailObj.isLeague = true;

		setBasicObj ();

		myTeam=detailObj.getCurrentTour () [3];

		// get fixture from the table
		list=fixtureTable.getUpdatedfixture();

		//====check the fixture===
		bool isNextMatch = false;

		detailObj.matchTable = "fixture";

		for (int i = 0; i < list.Count; i++) {
			string[] val = (string[])list [i];

			// Only rows with none in column 6 count as undecided.
			if (val [6] == "none") {

				int team1 = int.Parse (val [3]);
				int team2 = int.Parse (val [4]);

				// The short name (form 2) is checked first and the full name (form 1) second;
				// either match sets NxtFixtureId to the row index.
				if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,2) == myTeam|| team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,2) == myTeam)
				{

					detailObj.fixtureObj.NxtFixtureId = i;
					nextMatch (val [3], val [4],val[2]);
					isNextMatch=true;
				}
				else
					if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,1) == myTeam|| team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,1) == myTeam)
				{
					detailObj.fixtureObj.NxtFixtureId = i;
					nextMatch (val [3], val [4],val[2]);
					isNextMatch=true;
				}
				else{
					// The margin is 2 to 9 runs because the int Random.Range excludes its upper
					// bound. team2 wins on 11 to 19, 9 draws in 20.
					string winMatch = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,2)+"win By "+UnityEngine.Random.Range(2,10)+" Runs";
					string winner = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,2);
					if (UnityEngine.Random.Range(0,20)>10) {
						winMatch = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,2)+"win By "+UnityEngine.Random.Range(2,10)+" Runs";
						winner = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,2);
					}
					fixtureTable.updateValues (winMatch.ToString(), winner.ToString(), "no", i);
				}

			} else {
			}

			if (isNextMatch) {
				break;
			}
		}

		// Writes all results decided in the loop.
		fixtureTable.updateFixture ();

		// With no player match left, matchTable switches to final and the finalists are requested
		// from fixtureTable.
		if (!isNextMatch) {
			detailObj.matchTable = "final";
			fixtureTable.getfinalistFromOnline ();
		}
	}

	//===generate and arrange the match

	public void generateFixture_finalist(fixtureandCallender fixtureTable)
	{

		// getData and arrangeDetails rank the teams; the first two names in teamNames become the
		// final's ids, and the match number column is set to final.
		setBasicObj ();
		getData (detailObj);
		arrangeDetails ();

		ArrayList arrList = new ArrayList ();

		arrList.Add (new string[]{
			((object)detailObj.profileId).ToString(),
			((object)detailObj.getCurrentTour () [1]).ToString (), "final",
			((object)(teamNames_Obj.GetComponent<TeamSelection> ().getTeamId ("state",teamNames [0]))).ToString(),
			((object)(teamNames_Obj.GetComponent<TeamSelection> ().getTeamId ("state",teamNames [1]))).ToString(),"none","none","none"
		});

		fixtureTable.setFixture_final (arrList);
		fixtureTable.updateFixture_final ();

		fixtureStart_final (fixtureTable);
	}

	/// <summary>
	/// Handles finalist row 0 only. The player's final is loaded with NxtFixtureId 0; any other
	/// pairing gets a random winner by full name. The winner panels appear whenever the player has
	/// nothing to play.
	/// </summary>
	public void fixtureStart_final(fixtureandCallender fixtureTable)
	{
		// pre checks
		detailObj.isfinal = true;
		detailObj.issemifinal = false;
		detailObj.isLeague = false;

		setBasicObj ();

		bool isNextMatch = false;

		// get fixture from the table
		if (!isNextMatch) {
			//====check the fixture===
			detailObj.matchTable = "final";
			list = fixtureTable.finalist;

			string[] val = (string[])list [0];

			if (val [6] == "none") {

				int team1 = int.Parse (val [3]);
				int team2 = int.Parse (val [4]);

				if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,2) == myTeam|| team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,2) == myTeam)
				{

					detailObj.fixtureObj.NxtFixtureId = 0;
					nextMatch (val [3], val [4],val[2]);
					isNextMatch=true;
				}
				else
					if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,1) == myTeam|| team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,1) == myTeam)
				{
					detailObj.fixtureObj.NxtFixtureId = 0;
					nextMatch (val [3], val [4],val[2]);
					isNextMatch=true;
				}
				else{
					string winMatch = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,1)+"win By "+UnityEngine.Random.Range(2,10)+" Runs";
					string winner = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,1);
					if (UnityEngine.Random.Range(0,20)>10) {
						winMatch = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,1)+"win By "+UnityEngine.Random.Range(2,10)+" Runs";
						winner = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,1);
					}
					fixtureTable.updateValues_Final (winMatch.ToString(), winner.ToString(), "no", 0);
					fixtureTable.updateFixture_final ();
				}
			} else {
			}
		}

		if (!isNextMatch) {
			this.gameObject.GetComponent<matchDay> ().winner_pannel.SetActive (true);
			this.gameObject.GetComponent<matchDay> ().winner_state.SetActive (true);
		}
	}
	//==== arrange the match
	private void nextMatch(string team1,string team2,string id)
	{
		// The local ids hide the name field this.myTeam. team1 stays the player's home side unless
		// neither its form 0 nor its form 1 name equals the player's name, in which case the ids
		// swap and ishomePlay becomes false.
		int myTeam = int.Parse (team1); int oppTeam = int.Parse (team2);
		detailObj.ishomePlay = true;
		if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",int.Parse (team1),0) != this.myTeam && team_names.GetComponent<TeamSelection> ().getTeamNames ("state",int.Parse (team1),1) !=  this.myTeam) {
			myTeam = int.Parse (team2); oppTeam = int.Parse (team1);
			detailObj.ishomePlay = false;
		}

		detailObj.match_id = id;

		flagandjersyDetail flagList = team_images.GetComponent<flagandjersyDetail> ();

		// Opponent flags use forms 2 and 0, the player's forms 1 and 0, all looked up by team id
		// in the state lists.
		detailObj.setMyoppteamflags (new Sprite[]{flagList.getFlag ("state",oppTeam,2),flagList.getFlag ("state",oppTeam,0)});
		detailObj.setOppTexture (flagList.getTexture ("state",oppTeam));
		detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames ("state",oppTeam,1));
		detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames ("state",oppTeam,2));

		detailObj.setMyteamflags (new Sprite[]{flagList.getFlag ("state",myTeam,1),flagList.getFlag ("state",myTeam,0)});
		detailObj.setMyTexture (flagList.getTexture ("state",myTeam));
		detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames ("state",myTeam,1));
		detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames ("state",myTeam,2));


		detailObj.myFlag_new=flagList.state_rect_new [myTeam];
		detailObj.OppFlag_new=flagList.state_rect_new [oppTeam];
		detailObj.myteamColor = flagList.state_colors[myTeam];
		detailObj.oppteamColor = flagList.state_colors [oppTeam];

		detailObj.isquickplay=false;
		detailObj.isAllPlay=false;
		detailObj.isTestMatch = false;
		detailObj.search_id = "state";
		detailObj.setStadium (GameObject.Find ("stadiums").GetComponent<stadiumLoader> ().getStadium ());
		// Every match here is set to 90 overs, whatever the tour.
		detailObj.setMaxOver (90);
		detailObj.GetComponent<MatchDetail>().stadiummyflag = null;
		detailObj.GetComponent<MatchDetail>().stadiumoppflag = null;
		this.gameObject.GetComponent<matchDay> ().showFlag (new Sprite[]{flagList.getFlag ("state",myTeam,0),flagList.getFlag ("state",oppTeam,0)},"state",detailObj);

		// Called after all match fields are set, so the season starts from complete data.
		detailObj.seasonObj.generateSeason ();
	}


	/// <summary>
	/// True once generateFixture has run on this instance.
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
	/// Waits 0.2 seconds, then sends date_FC_calender to returnFn on returnObj. setReturnObject
	/// must run first.
	/// </summary>
	public IEnumerator getDate(string returnFn)
	{
		yield return new WaitForSeconds (0.2f);
		returnObj.SendMessage (returnFn, date_FC_calender);
	}
}
