/*
 * Drives the pre-match screen: showFlag fills in the flags, team names, match length and player
 * name from a MatchDetail object and keeps that object in detailObj for later calls. startMatch
 * then shows a relation-activity panel, goes straight to the match screen, or shows a message
 * panel. continueMatch checks the current bat count and energy before starting the startGamePlay
 * coroutine. That coroutine saves the profile to PlayerPrefs, rebuilds both teams' player lists on
 * MatchDetail from AllPlayers, resets the scorecard, sets captains and reports an achievement by
 * tournament, then loads the "Game" scene. skipMatch deletes the current-match rows and lowers the
 * counts in the capton table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class matchDay : stringFunctions {

	public Image[] flags_day;
	public Text match_state;
	public MatchDetail detailObj;
	/// <summary>
	/// Cached on first use in startGamePlay and reassigned by skipMatch; changeCaptonCount reads
	/// it, so one of those must run before it.
	/// </summary>
	private ScoreCardManager scoreObject;

	public GameObject winner_pannel;
	public GameObject winner_league;
	public GameObject winner_state;
	public GameObject winner_wct20;
	public GameObject winner_oneandone;
	public GameObject winner_triserius;
	public GameObject winner_ipl;
	public GameObject winner_ausleague;
	public GameObject winner_ChampionLeague;
	public GameObject skipMatchPanel;
	public GameObject alort_bat;
	public GameObject alort_energy;
	public GameObject alort_parent;
	public GameObject levelupShower;
	public Text[] teamNames;
	public Text matchLength;
	public Image myOppFlag;
	public GameObject messanger;
	public Text playerName;
	public stadiumLoader stadiumObj;

	public GameObject matchScreen;
	public GameObject relationActivity;

	/// <summary>
	/// The flag array is read at index 0 for the player's team and index 1 for the opponent, so it
	/// needs at least two entries, as do flags_day and teamNames.
	/// </summary>
	public void showFlag(Sprite[] flag, string TName, MatchDetail Obj) {
		detailObj = Obj;
		detailObj.setCurrentTourInfo(TName);
		detailObj.setmyFlag(flag [0]);
		detailObj.setOppFlag(flag [1]);
		flags_day [0].sprite = flag [0];
		flags_day [1].sprite = flag [1];
		teamNames [0].text = detailObj.getMyteamName ();
		teamNames [1].text = detailObj.getOppTeamName ();
		// For example, getMaxOvers returning 20 shows "20 Overs"; a Test match then replaces this
		// text.
		matchLength.text = detailObj.getMaxOvers () + " Overs";
		if (detailObj.isTestMatch) {
			matchLength.text = "Test Match";
		}
		myOppFlag.sprite = flag [1];
		match_state.text = TName;
		// selectProfile returns an array whose slot 1 is used as the player name here and again in
		// startGamePlay.
		playerName.text = detailObj.selectProfile (detailObj.profileId) [1];
	}
	public void startMatch(){
		if (!detailObj) {
			detailObj = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();
		}
		messanger.SetActive (false);
		// The counter defaults to 2 when never saved. The relation panel opens only when the
		// counter is zero or below and slot 1 of getCurrentTour is none of the six div2 and div3
		// codes. Opening the panel resets the counter to 3 for "country" tournaments and to 2
		// otherwise.
		if (PlayerPrefs.GetInt ("relationActmatCount", 2) <= 0 && 
			detailObj.getCurrentTour()[1]!="div3" && detailObj.getCurrentTour()[1]!="div2"
			 &&detailObj.getCurrentTour()[1]!="div2_u19" && detailObj.getCurrentTour()[1]!="div3_u19"
			 &&detailObj.getCurrentTour()[1] != "div2_u19_wc" 	
             &&detailObj.getCurrentTour()[1] != "div3_u19_wc"
            ) {
			relationActivity.SetActive (true);
			if (detailObj.Scores.getTournameforsave () == "country") {
				PlayerPrefs.SetInt ("relationActmatCount", 3);
			} else {
				PlayerPrefs.SetInt ("relationActmatCount", 2);
			}
		} else if (detailObj.getCurrentTour () [1] == "div1") {
			messanger.SetActive (false);
			checkBatandEnergy ();
		} else {
			messanger.SetActive (true);
		}

	}

	/// <summary>
	/// Only makes sure detailObj is set and opens matchScreen; the bat and energy checks themselves
	/// happen in continueMatch.
	/// </summary>
	public void checkBatandEnergy(){
		if (!detailObj) {
			detailObj = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();

		}
		matchScreen.SetActive (true);
	}


	public void continueMatch(){
		bool ischecked = false;
        if (!detailObj)
        {
            detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();

        }
        // Adds one to showGirlfrdReq per call while no girlfriend is available and life points
        // exceed 3000; the counter starts from 0 when unset.
        if (!detailObj._relaction.isGirlfriendAvailable && detailObj.myInventry.mylifePoints > 3000) {
			PlayerPrefs.SetInt ("showGirlfrdReq", PlayerPrefs.GetInt ("showGirlfrdReq") + 1);
			Debug.Log ("showGirlfrdReq" + PlayerPrefs.GetInt ("showGirlfrdReq"));
		}
		// Usable bats are the specific count plus the common count for the current bat index, e.g.
		// 0 + 1 = 1, which passes the check below.
		int batCount = detailObj.myInventry.batCount [detailObj.myInventry.myCurrentBat] + detailObj.myInventry.batCount_common [detailObj.myInventry.myCurrentBat];
        if (batCount > 0) {

			// Energy of 40 or more, or any energyMatchBending above zero, allows the start. For
			// example, energy 35 with bending 0 opens the energy alert instead.
			if (detailObj.myInventry.energyCount >= 40 || detailObj.myInventry.energyMatchBending>0) {
				ischecked = true;
			} else {
				alort_parent.SetActive (true);
				alort_energy.SetActive (true);

			}
			
		} else {
			alort_parent.SetActive (true);
			alort_bat.SetActive (true);
			
		}

		if (ischecked) {
			if (detailObj.isDrop) {
				// A drop forces bat id 12 before that id is saved as user_bat_id and
				// myplayingplace.
				detailObj.myBat_id = 12;
			}
				StartCoroutine (startGamePlay ());

		}
	}
	/// <summary>
	/// Builds the player team's lists first, then points AllPlayers at the opponent and waits half
	/// a second before building the opponent's lists. Each list gets eight entries in the same
	/// order, so one index holds the same kind of list for both teams.
	/// </summary>
	IEnumerator startGamePlay() {

		PlayerPrefs.SetInt ("user_bat_id", detailObj.myBat_id);
		PlayerPrefs.SetString ("profile_id", detailObj.profileId);
		PlayerPrefs.SetString ("myTeam", detailObj.getCurrentTour () [3]);
		PlayerPrefs.SetString (detailObj.profileId + "myBowlingStyle", detailObj.selectProfile (detailObj.profileId) [7]);
		PlayerPrefs.SetString (detailObj.profileId + "myBowlingHand", detailObj.selectProfile (detailObj.profileId) [6]);
		PlayerPrefs.SetString (detailObj.profileId + "player_Name", detailObj.selectProfile (detailObj.profileId) [1]);
		PlayerPrefs.SetString (detailObj.profileId + "player_batting_style", detailObj.selectProfile (detailObj.profileId) [5]);
		PlayerPrefs.SetInt (detailObj.profileId + "myplayingplace", detailObj.myBat_id);
		PlayerPrefs.SetString (detailObj.profileId + "myJersyNo", detailObj.selectProfile (detailObj.profileId) [12]);
		PlayerPrefs.SetString (detailObj.profileId + "player_Country", detailObj.selectProfile (detailObj.profileId) [3]);
		// Replaces the myTeam value saved from slot 3 of getCurrentTour with the player's team
		// name.
		PlayerPrefs.SetString ("myTeam", detailObj.GetComponent<MatchDetail> ().getMyteamName ());
		GetComponent<AllPlayers> ().PlayerCurrendTeam_id (detailObj.GetComponent<MatchDetail> ().getMyteamName ());
		detailObj.GetComponent<MatchDetail> ().setStadium(stadiumObj.div_Stadium);
		// Clearing before adding keeps the lists from growing when a match is started again.
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Clear ();
		GetComponent<AllPlayers> ().setCurrentTeam (detailObj.GetComponent<MatchDetail> ().getMyteamName ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getBatsmanList ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getBatsmanHand ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getAllrounderList ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getBowlerHand ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getBowlingStyle_selectionList ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getBowlerStyle ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getJersyNo ());
		detailObj.GetComponent<MatchDetail> ().myPlayerList.Add (GetComponent<AllPlayers> ().getBowlingOrder ());
		GetComponent<AllPlayers> ().PlayerCurrendTeam_id (detailObj.GetComponent<MatchDetail> ().getOppTeamName ());
		yield return new WaitForSeconds (0.5f);

		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Clear ();
		GetComponent<AllPlayers> ().setCurrentTeam (detailObj.GetComponent<MatchDetail> ().getOppTeamName ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getBatsmanList ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getBatsmanHand ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getAllrounderList ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getBowlerHand ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getBowlingStyle_selectionList ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getBowlerStyle ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getJersyNo ());
		detailObj.GetComponent<MatchDetail> ().oppPlayerList.Add (GetComponent<AllPlayers> ().getBowlingOrder ());
		// Runs only after both teams' lists are filled, so the scorecard sees the new players.
		detailObj.GetComponent<ScoreCardManager> ().UpdateTeamList ();
		detailObj.GetComponent<ScoreCardManager> ().resetAll ();
		detailObj.GetComponent<MatchDetail> ().ismatchstart = true;
		detailObj.GetComponent<MatchDetail> ().isquickplay = false;
		// Captains are cleared here; only the country, ipl and bbl branches below set them again,
		// so other tours start with empty captains.
		detailObj.GetComponent<MatchDetail> ().myCapton = string.Empty;
		detailObj.GetComponent<MatchDetail> ().oppCapton = string.Empty;
		// Each enabled consumable is lowered by one for every match started.
		if (detailObj.GetComponent<MatchDetail> ().myInventry.useHawkEye)
			detailObj.GetComponent<MatchDetail> ().myInventry.hackEye_common--;
		if (detailObj.GetComponent<MatchDetail> ().myInventry.useShoes)
			detailObj.GetComponent<MatchDetail> ().myInventry.shoeCount_comm--;

		detailObj.GetComponent<MatchDetail> ().myInventry.updateCurrentBattoCareer ();

		if (!scoreObject) {
			scoreObject = detailObj.GetComponent<ScoreCardManager> ();
		}
		// The tournament save key picks one achievement to report; the u19_wc tours also report a
		// second one when isCap is set.
		if (scoreObject.getTournameforsave() == "div3")
		{
				detailObj.GetComponent<MatchDetail> ()._market.reportAchievement ("YOUR_ACHIEVEMENT_ID_1");
		} else if (scoreObject.getTournameforsave() == "div2") {
			detailObj.GetComponent<MatchDetail> ()._market.reportAchievement ("YOUR_ACHIEVEMENT_ID_2");
		} else if (scoreObject.getTournameforsave() == "div1") {
				detailObj.GetComponent<MatchDetail> ()._market.reportAchievement ("YOUR_ACHIEVEMENT_ID_3");
		} else if (scoreObject.getTournameforsave() == "div1_u19_wc" || scoreObject.getTournameforsave() == "div2_u19_wc" || scoreObject.getTournameforsave() == "div3_u19_wc") {
			detailObj.GetComponent<MatchDetail> ()._market.reportAchievement ("YOUR_ACHIEVEMENT_ID_4");
			if (detailObj.GetComponent<MatchDetail> ().isCap) {
				detailObj.GetComponent<MatchDetail> ()._market.reportAchievement ("YOUR_ACHIEVEMENT_ID_5");
			}
		} else if (scoreObject.getTournameforsave() == "div1_u19" || scoreObject.getTournameforsave() == "div2_u19" || scoreObject.getTournameforsave() == "div3_u19") {
			detailObj.GetComponent<MatchDetail> ()._market.reportAchievement ("YOUR_ACHIEVEMENT_ID_6");
		}

		else if (scoreObject.getTournameforsave() == "country") {
				detailObj.GetComponent<MatchDetail> ()._market.reportAchievement ("YOUR_ACHIEVEMENT_ID_7");
				detailObj.GetComponent<MatchDetail> ().myCapton = GetComponent<AllPlayers> ().getCapton (string.Empty, GetComponent<AllPlayers> ().countryTeamId_for_getplayer (detailObj.GetComponent<MatchDetail> ().getMyteamName ()));
				detailObj.GetComponent<MatchDetail> ().oppCapton = GetComponent<AllPlayers> ().getCapton (string.Empty, GetComponent<AllPlayers> ().countryTeamId_for_getplayer (detailObj.GetComponent<MatchDetail> ().getOppTeamName ()));
		} else if (scoreObject.getTournameforsave() == "ipl") {
			// ipl and bbl both map team names through iplteam_id and differ only in the key passed
			// to getCapton.
			detailObj.GetComponent<MatchDetail> ().myCapton = GetComponent<AllPlayers> ().getCapton ("ipl", GetComponent<AllPlayers> ().iplteam_id (detailObj.GetComponent<MatchDetail> ().getMyteamName ()));
			detailObj.GetComponent<MatchDetail> ().oppCapton = GetComponent<AllPlayers> ().getCapton ("ipl", GetComponent<AllPlayers> ().iplteam_id (detailObj.GetComponent<MatchDetail> ().getOppTeamName ()));
		} else if (scoreObject.getTournameforsave() == "bbl") {
			detailObj.GetComponent<MatchDetail> ().myCapton = GetComponent<AllPlayers> ().getCapton ("bbl", GetComponent<AllPlayers> ().iplteam_id (detailObj.GetComponent<MatchDetail> ().getMyteamName ()));
			detailObj.GetComponent<MatchDetail> ().oppCapton = GetComponent<AllPlayers> ().getCapton ("bbl", GetComponent<AllPlayers> ().iplteam_id (detailObj.GetComponent<MatchDetail> ().getOppTeamName ()));
		}
		// The scene change comes last, after every match setting above is in place.
		detailObj.GetComponent<MatchDetail> ().MoveNextScene ("Game");
	}
	public void skipMatch(){
        // Looked up on each call so changeCaptonCount has a scorecard; detailObj must already be
        // set, for example by showFlag.
        scoreObject = GameObject.Find("MatchDetail").GetComponent<ScoreCardManager>();

        if (UnityEngine.Random.Range(0, 20) > 10)
        {
        }
        // Removes both current-match tables' entries for the current profile.
        detailObj.deleteCols ("currentMatch", detailObj.currentProfile.ToString());
		detailObj.deleteCols ("currentMatch_other", detailObj.currentProfile.ToString());
		changeCaptonCount ();

	}
	/// <summary>
	/// Reads the capton rows for this profile with the tour_id condition appended inside the value
	/// string and uses only the first row; with no rows nothing changes.
	/// </summary>
	public void changeCaptonCount(){
		ArrayList arr = detailObj.ReadFullTable ("capton", "*", "Profile_id", "=", 
			detailObj.currentProfile + "' And tour_id = '" + scoreObject.getTournameforsave_save ());
		if (arr.Count > 0) {
			string[] temp = (string[])arr [0];
			// Columns 3 and 5 are parsed and lowered by one, e.g. "4" and "2" become 3 and 1, then
			// written back as m_count and m_count_bat.
			int batCount = stringtoint (temp [3]) - 1;
			int batCount_bat = stringtoint (temp [5]) - 1;


			detailObj.UpdateTable ("capton", scoreObject.getTournameforsave_save (), string.Empty, 
				new string[]{ "m_count", "m_count_bat" },
				new string[]{ batCount.ToString(), batCount_bat.ToString() });
		}

	}

    /// <summary>
    /// Leaves the pre-match screen through MatchDetail's scene loader to the main menu.
    /// </summary>
    public void gotoHome(){
        detailObj.GetComponent<MatchDetail>().MoveNextScene("MainMenu");
	}

}
