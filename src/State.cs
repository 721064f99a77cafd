/*
 * Runs a league season for the player's team, then a one-match final. It builds the fixture rows,
 * gives random results to matches the player is not in, and loads the player's next match into the
 * shared MatchDetail. generateFixture writes one row per entry of the paired id arrays and hands
 * off to fixtureStart. fixtureStart scans the rows in order, decides other teams' undecided
 * matches at random, and stops at the player's first undecided match, which nextMatch sets up.
 * When no league match is left, fixtureTable is asked for the finalists; generateFixture_finalist
 * and fixtureStart_final then handle that single final row. detailObj, team_names, team_images and
 * myTeam must be set by setBasicObj or startTour first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Facebook.Unity;
using System.Collections.Generic;
using System;

public class state : arrangeTeams
{
	/// <summary>
	/// Fixture rows as string arrays, replaced by whatever the latest generate or start call built
	/// or read from fixtureTable.
	/// </summary>
	private ArrayList list;
	public GameObject team_names;
	public GameObject team_images;
	/// <summary>
	/// Set only by generateFixture and read through getIsNewFixerGen; nothing in this class sets it
	/// back to false.
	/// </summary>
	private bool isNewFixure=false;
	/// <summary>
	/// Counts the player matches fixtureStart has found over this component's lifetime and is
	/// copied to MatchDetail.myCurrentMatch; it is never reset here.
	/// </summary>
	private int myMatchCount=0;
	/// <summary>
	/// Receiver of getDate's SendMessage, assigned by setReturnObject.
	/// </summary>
	private GameObject returnObj;

	/// <summary>
	/// Paired by index with teamNames_id_away, so row i is home id [i] against away id [i]; for
	/// example, row 0 is team 3 at home to team 4. Both arrays must stay the same length, because
	/// that length (30) sets how many rows and dates generateFixture uses.
	/// </summary>
	public int[] teamNames_id_home = new int[]{3,2,0,1,5,0,3,1,4,0,2,4,3,0,5,3,2,0,1,5,0,3,1,4,0,2,4,3,0,5};
	public int[] teamNames_id_away= new int[]{4,1,5,3,4,2,5,0,2,3,5,1,2,4,1,4,1,5,3,4,2,5,0,2,3,5,1,2,4,1};

	/// <summary>
	/// Holds the player's team name from getCurrentTour()[3]; it is compared with name forms 1 and
	/// 2 from TeamSelection to find the player's matches.
	/// </summary>
	string myTeam = string.Empty, myOpp=string.Empty;

	/// <summary>
	/// Dates for the tour whose nameForSave is div_u19, indexed like the fixture rows;
	/// generateFixture rewrites the year of the first 30 entries in place.
	/// </summary>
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
	/// Dates for every other tour, and the array getDate sends, so it carries any year shift
	/// generateFixture applied.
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
	/// Points this class's fields and the inherited teamNames_Obj, flagList_Obj and detailObj at
	/// the objects held by the gameprogress component. If that object is missing, the call throws.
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
	/// Tour entry point: stores the passed references instead of searching for gameprogress, reads
	/// the player's team name, then passes this GameObject to fixtureObj, which drives the next
	/// steps.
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
	/// Builds a new league fixture as rows of [profile id, tour id, match number from 1, home id,
	/// away id, none, none, none], saves it through fixtureTable and starts the scan straight away.
	/// </summary>
	public void generateFixture(fixtureandCallender fixtureTable)
	{
		setBasicObj ();
		isNewFixure = true;

		string[] profile=detailObj.selectProfile (detailObj.profileId);
		int currentYear=stringtoint (profile[9]);
		// currentDtae refers to the field array itself, so the year rewrite below changes the
		// stored calendar.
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

			// Shifts the year by the profile's season offset. For example, with profile[9] equal
			// to 1, an entry that splits to 13, 10, 2018 is written back as 13/10/2019.
			int[] date = stringToIntArray(currentDtae[i], "/");
			date [2] += currentYear;
			currentDtae [i] = date [0] + "/" + date [1] + "/" + date [2];
		}

		// The rows are handed to the table and persisted before fixtureStart reads them back
		// through getUpdatedfixture.
		list = arrList;
		fixtureTable.setFixture (arrList);
		fixtureTable.updateFixture ();

		myTeam=detailObj.getCurrentTour () [3];

		fixtureStart (fixtureTable);
	}


	/// <summary>
	/// Decides, in match order, every undecided match of other teams that comes before the player's
	/// next match, so the table is up to date when the player plays.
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

			// A row whose column 6 is not none counts as already decided and is passed over.
			if (val [6] == "none") {

				int team1 = int.Parse (val [3]);
				int team2 = int.Parse (val [4]);

				// The short name (form 2) is tried first; nextMatch works out which side is home.
				if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,2) == myTeam|| team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,2) == myTeam)
				{

					// Incremented before nextMatch runs, so myCurrentMatch already counts this
					// match.
					myMatchCount++;
					detailObj.fixtureObj.NxtFixtureId = i;
					nextMatch (val [3], val [4],val[2]);
					isNextMatch=true;
				}
				else
					if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,1) == myTeam|| team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,1) == myTeam)
				{
					myMatchCount++;
					detailObj.fixtureObj.NxtFixtureId = i;
					nextMatch (val [3], val [4],val[2]);
					isNextMatch=true;
				}
				else{
					// Random.Range with ints excludes the upper bound, so the margin is 2 to 9
					// runs. team2 wins only on a draw of 11 to 19, which is 9 of 20 outcomes, so
					// team1 wins 11 times in 20.
					string winMatch = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,2)+"win By "+UnityEngine.Random.Range(2,10)+" Runs";
					string winner = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team1,2);
					if (UnityEngine.Random.Range(0,20)>10) {
						winMatch = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,2)+"win By "+UnityEngine.Random.Range(2,10)+" Runs";
						winner = team_names.GetComponent<TeamSelection> ().getTeamNames ("state",team2,2);
					}
					// The index i tells the table which row receives the result.
					fixtureTable.updateValues (winMatch.ToString(), winner.ToString(), "no", i);
				}

			} else {
			}

			if (isNextMatch) {
				break;
			}
		}

		// Persists every result decided above, whether or not a player match was found.
		fixtureTable.updateFixture ();

			// No undecided player match is left. The inherited getData and arrangeDetails run
			// first, so their ranking is ready before the finalists are requested.
			if (!isNextMatch) {
				setBasicObj ();
				getData (detailObj);
				arrangeDetails ();
				detailObj.matchTable = "final";
			fixtureTable.getfinalistFromOnline ();
		}
	}

	//===generate and arrange the match

	public void generateFixture_finalist(fixtureandCallender fixtureTable)
	{

		// Builds the single final row from the first two entries of the inherited teamNames after
		// ranking, turning names back into ids with getTeamId. The match number column holds
		// final, which nextMatch later stores as match_id.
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

	public void fixtureStart_final(fixtureandCallender fixtureTable)
	{
		// pre checks
		if (!detailObj) {
			// Fallback lookup for when detailObj has not been assigned yet, so the flags below
			// have an object to write to.
			detailObj = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();
		}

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

			// Only finalist row 0 is read. A final without the player gets a random winner written
			// by full name (form 1). The winner panels below show whenever the player has no final
			// to play, including a final that is already decided.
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
		// The local myTeam and oppTeam are team ids and hide the name field this.myTeam. team1 is
		// taken as the player's side at home; if neither its form 0 nor its form 1 name matches
		// the player, the sides swap and ishomePlay becomes false.
		int myTeam = int.Parse (team1); int oppTeam = int.Parse (team2);
		detailObj.ishomePlay = true;
		if (team_names.GetComponent<TeamSelection> ().getTeamNames ("state",int.Parse (team1),0) != this.myTeam && team_names.GetComponent<TeamSelection> ().getTeamNames ("state",int.Parse (team1),1) !=  this.myTeam) {
			myTeam = int.Parse (team2); oppTeam = int.Parse (team1);
			detailObj.ishomePlay = false;
		}

		detailObj.match_id = id;
		detailObj.myCurrentMatch = myMatchCount;

		flagandjersyDetail flagList = team_images.GetComponent<flagandjersyDetail> ();

		// Opponent flags are stored as forms 2 and 0 and the player's as forms 1 and 0. All team
		// data comes from the state lists, indexed by team id.
		detailObj.setMyoppteamflags (new Sprite[]{flagList.getFlag ("state",oppTeam,2),flagList.getFlag ("state",oppTeam,0)});
		detailObj.setOppTexture (flagList.getTexture ("state",oppTeam));
		detailObj.setOppTexture_props (flagList.getTexture_props ("state",oppTeam));
		detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames ("state",oppTeam,1));
		detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames ("state",oppTeam,2));

		detailObj.setMyteamflags (new Sprite[]{flagList.getFlag ("state",myTeam,1),flagList.getFlag ("state",myTeam,0)});
		detailObj.setMyTexture (flagList.getTexture ("state",myTeam));
		detailObj.setMyTexture_props (flagList.getTexture_props ("state",myTeam));
		detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames ("state",myTeam,1));
		detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames ("state",myTeam,2));


		detailObj.myFlag_new=flagList.state_rect_new [myTeam];
		detailObj.OppFlag_new=flagList.state_rect_new [oppTeam];

		detailObj.myteamColor = flagList.state_colors[myTeam];
		detailObj.oppteamColor = flagList.state_colors [oppTeam];

		// Both sides get the same strip set, chosen by whether the tour saves as div_u19.
		if (detailObj.nameForSave () != "div_u19") {
			detailObj.myteamStrip = flagList.state_strip;
			detailObj.oppteamStrip = flagList.state_strip;
		} else {
			detailObj.myteamStrip = flagList.state_stripU19;
			detailObj.oppteamStrip = flagList.state_stripU19;
		}

		detailObj.isquickplay=false;
		detailObj.isAllPlay=false;
		detailObj.isTestMatch = false;
		detailObj.search_id = "state";
		detailObj.setStadium (GameObject.Find ("stadiums").GetComponent<stadiumLoader> ().getStadium ());
		// 20 overs is the default. The tour id then picks 50 overs for the one-day and under-19
		// tours, and 20 for the listed divisions and T20. Any other id gets logo 13 and
		// isTestMatch, with the limit left at 20.
		detailObj.setMaxOver (20);
		if (detailObj.getCurrentTour () [1] == "state_div1_odi" || detailObj.getCurrentTour () [1] == "div3_u19"||detailObj.getCurrentTour () [1] == "div2_u19"
			||detailObj.getCurrentTour () [1] == "div1_u19" || detailObj.getCurrentTour () [1] == "state_odi") {
			detailObj.logoId = 4;
			detailObj.setMaxOver (50);
		} else if (detailObj.getCurrentTour () [1] == "state_div3" || detailObj.getCurrentTour () [1] == "state_div2" || detailObj.getCurrentTour () [1] == "state_div1" || detailObj.getCurrentTour () [1] == "state_t20") {
			detailObj.logoId = 4;
			detailObj.setMaxOver (20);
		} else {
			detailObj.logoId = 13;
			detailObj.isTestMatch = true;
		}
		this.gameObject.GetComponent<matchDay> ().showFlag (new Sprite[]{flagList.getFlag ("state",myTeam,0),flagList.getFlag ("state",oppTeam,0)},"state",detailObj);


		string[] profile=detailObj.selectProfile (detailObj.profileId);
		int currentYear=stringtoint (profile[9]);
		// League matches get an ordinal: 11 to 13 give 11 % 100 / 10 == 1 and keep th, 21 gives
		// st, 22 nd, 23 rd. The season is 2018 plus the profile offset, so offset 1 gives 2019.
		// The final instead reads as final Match.
		if (detailObj.matchTable == "fixture") {
			string end="th";
			if (int.Parse (detailObj.match_id) % 100 / 10 == 1) {
				end = "th";
			} else if (int.Parse (detailObj.match_id) % 10 == 1) {
				end = "st";
			} else if (int.Parse (detailObj.match_id) % 10 == 2) {
				end = "nd";
			} else if (int.Parse (detailObj.match_id) % 10 == 3) {
				end = "rd";
			}
			detailObj.matchInfo = detailObj.match_id + end + " Match, Season " + (2018 + currentYear);
		}
		else
			detailObj.matchInfo = detailObj.matchTable + " Match, Season " + (2018 + currentYear);

		detailObj.GetComponent<MatchDetail>().stadiummyflag = null;
		detailObj.GetComponent<MatchDetail>().stadiumoppflag = null;
		detailObj.matchTitle = (detailObj.getCurrentTour ()[1]).ToUpper ();
		// generateSeason runs last, after every detailObj field for this match is set.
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
	/// Coroutine that waits 0.2 seconds, then sends date_FC_calender to the method named returnFn
	/// on returnObj, whatever the tour. setReturnObject must be called before it starts.
	/// </summary>
	public IEnumerator getDate(string returnFn)
	{
		yield return new WaitForSeconds (0.2f);
		returnObj.SendMessage (returnFn, date_FC_calender);
	}
}
