/*
 * Drives the daily challenge screen. On Start it finds the shared MatchDetail object, with its
 * getdailChallenge and FBScript components, and asks MatchDetail for the leaderboard; unless the
 * current challenge is marked complete, it also asks for the challenge definition, passing this
 * object and a callback name each time. getDailyChallengeLeaderboard sorts and shows the returned
 * rows and keeps them in overAllList, which Update polls until the Facebook id is known so it can
 * fill the player's own row once. setLevelBasedChallenge copies the challenge rules onto
 * MatchDetail and sets isChallengeGet. startGame needs that flag before it copies both teams'
 * assets onto MatchDetail and loads the Game scene.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;



/// <summary>
/// Every country asset array is indexed like teamList (10 entries) and every IPL array like
/// iplTeamList (8 entries), with chalange_detail.team1 and team2 as the indexes, so each array
/// needs entries in that same team order; tourName equal to "ipl" in any case selects the IPL set
/// everywhere.
/// </summary>
public class dailchallengeManager : QuickplayPlayerlist{





	public getdailChallenge chalange_detail;
	public MatchDetail detailObj;
	public GameObject Loader;
	public string tourName;

	public Text team1;
	public Text team2;
	public Image flag1;

	public Image flag2;
	public Sprite[] flags_sprite;
	public Sprite[] flags_sprite_square;
	public Sprite[] flags_sprite_Rectnew;
	public Color[] team_colors;
	public Sprite[] iplFlags_sprite;
	public Sprite[] iplSprite_square;
	public Sprite[] iplSprite_Rectnew;
	public Color[] iplTeam_colors;
	public GameObject[] stadium;


	public Texture[] jersy;
	public Texture[] jersy_props;
	public Sprite[] country_strip;


	public Texture[] iplJersy;
	public Texture[] iplJersy_props;
	public Sprite[] ipl_strip;
	public Image flag1_play_menu;
	public Image flag2_play_menu;
	public Text team1_play_menu;
	public Text team2_play_menu;

	public GameObject[] leaderboardObj ;
	public Image[] leaderboardImg;
	public Text[] leaderboardName;
	public Text[] leaderboardScore;
	public Text myScore;
	public Image myImage;
	public Text myName;
	public Text myRank;

	public string[] teamList = new string[] { "Aus", "SA", "Eng", "Ind", "Pak", "SL", "NZ", "WI", "Ban", "Zim" };
	string[] iplTeamList = new string[]{"CHN","DEL","PUN","KOL","MUM","RAJ","BANG","HYD"};
	/// <summary>
	/// 1 puts the player on team1 and any other value on team2; sweepId sets it and startGame reads
	/// it.
	/// </summary>
	int my_id=1;
	public GameObject myLeaderboard;
	public FBScript fb_detail;
	/// <summary>
	/// Set once Update has filled the player's own row, so that search runs only once per instance.
	/// </summary>
	bool ismyLeaderboardLoad;



	/// <summary>
	/// Leaderboard rows sorted by descending score; each row is an ArrayList whose first element is
	/// a string array of score, Facebook id and name, in that order. It stays empty until the
	/// leaderboard callback arrives.
	/// </summary>
	System.Collections.ArrayList overAllList = new System.Collections.ArrayList ();



	public GameObject dailychallengeWinner;
	bool isdailywinnerShown;
	public Text levelInfo;
	public GameObject _competedObj;

	/// <summary>
	/// True only after setLevelBasedChallenge gets a non-empty challenge; while false, startGame
	/// fetches instead of starting.
	/// </summary>
	public bool isChallengeGet;

	public Sprite[] dailyRewadEnergy;
	public Sprite[] dailyRewadbat;
	public Sprite dailyRewadCoin;
	public Animator animator;


	void Start () {


		chalange_detail = GameObject.Find ("MatchDetail").GetComponent<getdailChallenge>();
		detailObj = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();
		fb_detail = GameObject.Find ("MatchDetail").GetComponent<FBScript> ();

		tourName = chalange_detail.tourName;
		isdailywinnerShown = false;


		// Only the day of the month is stored and compared, so the 3rd of one month matches the
		// 3rd of the next; Update writes today's day once the leaderboard has loaded.
		if (detailObj.getCurrentTime ().Day != PlayerPrefs.GetInt ("dailywinnerShowndate", 0)) {
			isdailywinnerShown = true;
		}






		// Both requests are sent here and answered later through the named callbacks, so the
		// display and the rules are not ready when Start returns.
		startDailyLeaderboard ();
		setCh ();


		// A completed challenge skips the request and shows the completed panel with the animator
		// on goLeft; getDailyChallenge switches it to goRight when it fetches again.
		if (!detailObj.isChallengeCompelete) {
			getDailyChallenge ();
		}else {

			_competedObj.SetActive (true);
			animator.SetBool ("goRight", false);
			animator.SetBool ("goLeft", true);

		}

	}
	/// <summary>
	/// Sets val on MatchDetail and fetches again. getDailyChallenge then replaces
	/// currentchallengeid with the PlayerPrefs value, which the first statement writes back
	/// unchanged (1 when unset).
	/// </summary>
	public void reSetchallenge(int val){

		PlayerPrefs.SetInt ("currentchallengeid",PlayerPrefs.GetInt ("currentchallengeid", 1));
		detailObj.currentchallengeid = val;
		getDailyChallenge ();

	}





	/// <summary>
	/// Shows both team names and flags on the challenge card and on the play menu, e.g. team1 = 3
	/// shows "Ind", or "KOL" for an IPL tour; it does nothing while chalange_detail is missing.
	/// </summary>
	void setCh(){
		
		if (chalange_detail) {
			if (tourName.ToLower () != "ipl") {
				team1.text = teamList[chalange_detail.team1];
				team2.text = teamList[chalange_detail.team2];
				flag1.sprite = flags_sprite [chalange_detail.team1];
				flag2.sprite = flags_sprite [chalange_detail.team2];

				flag1_play_menu.sprite = flags_sprite_square[chalange_detail.team1];
				flag2_play_menu.sprite = flags_sprite_square[chalange_detail.team2];
				team1_play_menu.text = teamList[chalange_detail.team1];
				team2_play_menu.text = teamList[chalange_detail.team2];
			
			} else {
				
				team1.text = iplTeamList [chalange_detail.team1];
				team2.text = iplTeamList [chalange_detail.team2];
				flag1.sprite = iplFlags_sprite [chalange_detail.team1];
				flag2.sprite = iplFlags_sprite [chalange_detail.team2];
				flag1_play_menu.sprite = iplSprite_square[chalange_detail.team1];
				flag2_play_menu.sprite = iplSprite_square[chalange_detail.team2];
				team1_play_menu.text = iplTeamList[chalange_detail.team1];
				team2_play_menu.text = iplTeamList[chalange_detail.team2];
			}
		}

	}


	/// <summary>
	/// Waits each frame until the sorted rows are in and the Facebook id is non-empty, then finds
	/// the player's row once; the rank is the 1-based position in the sorted list, so the third row
	/// shows rank 3.
	/// </summary>
	void Update(){
		if (ismyLeaderboardLoad)
			return;
		
		if (chalange_detail && overAllList.Count > 0 && !ismyLeaderboardLoad && fb_detail.fb_user_id != string.Empty) {
			
			// Saved here, after the leaderboard loads, so Start's day check sees today on the next
			// visit.
			PlayerPrefs.SetInt ("dailywinnerShowndate", detailObj.getCurrentTime ().Day);
			ismyLeaderboardLoad = true;
			for (int i = 0; i < overAllList.Count; i++) {
				ArrayList playerInfo = (ArrayList)overAllList [i];
				string[] score = (string[])playerInfo [0];
				if (score [1] == fb_detail.fb_user_id) {
					myLeaderboard.SetActive (true);

					StartCoroutine (UserImage (myImage, "http://graph.facebook.com/" + score [1] + "/picture?type=square"));
					myName.text = score [2];
					myScore.text = score [0];
					// Keeps the player's leaderboard score on getdailChallenge as an int; a
					// non-numeric score makes int.Parse throw here.
					chalange_detail.myScore = int.Parse(score [0]);
					myRank.text = (i+1).ToString();
					break;
				}
			}
		}


	}

	/// <summary>
	/// Returns the [team1, team2] square flags, the same pair setCh shows on the play menu.
	/// </summary>
	public Sprite[] getSquareFlags(){
	
		// Indexes the IPL arrays for an IPL tour, as setCh does.
		if (tourName.ToLower () == "ipl")
			return new Sprite[]{iplSprite_square[chalange_detail.team1],iplSprite_square[chalange_detail.team2]};
		return new Sprite[]{flags_sprite_square[chalange_detail.team1],flags_sprite_square[chalange_detail.team2]};
	}
	/// <summary>
	/// Team names in [team1, team2] order from the list that matches tourName.
	/// </summary>
	public string[] getchallangeTeamNames(){

		if (tourName.ToLower () == "ipl")
			return new string[]{ iplTeamList [chalange_detail.team1], iplTeamList [chalange_detail.team2] };
		return new string[]{ teamList [chalange_detail.team1], teamList [chalange_detail.team2] };

	}







	public void sweepId(int val){


		my_id = val;



	}



	/// <summary>
	/// Returns early in two cases: with no internet it shows MatchDetail's connection panel, and
	/// with no challenge loaded it starts a fetch. In either case the player must call it again.
	/// Otherwise it sets MatchDetail up as a capped quick-play match, copies both sides' assets,
	/// sets the overs and loads the Game scene.
	/// </summary>
	public void startGame(){
		
		if (!detailObj.fbconnect.isInterNetConn) {
			detailObj.fbconnect.internetObj.SetActive (true);
			return;
		}

		if (!isChallengeGet) {
			getDailyChallenge ();
			return;
		}

		detailObj.isAllPlay = true;
		detailObj.ishomePlay = true;  
		detailObj.isCap = true;
		detailObj.isLeague = false;
		detailObj.isfinal = false;
		detailObj.issemifinal = false;
		detailObj.isTutorialPlay = false;
		detailObj.isquickplay = true;
		detailObj.isTestMatch = false;
		detailObj.myBat_id = 1;




		detailObj.stadiummyflag = null;
		detailObj.stadiumoppflag = null;
		// my_id 1 makes team1 the player's side. The else branch repeats every assignment with
		// team1 and team2 swapped, so a change to one branch must be made in the other too.
		if (my_id == 1) {
			if (tourName.ToLower () != "ipl") {
				detailObj.setmyFlag (flags_sprite [chalange_detail.team1]);
				detailObj.setOppFlag (flags_sprite [chalange_detail.team2]);
				// Player lists are numbered from 1, hence the +1: team index 0 asks for list 1.
				detailObj.myPlayerList = getPlayerList (chalange_detail.team1 + 1);
				detailObj.oppPlayerList = getPlayerList (chalange_detail.team2 + 1);
				detailObj.setMyteamName (teamList [chalange_detail.team1]);
				detailObj.setOppTeamName (teamList [chalange_detail.team2]);
				detailObj.setMyteamName_short (teamList [chalange_detail.team1]);
				detailObj.setMyOppteamName_short (teamList [chalange_detail.team2]);
				detailObj.setMyTexture (jersy[chalange_detail.team1]);
				detailObj.setMyTexture_props (jersy_props[chalange_detail.team1]);
				detailObj.setOppTexture (jersy[chalange_detail.team2]);
				detailObj.setOppTexture_props (jersy_props[chalange_detail.team2]);

				detailObj.myTexture_selection=flags_sprite_square [chalange_detail.team1];
				detailObj.OppTexture_selection=flags_sprite_square [chalange_detail.team2];
				detailObj.myteamStrip = country_strip [chalange_detail.team1];
				detailObj.oppteamStrip = country_strip [chalange_detail.team2];

				detailObj.myFlag_new = flags_sprite_Rectnew [chalange_detail.team1];
				detailObj.OppFlag_new = flags_sprite_Rectnew [chalange_detail.team2];

				detailObj.myteamColor = team_colors [chalange_detail.team1];
				detailObj.oppteamColor = team_colors [chalange_detail.team2];
			
			} else {
				detailObj.setmyFlag (iplFlags_sprite [chalange_detail.team1]);
				detailObj.setOppFlag (iplFlags_sprite [chalange_detail.team2]);
				detailObj.myPlayerList = getPlayerList_ipl (chalange_detail.team1 + 1);
				detailObj.oppPlayerList = getPlayerList_ipl (chalange_detail.team2 + 1);
				detailObj.setMyteamName (iplTeamList [chalange_detail.team1]);
				detailObj.setOppTeamName (iplTeamList [chalange_detail.team2]);
				detailObj.setMyteamName_short (iplTeamList [chalange_detail.team1]);
				detailObj.setMyOppteamName_short (iplTeamList [chalange_detail.team2]);
				detailObj.setMyTexture (iplJersy[chalange_detail.team1]);
				detailObj.setMyTexture_props (iplJersy_props[chalange_detail.team1]);
				detailObj.setOppTexture (iplJersy[chalange_detail.team2]);
				detailObj.setOppTexture_props (iplJersy_props[chalange_detail.team2]);
				detailObj.myTexture_selection = iplSprite_square[chalange_detail.team1];
				detailObj.OppTexture_selection =iplSprite_square[chalange_detail.team2];
				detailObj.myteamStrip = ipl_strip [chalange_detail.team1];
				detailObj.oppteamStrip = ipl_strip [chalange_detail.team2];

				detailObj.myFlag_new = iplSprite_Rectnew [chalange_detail.team1];
				detailObj.OppFlag_new = iplSprite_Rectnew [chalange_detail.team2];
				detailObj.myteamColor = iplTeam_colors [chalange_detail.team1];
				detailObj.oppteamColor = iplTeam_colors [chalange_detail.team2];


			}

			// The stadium follows the player's team index: 3 uses stadium[0], 0 uses stadium[1]
			// and 2 uses stadium[2]. Any other index picks stadium[0] or stadium[1] at random,
			// because the int Random.Range excludes its upper bound. The same index checks apply
			// to IPL teams.
			if (chalange_detail.team1 == 3) {
				detailObj.setStadium (stadium [0]);
			} else if (chalange_detail.team1 == 0) {
				detailObj.setStadium (stadium [1]);
			} else if (chalange_detail.team1 == 2) {
				detailObj.setStadium (stadium [2]);
			} else
				detailObj.setStadium (stadium [UnityEngine.Random.Range (0, 2)]);

		
		}else {
			if (tourName.ToLower () != "ipl") {
				detailObj.setmyFlag (flags_sprite [chalange_detail.team2]);
				detailObj.setOppFlag (flags_sprite [chalange_detail.team1]);
				detailObj.myPlayerList = getPlayerList (chalange_detail.team2 + 1);
				detailObj.oppPlayerList = getPlayerList (chalange_detail.team1 + 1);
				detailObj.setMyteamName (teamList [chalange_detail.team2]);
				detailObj.setOppTeamName (teamList [chalange_detail.team1]);
				detailObj.setMyteamName_short (teamList [chalange_detail.team2]);
				detailObj.setMyOppteamName_short (teamList [chalange_detail.team1]);
				detailObj.setMyTexture (jersy[chalange_detail.team2]);
				detailObj.setMyTexture_props (jersy_props[chalange_detail.team2]);
				detailObj.setOppTexture (jersy[chalange_detail.team1]);
				detailObj.setOppTexture_props (jersy_props[chalange_detail.team1]);


				detailObj.myTexture_selection=flags_sprite_square [chalange_detail.team2];
				detailObj.OppTexture_selection=flags_sprite_square [chalange_detail.team1];
				detailObj.myteamStrip = country_strip [chalange_detail.team2];
				detailObj.oppteamStrip = country_strip [chalange_detail.team1];


				detailObj.myFlag_new = flags_sprite_Rectnew [chalange_detail.team2];
				detailObj.OppFlag_new = flags_sprite_Rectnew [chalange_detail.team1];

				detailObj.myteamColor = team_colors [chalange_detail.team2];
				detailObj.oppteamColor = team_colors [chalange_detail.team1];
			
			} else {
				detailObj.setmyFlag (iplFlags_sprite [chalange_detail.team2]);
				detailObj.setOppFlag (iplFlags_sprite [chalange_detail.team1]);
				detailObj.myPlayerList = getPlayerList_ipl (chalange_detail.team2 + 1);
				detailObj.oppPlayerList = getPlayerList_ipl (chalange_detail.team1 + 1);
				detailObj.setMyteamName (iplTeamList [chalange_detail.team2]);
				detailObj.setOppTeamName (iplTeamList [chalange_detail.team1]);
				detailObj.setMyteamName_short (iplTeamList [chalange_detail.team2]);
				detailObj.setMyOppteamName_short (iplTeamList [chalange_detail.team1]);
				detailObj.setMyTexture (iplJersy[chalange_detail.team2]);
				detailObj.setMyTexture_props (iplJersy_props[chalange_detail.team2]);
				detailObj.setOppTexture (iplJersy[chalange_detail.team1]);
				detailObj.setOppTexture_props (iplJersy_props[chalange_detail.team1]);
				detailObj.myTexture_selection = iplSprite_square[chalange_detail.team2];
				detailObj.OppTexture_selection =iplSprite_square[chalange_detail.team1];
				detailObj.myteamStrip = ipl_strip [chalange_detail.team2];
				detailObj.oppteamStrip = ipl_strip [chalange_detail.team1];
				detailObj.myFlag_new = iplSprite_Rectnew [chalange_detail.team2];
				detailObj.OppFlag_new = iplSprite_Rectnew [chalange_detail.team1];
				detailObj.myteamColor = iplTeam_colors [chalange_detail.team2];
				detailObj.oppteamColor = iplTeam_colors [chalange_detail.team1];


			}

			if (chalange_detail.team2 == 3) {
				detailObj.setStadium (stadium [0]);
			} else if (chalange_detail.team2 == 0) {
				detailObj.setStadium (stadium [1]);
			} else if (chalange_detail.team2 == 2) {
				detailObj.setStadium (stadium [2]);
			} else
				detailObj.setStadium (stadium [UnityEngine.Random.Range (0, 2)]);
				
		
		}

		// maxovers was set by setLevelBasedChallenge, which the isChallengeGet check above ensures
		// has run.
		detailObj.setMaxOver(chalange_detail.maxovers);

		// The score card's team list is refreshed after both player lists have been assigned
		// above, then reset.
		detailObj.GetComponent<ScoreCardManager> ().UpdateTeamList ();
		detailObj.GetComponent<ScoreCardManager> ().resetAll ();

		detailObj.matchTitle = "Daily Challenge Match";
		detailObj.matchInfo = "Daily Challenge";
		detailObj.logoId = 9;
		detailObj.setCurrentTourInfo("Daily Challenge");
		detailObj.stadiumDetail = "Lanvidex stadium";
		// Keeps MatchDetail's GameObject alive through the scene change, so the settings made here
		// survive into Game.
		DontDestroyOnLoad (detailObj);

		// Logged only for a logged-in, online, non-anonymous user, which is when CurrentUser is
		// read for its id.
		if (detailObj.isLogin && detailObj.fbconnect.isInterNetConn && !detailObj.isAnonymousUser) {
			Firebase.Analytics.FirebaseAnalytics.LogEvent("dchalMatchStarts","users",Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId);

		}
		detailObj.setNextScene ("Game");
		detailObj.loadStart ();







	}


	/// <summary>
	/// Passes MatchDetail the callback method's name and this GameObject; the answer arrives in
	/// getDailyChallengeLeaderboard.
	/// </summary>
	public void startDailyLeaderboard(){



		detailObj.getLeaderBoard ("getDailyChallengeLeaderboard", gameObject);


	}


	/// <summary>
	/// Leaderboard callback. It hides every row, sorts list in place by descending score, draws the
	/// top ten and looks for the player's own entry.
	/// </summary>
	public void getDailyChallengeLeaderboard(ArrayList list){

		bool isMyIdFound = false;
		// Any exception, e.g. a non-numeric score or fewer than ten row objects, is logged and
		// ends the display part-way; rows hidden at the start stay hidden.
		try{
			for(int i = 0;i<leaderboardObj.Length;i++){
				leaderboardObj [i].SetActive (false);
			}
			
			if (list.Count > 0) {
				//sorting

				for (int i = 0; i < list.Count; i++) {
					// Exchange sort: each later row with a higher score swaps into slot i. For
					// scores 40, 75, 60, pass i=0 gives 75, 40, 60 and pass i=1 gives 75, 60, 40.
					for (int j = (i + 1); j < list.Count; j++) {


						ArrayList playerInfo = (ArrayList)list [i];

						string[] score1 = (string[])playerInfo [0];
						int i_score = int.Parse (score1 [0]);

						playerInfo = (ArrayList)list [j];

						string[] score2 = (string[])playerInfo [0];
						int j_score = int.Parse (score2 [0]);


						// Strictly greater, so equal scores keep their relative order from the
						// comparison.
						if (j_score > i_score) {

							ArrayList newList = (ArrayList)list [j];
							list [j] = list [i];

							list [i] = newList;
						
						}

					}
				}

				// Publishing the sorted rows lets Update fill the player's row once the Facebook
				// id is known.
				overAllList = list;

				for (int i = 0; i < list.Count; i++) {
					
					ArrayList playerInfo = (ArrayList)list [i];
					string[] score = (string[])playerInfo [0];



					// Only the first ten rows are drawn, so the four row arrays need ten entries
					// each when ten or more rows arrive.
					if (i < 10) {
						leaderboardObj [i].SetActive (true);

						StartCoroutine (UserImage (leaderboardImg [i], "http://graph.facebook.com/" + score [1] + "/picture?type=square"));

						leaderboardName [i].text = score [2];
						leaderboardScore [i].text = score [0];

					}





					// For the player's own entry, the name and picture come from FBScript instead
					// of the row's name and a download.
					if (score [1] == fb_detail.fb_user_id) {
						myLeaderboard.SetActive (true);
						isMyIdFound = true;
						myRank.text = (i + 1).ToString();





						myName.text = fb_detail.userName;
						myScore.text = score [0];
						myImage.sprite = fb_detail.profilePic;
					}

					// Once the player is found, the loop ends at the first index above 10; rows
					// past the top ten are read only to find the player.
					if (isMyIdFound && i > 10) {
						break;
					}
				}
			}
		}catch(Exception e){
			Debug.Log (e);

		}


		// Hides the player's row when there is no matching entry, or when an exception came before
		// it was found.
		if (!isMyIdFound)
			myLeaderboard.SetActive (false);







		StartCoroutine (resetLeaderboard ());
	}



	/// <summary>
	/// Downloads the image and puts it on img as a sprite with a centred pivot at 100 pixels per
	/// unit; LoadImageIntoTexture resizes the 128x128 placeholder to the image's size.
	/// </summary>
	IEnumerator UserImage(Image img,string url_img)
	{
		WWW url = new WWW (url_img);

		Texture2D textFb2 = new Texture2D (128,128, TextureFormat.DXT1, false);
		// The texture is only filled after the download has finished.
		yield return url;

		url.LoadImageIntoTexture (textFb2);

		// Uses the whole loaded texture.
		img.sprite = Sprite.Create (textFb2, new Rect (0.0f, 0.0f, textFb2.width, textFb2.height), new Vector2 (0.5f,0.5f), 100.0f);

	}


	IEnumerator resetLeaderboard()
	{yield return new WaitForSeconds (15);}







	/// <summary>
	/// Reads the level id from PlayerPrefs, 1 when unset, and requests that level while the id is
	/// below 25; from 25 on it only shows the completed panel. A stored 5 is saved and requested as
	/// 6, so level 5 is never loaded.
	/// </summary>
	public void getDailyChallenge(){
		detailObj.currentchallengeid = PlayerPrefs.GetInt ("currentchallengeid",1);
		if (detailObj.currentchallengeid == 5)
			PlayerPrefs.SetInt ("currentchallengeid", ++detailObj.currentchallengeid);
		
		if (detailObj.currentchallengeid < 25) {
			_competedObj.SetActive (false);
			Loader.SetActive (true);


			// MatchDetail also gets this object and setLevelBasedChallenge as its return target.
			detailObj.retunSeasonObj = gameObject;
			detailObj.returnSeasonFn = "setLevelBasedChallenge";

			detailObj.getdailychallenge ("dailyChallenge", detailObj.currentchallengeid.ToString (), "setLevelBasedChallenge", gameObject);

			if (detailObj.isChallengeCompelete) {
				animator.SetBool ("goLeft", false);
				animator.SetBool ("goRight", true);
			}
			// Cleared after the animator check, so goRight is set only when coming from a
			// completed challenge.
			detailObj.isChallengeCompelete = false;

		} else {
			Loader.SetActive (false);
			_competedObj.SetActive (true);

		}
	}


	/// <summary>
	/// Challenge callback; the loader is hidden even for an empty list, which leaves isChallengeGet
	/// false. list[0] follows the key order of dailychallengeCreate.submitdata: 1 six count, 2 four
	/// count, 3 overs, 4 wickets, 5 target runs, 6 level text, 7 reward, 8 is-target, 9 entry
	/// values.
	/// </summary>
	public void setLevelBasedChallenge(ArrayList list){
		Loader.SetActive (false);
		if(list.Count>0){
			isChallengeGet = true;


			string[] data1 = (string[])list[0];
			// The reward reads as "type,id"; ids start at 1, so "energy,2" picks dailyRewadEnergy[1].
			// Any type other than "coin" or "energy" is a bat.
			string[] reward_data = stringtoarray (data1 [7],",");

			detailObj.challenge6count  = stringtoint (data1 [1]);
			detailObj.challenge4count = stringtoint (data1 [2]);
			chalange_detail.maxovers = stringtoint (data1 [3]);
			chalange_detail.maxwicket = stringtoint(data1 [4]);
			detailObj.challengeTargetRun = stringtoint (data1 [5]);
			if(reward_data[0]=="coin"){
				detailObj.rewardSprite = dailyRewadCoin;

			}else if(reward_data[0]=="energy"){



				detailObj.rewardSprite = dailyRewadEnergy [stringtoint(reward_data [1]) - 1];



			}else{

				detailObj.rewardSprite = dailyRewadbat [stringtoint(reward_data [1]) - 1];


			}


			levelInfo.text =data1[6];
			detailObj.chalangeDetail = data1 [6];



			detailObj.challengeReward = data1 [7];



			// Entry values are parsed only for a target challenge; otherwise challenge_entrydetail
			// keeps its earlier value.
			detailObj.challenge_istarget = stringtobool (data1 [8]);
			if (detailObj.challenge_istarget) {
				detailObj.challenge_entrydetail = stringToIntArray (data1 [9],",");
			
			}

		}

	}






}
