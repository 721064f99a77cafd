/*
 * Sets up and launches the one fixed "selection" match. Start reads the current tour from the
 * scene's MatchDetail object. Unless that tour is selection with stage none, Start turns on the
 * main canvas and hides this controller; otherwise it shows the selection canvas.
 * startSelectionMatch then writes everything the match needs onto the shared MatchDetail and
 * ScoreCardManager components and into PlayerPrefs: both team names, flags, colours and strips,
 * the mode flags, a 20-over limit, the player's profile fields and both squads. It then loads the
 * Game scene. The squad lists come from getters inherited from AllPlayers.
 */
using UnityEngine;

public class SelectionMatchControl : AllPlayers {

	private GameObject detailObj;
	public Sprite[] myOppFlag;
	public Texture myOpp_texture;
	public Sprite[] myFlag;
	public Texture my_texture;
	private string OppteamName="Krish XI";
	private string myteamName="Vijay XI";
	public Sprite[] flag_rectNew;
	public Color[] color_new;

	public Sprite myteamsquadSprite;

	public GameObject stadium;
	public GameObject mainCanvas;
	public GameObject selectCanvas;
	public GameObject Progress;
	public Sprite Selectionstrip;
	void Start () {
		// Needs a GameObject named MatchDetail in the scene, because every later step reads its
		// components through detailObj.
		detailObj=GameObject.Find("MatchDetail");

		// Index 1 of the current tour info is compared to "selection" and index 2 to "none". If
		// either differs, the selection match is not pending, so the regular menu is shown and
		// this object deactivates itself.
		if(detailObj.GetComponent<MatchDetail>().getCurrentTour()[1]!="selection" || detailObj.GetComponent<MatchDetail>().getCurrentTour()[2]!="none"){
			mainCanvas.SetActive(true);
			selectCanvas.SetActive(false);
			gameObject.SetActive(false);
		}else{selectCanvas.SetActive(true);  }
	}

	public void startSelectionMatch(){
		
			
        // Looks MatchDetail up again when Start has not set detailObj, so this method also works
        // when it is called before Start has run.
        if(detailObj==null)
            detailObj=GameObject.Find("MatchDetail");
	   // The AllPlayers base field is assigned here, before any of the inherited squad getters
	   // below are called.
	   _detailObj_allplay = detailObj.GetComponent<MatchDetail>();

       detailObj.GetComponent<MatchDetail>().setStadium(stadium);

        detailObj.GetComponent<MatchDetail>().isquickplay = false;
        detailObj.GetComponent<MatchDetail>().isTutorialPlay = false;
		detailObj.GetComponent<MatchDetail>().setCurrentTourInfo("selection");
		detailObj.GetComponent<ScoreCardManager>().setTourNameForSave("selection"); 
		detailObj.GetComponent<MatchDetail>().setMyoppteamflags(myOppFlag);
        detailObj.GetComponent<MatchDetail>().setOppTexture(myOpp_texture);
		detailObj.GetComponent<MatchDetail>().setMyOppteamName(OppteamName);
		detailObj.GetComponent<MatchDetail>().setMyteamName_short(myteamName);
		detailObj.GetComponent<MatchDetail>().setMyOppteamName_short(OppteamName);

		// Index 0 of color_new and flag_rectNew belongs to the player's team and index 1 to the
		// opponent, so both arrays need at least two entries.
		detailObj.GetComponent<MatchDetail>().oppteamColor=color_new[1];
		detailObj.GetComponent<MatchDetail>().OppFlag_new=flag_rectNew[1];
		detailObj.GetComponent<MatchDetail>().myteamColor=color_new[0];
		detailObj.GetComponent<MatchDetail>().myFlag_new=flag_rectNew[0];
		
        detailObj.GetComponent<MatchDetail>().setMyteamflags(myFlag);
        detailObj.GetComponent<MatchDetail>().setMyTexture(my_texture);
        detailObj.GetComponent<MatchDetail>().setMyteamName(myteamName);

        // Turns off every other match mode and marks the match as played at home. search_id,
        // match_id, title and info all carry the same "selection" label.
        detailObj.GetComponent<MatchDetail>().isNewSeason = true;
        detailObj.GetComponent<MatchDetail>().isCap = false;
        detailObj.GetComponent<MatchDetail>().isquickplay = false;
        detailObj.GetComponent<MatchDetail>().isAllPlay = false;
        detailObj.GetComponent<MatchDetail>().isLeague = false;
        detailObj.GetComponent<MatchDetail>().isTestMatch = false;
        detailObj.GetComponent<MatchDetail>().ishomePlay = true;
		detailObj.GetComponent<MatchDetail>().search_id = "selection";
		detailObj.GetComponent<MatchDetail>().match_id = "selection";
		detailObj.GetComponent<MatchDetail>().matchTitle="Selection";
		detailObj.GetComponent<MatchDetail>().matchInfo="Selection";
		detailObj.GetComponent<MatchDetail>().setStadium(stadium);

		// The player's batting position is fixed at 1 for this match. The same value is stored in
		// PlayerPrefs below as user_bat_id and as the profile's playing place.
		detailObj.GetComponent<MatchDetail>().myBat_id=1;
		detailObj.GetComponent<MatchDetail>().setMaxOver(20);

        Firebase.Analytics.FirebaseAnalytics.LogEvent("SelectionMatchstarts");

		PlayerPrefs.SetString("playerCurrendStand","tutoriel");
		PlayerCurrendTeam_id(myteamName);
		PlayerPrefs.SetInt("user_bat_id",detailObj.GetComponent<MatchDetail>().myBat_id);
		PlayerPrefs.SetString("profile_id",detailObj.GetComponent<MatchDetail>().profileId);
		PlayerPrefs.SetString("myTeam",myteamName);
		
		// Copies fields of the selected profile row into PlayerPrefs under keys prefixed with
		// profileId: index 7 to bowling style, 6 to bowling hand, 1 to name, 5 to batting style
		// and 12 to jersey number. selectProfile is called again for each key.
		PlayerPrefs.SetString(detailObj.GetComponent<MatchDetail>().profileId+"myBowlingStyle",(detailObj.GetComponent<MatchDetail>().selectProfile(detailObj.GetComponent<MatchDetail>().profileId)[7]));
		PlayerPrefs.SetString(detailObj.GetComponent<MatchDetail>().profileId+"myBowlingHand",(detailObj.GetComponent<MatchDetail>().selectProfile(detailObj.GetComponent<MatchDetail>().profileId)[6]));
		PlayerPrefs.SetString(detailObj.GetComponent<MatchDetail>().profileId+"player_Name",(detailObj.GetComponent<MatchDetail>().selectProfile(detailObj.GetComponent<MatchDetail>().profileId)[1]));
		PlayerPrefs.SetString(detailObj.GetComponent<MatchDetail>().profileId+"player_batting_style",(detailObj.GetComponent<MatchDetail>().selectProfile(detailObj.GetComponent<MatchDetail>().profileId)[5]));
		PlayerPrefs.SetInt(detailObj.GetComponent<MatchDetail>().profileId+"myplayingplace",detailObj.GetComponent<MatchDetail>().myBat_id);
		PlayerPrefs.SetString(detailObj.GetComponent<MatchDetail>().profileId+"myJersyNo",(detailObj.GetComponent<MatchDetail>().selectProfile(detailObj.GetComponent<MatchDetail>().profileId)[12]));

		detailObj.GetComponent<MatchDetail>().myteamStrip=Selectionstrip;
		detailObj.GetComponent<MatchDetail>().oppteamStrip=Selectionstrip;

		//for myteam
		PlayerPrefs.SetString("myTeam",detailObj.GetComponent<MatchDetail>().getMyteamName());
        // Sets the team name again after the line above has copied MatchDetail's current team name
        // into the PlayerPrefs key myTeam.
        detailObj.GetComponent<MatchDetail>().setMyteamName("Vijay XI");
        
        
		//set my team details
        detailObj.GetComponent<MatchDetail>().myPlayerList.Clear();
        // Builds myPlayerList from eight entries, one per inherited getter, in this fixed order.
        // Clearing the list first stops a second start from appending another eight.
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getBatsmanList());
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getBatsmanHand());
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getAllrounderList());
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getBowlerHand());
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getBowlingStyle_selectionList());
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getBowlerStyle());
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getJersyNo());
        detailObj.GetComponent<MatchDetail>().myPlayerList.Add(getBowlingOrder());
        

  

		//for opp
		detailObj.GetComponent<MatchDetail>().setmyFlag(myFlag[0]);
		// PlayerCurrendTeam_id is inherited and is called once for each team; this call is for the
		// opponent.
		PlayerCurrendTeam_id("Kris XI");
        detailObj.GetComponent<MatchDetail>().setOppTeamName("Kris XI");

        detailObj.GetComponent<MatchDetail>().oppPlayerList.Clear();
        // oppPlayerList is assigned the list returned by gettutOppList rather than filled in
        // place.
        detailObj.GetComponent<MatchDetail>().oppPlayerList=gettutOppList();
		detailObj.GetComponent<MatchDetail>().setOppFlag(myOppFlag[0]);
		
        // The score card is refreshed and reset only after both squads have been assigned.
        detailObj.GetComponent<ScoreCardManager>().UpdateTeamList();
        detailObj.GetComponent<ScoreCardManager>().resetAll();

        // ismatchstart is set after all other match data, and the test flag and 20-over limit are
        // set again, just before MoveNextScene loads the Game scene.
        detailObj.GetComponent<MatchDetail>().ismatchstart = true;
        detailObj.GetComponent<MatchDetail>().isTestMatch = false;
        detailObj.GetComponent<MatchDetail>().setMaxOver(20);

        detailObj.GetComponent<MatchDetail>().logoId = 10;
		detailObj.GetComponent<MatchDetail>().MoveNextScene("Game");
        	
	}
}
