/*
 * Runs one cricket match scene ball by ball. startBowl sets the striker's bat power and the
 * batting or bowling controls, and its delayedStart coroutine starts recording and the bowler's
 * run-up. While a ball is live, hitBountry, wideCall and SetWicket only set flags (_isSix,
 * _isFour, _isWide, _isOut, _wicketType). resetAllObj later reads those flags to post the score,
 * play umpire signals, cutscenes and replays, and put every player back for the next ball. It
 * returns early whenever a panel, cutscene, replay or umpire shot is up, and callers such as
 * endReplaySystem, startSimulation and continue_OverEnd run it again. Balls the player does not
 * play are drawn from scoreSimulations inside resetAllObj, and Test days, breaks, declarations and
 * innings hand-over run through isBreak, endofBreak, SideChange and setScoreCard.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using TMPro;

/// <summary>
/// Sits on the same GameObject as gameMessages, which several methods fetch with GetComponent.
/// MatchDetail and ScoreCardManager live on a separate object that startLoadBasicValues finds by
/// name.
/// </summary>
public class GameManager : instantScorecard
{
	public scoreSimulations score_simulater;
	public ScoreCardManager ScoreCard;
	public IngameScorecard ingameScore;
	public GameObject ingameScoreObj;
	public MatchDetail MatchDetail_val;
	public bool isFastBowl, isOffSpin, isJoyStrickCtrl;
	public GameObject Bowler, striker, nonstriker, keeper, mainUmp,secondUmp;
	public RuntimeAnimatorController umpAnim;
	public GameObject mainCamObject;
	public BallScript _ballScript;
	public GroundCollider _groundCollider;
	public GameObject ball, stumps;
	public FieldingManager _fieldingManager;
	private float accval;
	public GameObject bowlmarker;
	public ParticleSystem _dustParticle;
	public GameObject playBtn, BowlingUIBtn, overEnd, InningsEnd, FinalSummary,squadSelection,playingXISelection;
	public RecordGamePlay replayManager;
	public GameObject[] AllCharforRecord;
	public GameObject set1_bat, set2_bat, joystick, bat_ui,moveBtn;
	public Sprite AccSprite, NormalSprite;
	public GameObject acc_btn, normal_btn;
	public bool isAcc,isShowReplay;
	public RuntimeAnimatorController strikerControl,strikerControl_left, nonstrikerControl, bowlerControl,spin_bowlerControl,bowlerControl_left,spin_bowlerControl_left, fielderControl, keeperControl;

	/// <summary>
	/// Bat power for a T20-length game, indexed by myInventry.myCurrentBat, so the bat index must
	/// be 0 to 4. For example bat 2 gives 0.6.
	/// </summary>
	private float[] batPowerforGame_t20 = { 0.45f, 0.55f, 0.6f, 0.65f, 0.75f };
	/// <summary>
	/// Bat power for games longer than 21 overs, with the same bat index as the T20 table.
	/// </summary>
	private float[] batPowerforGame_50 = { 0.4f, 0.5f, 0.55f, 0.6f, 0.65f };
	/// <summary>
	/// Bat power for Test matches. It is the lowest table, and startBowl checks it first because a
	/// Test outranks the over count.
	/// </summary>
	private float[] batPowerforGame_test = { 0.35f, 0.4f, 0.45f, 0.55f, 0.6f };
	/// <summary>
	/// Single bat power used in place of the tables whenever MatchDetail_val.isAllPlay is set.
	/// </summary>
	private float batpower_quick = 0.6f;
	/// <summary>
	/// Which batsman the current wicket falls to. SetWicket sets it, and for run-outs resetAllObj
	/// and umpireDesisionforrunout recompute it from the run parity.
	/// </summary>
	private bool _isStrikerOut;
	public bool isKeeperhitstump;
	private string _wicketType;
	private bool iskeepercatch;
	/// <summary>
	/// _isOut is raised by SetWicket and consumed (then cleared) by the signal phase of
	/// resetAllObj. _isNotOut and _isNotOut_lbw make a later reset play the not-out signal.
	/// </summary>
	public bool _isOut,_isNotOut, _isNotOut_lbw;
	public bool isWkRunout;
	public bool isRightHandBowl = true,isRightHandBat=true;

	/// <summary>
	/// isValidBall is cleared by a no ball or wide, so the free hit carries on to the next ball.
	/// _freeHit triggers the one-time free-hit signal, while isFreehit lasts until a legal ball
	/// completes.
	/// </summary>
	private bool _isSix, _isFour, isValidBall=true, _freeHit;
	public bool _isWide, _isAddBall, _noBall, isFreehit;
	/// <summary>
	/// Delivery type read by the switch at the end of getSwing. Values 1 to 5 change the swing
	/// vector, and any other value leaves it as computed.
	/// </summary>
	public int picthType = 1;
	public bool isOverSide = true;
	/// <summary>
	/// False from startBowl until the ball's runs are posted. Every path that posts runs (boundary,
	/// wicket, zero-run extra, final reset) sets it, so runs are not added twice.
	/// </summary>
	private bool isScoreSubmit = true;
	private bool isAppleContinue;
	public GameObject runCameraObj, dummyLookObj;
	/// <summary>
	/// Drawn in startBowl as Range(1, 11) &gt; 8. Range gives 1 to 10 and only 9 and 10 pass, so it
	/// is true on about 2 balls in 10.
	/// </summary>
	internal bool slideCollectChance = false;
	private int swingType;
	public ChangePicthType picthTypeChange;

	public bool noballWktDissapp, noballcatchDissapp;
	public GameObject PlayerInfoShow;
	public Canvas mainCanvas;
	public GameObject scoreCardObj_sim;

	public bool isInnEnd;
	/// <summary>
	/// Wicket retries left for the player's batsman in career play. chkRetryWicketChance requires
	/// it above zero, and watchAdsToSkip spends one.
	/// </summary>
	private int isMyWktcount = 2;
	
	public Special_Effects EffectScript;
	public Camera mainCam, mainUMPCam;
	public bool isSkipOver, isSkipInn, issimulationRun;
	/// <summary>
	/// Pause between chained simulated balls in startSimulation. changedelay replaces it.
	/// </summary>
	private WaitForSeconds simulationdelay = new WaitForSeconds(0.5f);
	public waganwheel wagon;
	public hackeye hackEyeFn;
	public GameObject selectBowler, minimap, cutscene;
	private bool isdrsStart;
	public GameObject drsUIObj;
	public int LastRun;

	public bool isFinalTut;
	public GameObject tutorial_panel;
	public bool isGoalShown,isTutHand,isArrow, isRunTut;
	public GameObject GamefadeObj;

	public GameObject select_batsman, run_btn, cancel_btn;
	public GameObject stadium;
	public gameSounds sounds_game;
	private GameObject _detailObj;
	public GameObject bowlSideChanger;
	public GameObject over_Change_Arrow, other_Change_arrow;
	/// <summary>
	/// Counts six and four signals. When it exceeds 4 at a non-simulated reset it is zeroed and the
	/// field-change cutscene plays.
	/// </summary>
	private int boundryCount_continuous=0;
	public bool isSkipAllCutScene;
	public bool istauntingstart;
	/// <summary>
	/// Scratch result shared by isGoalPlay, isCutSceneShown, isUmpireSignalShown and
	/// isSimulatorRun. Each of them resets it to false before deciding.
	/// </summary>
	private bool returnVal_bool;

	/// <summary>
	/// Latches so that only the first SetWicket or hitBountry call of a ball counts. resetAllObj
	/// clears both once the next ball is set up.
	/// </summary>
	private bool isWicketcalled,isboundrycalled;
	/// <summary>
	/// True while delayedresetAllObj is waiting. resetAllObj returns at its guard as long as this
	/// is set.
	/// </summary>
	public bool isdelayedresetcalled;
	private bool forceresetumpcall;
	public GameObject front_foot_btn,back_foot_btn;
	public Sprite ffDis_select, bfDis_select;
	public bool isAngleSet, isfootvalSet;
	public float bowldirection,bowlSpeed;
	public GameObject animCam;
	/// <summary>
	/// Set by thirdUmpCallStart. umpireResetAll then starts the run-out decision replay instead of
	/// a normal reset.
	/// </summary>
	private bool isthirdumpCallRunout;
	public GameObject batting_ctrl;
	public bool isSimulationWindowAct,simulationclickenable;
	/// <summary>
	/// When set, resetAllObj stops at the wicketReset panel. watchAdsToSkip and nowatchAds clear
	/// it.
	/// </summary>
	private bool isstopResetWkt;
	public GameObject wicketReset,goalIcon,goalAlert;
	public Text goaldialog,notificationBox;
	public string myBatNotification,mybowlnotification;
	public GameObject noti_Obj, innbreaknotiObj;
	public bool isBatNotiShown, isBowlnotiShown,isNotiAvailable;
	public bool isforceapplied;
	public GameObject testInfoBox;
	public Text testInfo_txt;
	/// <summary>
	/// True while a Test break notice is up. It holds off the simulation chain and another break,
	/// and endofBreak clears it.
	/// </summary>
	private bool isOverBreak;
	public GameObject _fieldParent, _batparent;

	/// <summary>
	/// Tour ids, compared with getCurrentTour()[1], for which goals are shown.
	/// </summary>
	private string[] GoalPlayTours = { "div3", "div2", "div1", "div" };

	int[] resetbatids = { 0,1};


	//reset defaults
	void Start ()
	{
		// All setup runs from here when the scene starts.
		startLoadBasicValues();
	}

	/// <summary>
	/// Loads match state before anything else because nearly every other method reads
	/// MatchDetail_val and ScoreCard.
	/// </summary>
	public void startLoadBasicValues()
	{
		// GameObject.Find returns null when no object has this name, so the next line would throw
		// if the MatchDetail object is missing from the scene.
		_detailObj = GameObject.Find("MatchDetail");
		MatchDetail_val = _detailObj.GetComponent<MatchDetail>();
		ScoreCard = _detailObj.GetComponent<ScoreCardManager>();
		// Gives the scorecard a way back to this manager.
		ScoreCard.manager= gameObject.GetComponent<GameManager>();
		ScoreCard.resetadsBallcount();
		if(MatchDetail_val.getStadium())
		{
		}
		stadium.GetComponent<stadiumflagShower>().changeFlagforStadium(MatchDetail_val);
		// Draws this match's declaration targets once. getDeclareVal reads them later.
		changeDeclareValues();
		isGoalPlay();
		activateCTRL();

		ScoreCard.resetAll();
		// In the selection match isSkipInn is set from the start, so isSimulatorRun reports true
		// whenever the team is bowling.
		if (MatchDetail_val.match_id == "selection")
        {
			isSkipInn = true;
        }
		// An interstitial ad is shown on load, except in tutorials and the selection match.
		if(!MatchDetail_val.isTutorialPlay&& MatchDetail_val.match_id != "selection")
        {
			MatchDetail_val.adsApi.ShowNormalAd();
		}
	}
	//joystrick
	public void activateCTRL()
	{

		// Writes the first-run defaults once, guarded by the isfirstsettingdone key. delayedStart
		// parses JoystrickControl with bool.Parse, so this default must exist before the first
		// ball.
		if (PlayerPrefs.GetString("isfirstsettingdone", "no") == "no")
		{
			PlayerPrefs.SetString("JoystrickControl", "false");
			PlayerPrefs.SetInt("currentQuality", 1);
			PlayerPrefs.SetString("soundSetting", "true");
			batting_ctrl.SetActive(true);
			PlayerPrefs.SetString("isfirstsettingdone", "yes");
		}
		
	}
	
	//goalstatus
	public void isGoalPlay()
	{
		// Goals are turned on only outside quick play, when the tour id at index 1 of
		// getCurrentTour() is one of GoalPlayTours.
		returnVal_bool = false;
		// May run before startLoadBasicValues has stored MatchDetail, so the object is looked up
		// again here.
		if (!MatchDetail_val)
		{
			_detailObj = GameObject.Find("MatchDetail");
			MatchDetail_val = _detailObj.GetComponent<MatchDetail>();
		}
		if (!MatchDetail_val.isquickplay)
		{
			for (int a = 0; a < GoalPlayTours.Length; a++)
			{
				if (GoalPlayTours[a] == MatchDetail_val.getCurrentTour()[1])
				{
					returnVal_bool = true;
				}
			}
			isGoalShown = returnVal_bool;
			// Hands this GameObject to goals so it can load the goal details for this match.
			_detailObj.GetComponent<goals>().getAllGoalDetail(this.gameObject);
		}
	}
	public void setGoalComponent(goals val)
    {
		// Gives gameMessages the goals component it shows messages from.
		gameObject.GetComponent<gameMessages>().goal_obj = val;
    }

	public void startBowl()
	{
		// Restores normal speed, because tutorial hands, pauseTime and notifications can leave
		// timeScale at 0.
		Time.timeScale = 1f;
		// Opens the ball. Runs are unposted until a boundary, wicket, extra or the final reset
		// sets this back to true.
		isScoreSubmit = false;
		slideCollectChance = UnityEngine.Random.Range(1, 11) > 8 ? true : false;

		striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
		nonstriker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);

		striker.GetComponent<BattingAnimations>().Ball = ball;
		striker.GetComponent<BattingAnimations>().Ball_marker = bowlmarker;
		// Bat power is chosen in layers, and later steps override earlier ones. First comes the
		// format table at the current bat index; then the selection match, all-play and the career
		// bonus. When the opponent bats, a random entry replaces it all. Example: a career T20 in
		// div2 with bat 3 gives 0.65 + 0.1 = 0.75.
		if(MatchDetail_val.isTestMatch)
        {
			striker.GetComponent<BattingAnimations>().bat_power = batPowerforGame_test[MatchDetail_val.myInventry.myCurrentBat];
		}
		else if (MatchDetail_val.getMaxOvers() <= 21)
		{
			striker.GetComponent<BattingAnimations>().bat_power = batPowerforGame_t20[MatchDetail_val.myInventry.myCurrentBat];
		}
		else
		{
			striker.GetComponent<BattingAnimations>().bat_power = batPowerforGame_50[MatchDetail_val.myInventry.myCurrentBat];
		}

		if (MatchDetail_val.match_id == "selection")
		{
			// The selection match fixes the bat at index 1 of the T20 table, 0.55.
			striker.GetComponent<BattingAnimations>().bat_power = batPowerforGame_t20[1];
		}


		if (MatchDetail_val.isAllPlay)
		{
			striker.GetComponent<BattingAnimations>().bat_power = batpower_quick;
		}
        if (MatchDetail_val.lastClicked == "career")
        {
			// Career play in div3 or div2 adds 0.1 to whatever power was chosen above.
			if(MatchDetail_val.getCurrentTour()[1] == "div3" || MatchDetail_val.getCurrentTour()[1] == "div2")
            {
				striker.GetComponent<BattingAnimations>().bat_power+=0.1f;
			}
        }
		// When the opponent bats, its power is taken at random from index 1 or 2, since the int
		// Range excludes its upper bound. This discards the bonus above.
		if (ScoreCard.currentInn != ScoreCard.myInn)
		{
			if (MatchDetail_val.isTestMatch)
			{
				striker.GetComponent<BattingAnimations>().bat_power = batPowerforGame_test[UnityEngine.Random.Range(1, 3)];
			}
			else if (MatchDetail_val.getMaxOvers() <= 21)
			{
				striker.GetComponent<BattingAnimations>().bat_power = batPowerforGame_t20[UnityEngine.Random.Range(1, 3)];
			}
			else
			{
				striker.GetComponent<BattingAnimations>().bat_power = batPowerforGame_50[UnityEngine.Random.Range(1, 3)];
			}
		}
		// With the hawk-eye item the pitch marker shows at once. Otherwise the batting player sees
		// it only after showMarker's 2.4 seconds.
		if (MatchDetail_val.myInventry.useHawkEye)
        {
			bowlmarker.SetActive(true);
		}
		if(!MatchDetail_val.isTutorialPlay)
        {
			if(MatchDetail_val.getCurrentInnings() ==  MatchDetail_val.myInnings)
            {
				set1_bat.SetActive(true);
            }
			else
            {
				set1_bat.SetActive(false);
            }
			set2_bat.SetActive(false);
		}
		
		// Recording, the run-up and the camera start in this coroutine while the rest of startBowl
		// runs on.
		StartCoroutine(delayedStart());
		if (MatchDetail_val.getCurrentInnings() == MatchDetail_val.myInnings)
		{
			minimap.SetActive(true);
			joystick.GetComponent<Joystick>().isStartPlay = false;
			StartCoroutine(showMarker());
			// Range(0, 100) > 98 passes only for 99, so a surprise no ball comes on about 1 ball
			// in 100. This happens only in the player's batting innings, outside tutorials and
			// after more than 6 balls.
			if (UnityEngine.Random.Range(0, 100) > 98 && !MatchDetail_val.isTutorialPlay && ScoreCard.mytotalBall > 6)
			{
				_noBall = true;
			}
		}
		else
        {
			// The opponent's striker plays by itself.
			striker.GetComponent<BattingAnimations>().isAuto = true;
        }
		// Simulated balls get no start-up commentary. The ball-count array is picked by innings:
		// currentInn below 3 uses the first-innings arrays, and a Test's third and fourth innings
		// use the _inn2 arrays.
		if(!issimulationRun)
        {
			ScoreCard.isSweepBowler = false;
			if (ScoreCard.currentInn == ScoreCard.myInn)
			{
				if (ScoreCard.currentInn < 3)
				{
					sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_myteam[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
				}
				else
				{
					sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_myteam_inn2[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
				}
			}
			else
			{
				if (ScoreCard.currentInn < 3)
				{
					sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_oppteam[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
				}
				else
				{
					sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_oppteam_inn2[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
				}
			}
		}
		
	}
	/// <summary>
	/// Shows the pitch marker for the batting player once the bowler is part-way into the run-up.
	/// </summary>
	IEnumerator showMarker()
    {
		yield return new WaitForSeconds(2.4f);
		bowlmarker.SetActive(true);
	}

	public void noballForBowl(bool val)
    {
		_noBall = val;
	}

	/// <summary>
	/// Recording starts before any wait so the replay covers the whole delivery.
	/// </summary>
	IEnumerator delayedStart()
	{
		startRecord();
		bat_ui.SetActive(true);
		if (MatchDetail_val.getCurrentInnings() == MatchDetail_val.myInnings)
		{
			set1_bat.SetActive(true);
			joystick.SetActive(true);
			// With joystick control the stick image is hidden and the move and foot buttons are
			// shown. Without it the stick image is shown and those buttons are hidden.
			if (bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
			{
				joystick.GetComponent<UnityEngine.UI.Image>().enabled = false;
				moveBtn.SetActive(true);
				front_foot_btn.SetActive(true);
				back_foot_btn.SetActive(true);
			}
			else
			{
				joystick.GetComponent<UnityEngine.UI.Image>().enabled = true;
				moveBtn.SetActive(false);
				front_foot_btn.SetActive(false);
				back_foot_btn.SetActive(false);
			}
			joystick.GetComponent<Joystick>().JoystrickOnOff(true);
		}
		else
		{
			set1_bat.SetActive(false);
		}
		set2_bat.SetActive(false);
		// Two seconds pass before the bowler starts running in.
		yield return new WaitForSeconds(2f);
		sounds_game.bowlerRunup();
		Bowler.GetComponent<Bowler>().startBowl();
		Bowler.GetComponent<Bowler>().Keeper = this.keeper;
		_fieldingManager.StartWalkin();
		nonstriker.GetComponent<nonstrikerAnims>().readytoRun();
		keeper.GetComponent<WicketKeeper>().readytoKeep();
		// This coroutine waits seven seconds, and nothing follows the wait.
		StartCoroutine(removeafter10sec());
		striker.GetComponent<BattingAnimations>().readyToBat();
		striker.GetComponent<BattingAnimations>().isEnableBodyHit(false);
		// The tutorial hand freezes time here with timeScale 0. It stays frozen until something
		// sets it back, such as PlayTime, accorNormal or the next startBowl.
		if (this.isTutHand)
		{
			tutorial_panel.SetActive(true);
			set1_bat.SetActive(true);
			set2_bat.SetActive(false);
			bat_ui.SetActive(true);
			Time.timeScale = 0f;
		}
		else if (this.isArrow)
		{
			set1_bat.SetActive(false);
		}
		// Fast bowlers get one more second before the camera follows the delivery.
		if(isFastBowl)
        {
			yield return new WaitForSeconds(1f);
		}
		mainCamObject.GetComponent<CameraScript>().StartBowl();
	}

	IEnumerator removeafter10sec()
	{
		yield return new WaitForSeconds(7f);
	}
	//hitstatus
	public void hitBountry(int val)
	{
		// The first boundary call of a ball is the only one counted. Calls while a cutscene is
		// active are ignored.
		if (isboundrycalled || cutscene.activeInHierarchy)
        {
			return;
        }
		isboundrycalled = true;
		if (ScoreCard.currentInn == ScoreCard.myInn)
		{
			// Boundaries in the player's batting innings queue a replay for resetAllObj.
			isShowReplay = true;
		}
        if (val == 6)
        {
            _isSix = true;
            if (ScoreCard.currentInn == ScoreCard.myInn)
            {
                ScoreCard.myInn_totsix = ScoreCard.myInn_totsix + 1;
                ScoreCard.sixCount_myteam[ScoreCard.strikerId]++;
            }
            else
            {
                ScoreCard.sixCount_oppteam[ScoreCard.strikerId]++;
            }
        }
        else if (val == 4)
        {
            _isFour = true;
            if (ScoreCard.currentInn == ScoreCard.myInn)
            {
                ScoreCard.myInn_totfour++;
                isShowReplay = true;
                ScoreCard.fourCount_myteam[ScoreCard.strikerId]++;
            }
            else
            {
                ScoreCard.fourCount_oppteam[ScoreCard.strikerId]++;
            }
        }
		// Runs taken while the ball went to the rope are dropped; the boundary value replaces
		// them.
		striker.GetComponent<BattingAnimations>().Run = 0;
		ScoreCard.addScore(val);
		LastRun = val;
		// The runs are posted here, so the final reset must not add the striker's Run again.
		isScoreSubmit = true;
	}

	public void wideCall()
	{
		_isWide = true;
	}
	

	/// <summary>
	/// Continues after an umpire signal. It waits half a second and does nothing while a replay
	/// runs.
	/// </summary>
	IEnumerator umpireResetAll()
	{
		isresetStart = false;
		yield return new WaitForSeconds(0.5f);
		if (!replayManager.isstartReplay)
		{
			maskforUmpAnim(false);
			// A third-umpire run-out call goes on to the decision replay, which starts
			// umpireDesisionforrunout.
			if(isthirdumpCallRunout)
            {
				isthirdumpCallRunout = false;
				replayManager.isstartReplay = true;
				mainCamObject.GetComponent<CameraScript>().hideandEnableScreenCam(true);
				mainCamObject.GetComponent<CameraScript>().resetlookobj();
				mainCamObject.GetComponent<CameraScript>().hideumpCam();
				replayManager.startReplay("umpireDesisionforrunout");
			}
			else if (!isdrsStart || (ScoreCard.currentInn != ScoreCard.myInn) || PlayerInfoShow.GetComponent<playerInfoCutscene>().DrsBending < 1)
			{
				GamefadeObj.SetActive(true);

				if (isAppleContinue)
				{
					isAppleContinue = false;
					PlayerInfoShow.GetComponent<playerInfoCutscene>().bowlerApple_lbw_countinue();
				}
				else if (noballWktDissapp)
				{
					noballWktDissapp = false;
					PlayerInfoShow.GetComponent<playerInfoCutscene>().noballWktDissappoint();
				}
				else if (noballcatchDissapp)
				{
					noballcatchDissapp = false;
					PlayerInfoShow.GetComponent<playerInfoCutscene>().captondissAppoint();
				}
				else if (!isInnEnd)
				{
					mainUMPCam.enabled = false;
					replayManager.isstartReplay = false;
					mainCam.enabled = true;
					PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
					cutscene.SetActive(false);
					resetAllObj();
				}

				isdrsStart = false;
			}
			else
			{
				isdrsStart = false;
				mainCam.enabled = true;
				isAppleContinue = false;
				cutscene.SetActive(false);
				PlayerInfoShow.GetComponent<playerInfoCutscene>().DRSStart();
			}
		}
	}

	public void hideReplay()
	{
		isShowReplay = false;
	}

	/// <summary>
	/// Decides whether story cutscenes play. In all-play they always do. In the player's batting
	/// innings they play while the player's batsman is at the crease, or on a wicket call when he
	/// is the one just out. When bowling they play only on wicket calls while the player's id is
	/// the current bowler.
	/// </summary>
	public bool isCutSceneShown(bool iswicketCall)
	{
		returnVal_bool = false;
		if (MatchDetail_val.isAllPlay)
		{
			returnVal_bool = true;
		}
		else if (ScoreCard.currentInn == MatchDetail_val.myInnings)
		{
			if (ScoreCard.batsman1Id == MatchDetail_val.myBat_id || ScoreCard.batsman2Id == MatchDetail_val.myBat_id)
			{
				returnVal_bool = true;
			}
			else if (iswicketCall && ScoreCard.lastWkt == MatchDetail_val.myBat_id)
			{
				returnVal_bool = true;
			}
		}
		else if (iswicketCall && ScoreCard.currentBowlerId == MatchDetail_val.myBat_id)
		{
			returnVal_bool = true;
		}

		return returnVal_bool;
	}
	//umpire
	public bool isUmpireSignalShown(bool iswicketCall)
	{
		returnVal_bool = false;
		if(!issimulationRun)
        {
			returnVal_bool = true;
		}
		return returnVal_bool;
	}
	//simulation
	public bool isSimulatorRun()
	{
		returnVal_bool = false;
		if (!MatchDetail_val.isAllPlay)
		{
			if (ScoreCard.currentInn == MatchDetail_val.myInnings)
			{
				if (ScoreCard.strikerId != MatchDetail_val.myBat_id)
				{
					returnVal_bool = true;
				}
			}
			else
			{
				// Example: in the bowling innings with myBat_id 7 and currentBowlerId 2, this ball
				// is simulated.
				if (ScoreCard.currentBowlerId != MatchDetail_val.myBat_id || MatchDetail_val.getCurrentTour()[1] == "selection")
				{
					returnVal_bool = true;
				}
				if (isSkipInn || isSkipOver)
				{
					returnVal_bool = true;
				}
			}
		}
		else if (isSkipInn || isSkipOver)
		{
			returnVal_bool = true;
		}
		return returnVal_bool;
	}

    /// <summary>
    /// Striker id when the current simulated ball was drawn. It is needed because the simulated
    /// runs may have crossed the batsmen before addBall runs.
    /// </summary>
    int facingId;
    //ResetAll
    public void resetAllObj()
    {
		// Nothing runs while a selection panel, the umpire camera, a cutscene, a replay or a
		// delayed reset is active. Those flows call this method again when they finish.
		if (select_batsman.activeInHierarchy || selectBowler.activeInHierarchy || mainUMPCam.enabled || cutscene.activeInHierarchy || PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun || PlayerInfoShow.GetComponent<playerInfoCutscene>().isStartCutsceneRun || PlayerInfoShow.GetComponent<playerInfoCutscene>().istoureendCutsceneRun || replayManager.isstartReplay || isdelayedresetcalled)
			return;

		endRecord();
		// At the innings end or during a replay the recording is stopped and the method returns.
		// Only the innings end brings the canvas back.
		if (isInnEnd || replayManager.isstartReplay)
		{
			if (isInnEnd)
			{
				mainCanvas.enabled = true;
			}
			return;
		}
		goalIcon.SetActive(false);
		isforceapplied = false;
		isAngleSet = false;
		joystick.GetComponent<Joystick>().resetjoystick();
		bowlSideChanger.SetActive(false);
		ball.SetActive(true);

		isTutHand = false;
		isArrow = false;
		isRunTut = false;

		bowlmarker.SetActive(false);
		maskforUmpAnim(false);

		PlayerInfoShow.GetComponent<playerInfoCutscene>().cutsceneBrain.SetActive(true);
		mainUmp.GetComponent<Animator>().Rebind();
		ball.GetComponent<BallScript>().rotationCheck(false);
		runCameraObj.SetActive(false);
		stumps.GetComponent<animStump>().resetStump();
		restumpireAnim();
		ball.GetComponent<TrailRenderer>().enabled = false;
		ball.GetComponent<BallScript>().isHitGround = false;
		striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
		// In the player's first 6 balls the no-ball and free-hit flags are cleared, which matches
		// the rule in startBowl that a surprise no ball comes only after 6 balls.
		if (ScoreCard.currentInn == ScoreCard.myInn)
		{
			if (ScoreCard.mytotalBall < 6)
			{
				_noBall = false;
				_freeHit = false;
			}
		}
		else
		{
			isdrsStart = false;
		}
		// A pending review takes over the reset and hands control to the DRS cutscene.
		if (isdrsStart)
		{
			isShowReplay = false;
			isdrsStart = false;
			mainCam.enabled = true;
			cutscene.SetActive(false);
			PlayerInfoShow.GetComponent<playerInfoCutscene>().DRSStart();
			return;
		}
		// Signal phase, for played balls only. This pass posts the wicket, extra or boundary,
		// starts the umpire animation and returns. The flags are cleared on the way, so the next
		// pass falls through to the stages below.
		if (!issimulationRun)
		{
			if (_isOut || _noBall || _isWide || _isFour || _isSix || _freeHit)
			{

				bool iswicketCall = isUmpireSignalShown(_isOut);
				if (_isOut)
				{
					// An lbw clears the retry stop that SetWicket may have set, so no retry panel
					// follows an lbw.
					if (_wicketType == "lbw")
					{
						isstopResetWkt = false;
					}
					switch (_wicketType)
					{
						// A run-out falls to the striker or the non-striker by the parity of runs
						// taken and the end that was hit. With the keeper's end hit the striker is
						// out on an odd Run; otherwise on an even Run. Example: Run 1 with
						// isKeeperhitstump gives the striker.
						case "runOut":
							sounds_game.runoutComm(false, true);
							if (isKeeperhitstump)
							{
								_isStrikerOut = false;
								if ((striker.GetComponent<BattingAnimations>().Run % 2) > 0)
								{
									_isStrikerOut = true;
								}
							}
							else
							{
								_isStrikerOut = false;
								if ((striker.GetComponent<BattingAnimations>().Run % 2) == 0)
								{
									_isStrikerOut = true;
								}
							}
							ScoreCard.addWicket(_isStrikerOut, true, false, false);

							break;
						case "bowled":
							ScoreCard.addWicket(_isStrikerOut, false, false, true);
							break;
						case "catch":
							ScoreCard.addWicket(_isStrikerOut, false, true , false);

							break;
						case "lbw":
							// An lbw is recorded with the same addWicket flags as a catch.
							ScoreCard.addWicket(_isStrikerOut, false, true, false);

							break;
					}
					// The wicket ball carries no runs, so the score counts as submitted.
					_isOut = false;
					LastRun = 0;
					isScoreSubmit = true;

					// Both spellings of a bowled dismissal lead to the bowler cutscene when
					// cutscenes apply.
					if (_wicketType == "bold" || _wicketType == "bowled")
					{
						if (isCutSceneShown(true))
						{
							PlayerInfoShow.GetComponent<playerInfoCutscene>().bowlerApple_Catch();
							noballcatchDissapp = false;
							return;
						}
					}
					// A keeper catch goes straight to the umpire signal and the out effect. Other
					// catches go to the bowler cutscene when cutscenes apply.
					if (_wicketType == "catch" && iskeepercatch && isCutSceneShown(true))
					{
						maskforUmpAnim(true);
						GamefadeObj.SetActive(true);
						if (!isWkRunout)
						{
							mainUmp.GetComponent<Animator>().SetBool("out", true);
						}
						else
						{
							secondUmp.GetComponent<Animator>().SetBool("out", true);
						}
						EffectScript.start_special_anim("out");
						sounds_game.playUmpSound("out");
					}
					else
					{
						if (_wicketType == "catch")
						{
							if (isCutSceneShown(true))
							{
								PlayerInfoShow.GetComponent<playerInfoCutscene>().bowlerApple_Catch();
								noballcatchDissapp = false;
								return;
							}
						}
						// An lbw against the player's team in the country, bbl or ipl tours arms a
						// DRS review, which umpireResetAll reads through isdrsStart and
						// isAppleContinue.
						if (_wicketType == "lbw")
						{
							if (ScoreCard.currentInn == ScoreCard.myInn)
							{
								if (ScoreCard.getTournameforsave() == "country" || ScoreCard.getTournameforsave() == "bbl" || ScoreCard.getTournameforsave() == "ipl")
								{
									isAppleContinue = true;
									isdrsStart = true;
								}
							}
						}
						maskforUmpAnim(true);
						sounds_game.lbwComm(false, true);
						GamefadeObj.SetActive(true);
						// isWkRunout makes the second umpire give the signal instead of the main
						// one.
						if (!isWkRunout)
						{
							mainUmp.GetComponent<Animator>().SetBool("out", true);
						}
						else
						{
							secondUmp.GetComponent<Animator>().SetBool("out", true);
						}
						sounds_game.playUmpSound("out");
					}
				}
				//when call no ball umpire anims start
				if (_noBall)
				{
					maskforUmpAnim(true);
					isValidBall = false;
					ScoreCard.addExtra("nb");
					mainUmp.GetComponent<Animator>().SetBool("noball", true);
					EffectScript.start_special_anim("noball");
					_isWide = false;
					_isAddBall = false;

					ScoreCard.thisoverBallCount++;
					// Outside Tests the next ball is a free hit.
					if (!MatchDetail_val.isTestMatch)
					{
						_freeHit = true;
						isFreehit = true;
					}
					_noBall = false;
					// With no runs taken the ball is settled now. Otherwise the runs stay unposted
					// and are added from the striker's Run on a later pass.
					if (striker.GetComponent<BattingAnimations>().Run == 0)
					{
						LastRun = 0;
						isScoreSubmit = true;
					}
				}
				//when call wide umire animstart
				if (_isWide)
				{
					sounds_game.ExtraComm("wide");
					maskforUmpAnim(true);
					isValidBall = false;
					ScoreCard.addExtra("wd");
					mainUmp.GetComponent<Animator>().SetBool("wide", true);
					_isWide = false;
					_isAddBall = false;
					ScoreCard.thisoverBallCount++;
					// A wide during a free hit keeps the free hit for the next ball and shows its
					// effect again.
					if (isFreehit)
					{
						_freeHit = true;
						EffectScript.start_special_anim("freehit");
					}
					if (striker.GetComponent<BattingAnimations>().Run == 0)
					{
						LastRun = 0;
						isScoreSubmit = true;
					}
				}
				//when call six
				if (_isSix)
				{
					forceresetumpcall = true;
					sounds_game.playUmpSound("six");
					maskforUmpAnim(true);
					GamefadeObj.SetActive(true);
					mainUmp.GetComponent<Animator>().SetBool("six", true);
					EffectScript.start_special_anim("six");
					_isSix = false;
					boundryCount_continuous++;
				}
				//when call four
				if (_isFour)
				{
					forceresetumpcall = true;
					sounds_game.playUmpSound("four");
					maskforUmpAnim(true);
					GamefadeObj.SetActive(true);
					mainUmp.GetComponent<Animator>().SetBool("four", true);
					EffectScript.start_special_anim("four");
					_isFour = false;
					boundryCount_continuous++;
				}
				//when call freehitapply
				if (_freeHit)
				{
					sounds_game.playUmpSound("freehit");
					maskforUmpAnim(true);
					GamefadeObj.SetActive(true);
					mainUmp.GetComponent<Animator>().SetBool("freehit", true);
					EffectScript.start_special_anim("freehit");
					_freeHit = false;
					sounds_game.ExtraComm("freehit");
				}
				//umpirecall start
				if (iswicketCall)
				{
					maskforUmpAnim(true);
					if (!isWkRunout)
					{
						mainCamObject.GetComponent<CameraScript>().ShowMainUmpCam();
					}
					else
					{
						mainCamObject.GetComponent<CameraScript>().showSecondUmpCam();
					}
				}
				else
				{
					resetAllObj();
				}
				isresetStart = false;
				return;
			}
		}
		// A queued taunt cutscene takes this pass.
		if(istauntingstart)
        {
			istauntingstart = false;
			PlayerInfoShow.SetActive(true);
			PlayerInfoShow.GetComponent<playerInfoCutscene>().bowlertaunting();
			return;
		}
		// A not-out decision shows the main umpire and returns. Both flags are cleared first so
		// the next pass moves on.
		if (_isNotOut || _isNotOut_lbw)
		{
			if (_isNotOut_lbw)
			{
				sounds_game.lbwComm(false, false);
			}
			else
			{
				sounds_game.runoutComm(false, false);
			}
			_isNotOut = false;
			_isNotOut_lbw = false;
			maskforUmpAnim(true);
			mainCamObject.GetComponent<CameraScript>().ShowMainUmpCam();
			GamefadeObj.SetActive(true);
			mainUmp.GetComponent<Animator>().SetBool("isNotOut", true);
			maskforUmpAnim(true);
			mainCamObject.GetComponent<CameraScript>().ShowMainUmpCam();
			return;
		}
		// The queued replay runs, and endReplaySystem comes back here when it ends.
		if (isShowReplay && !issimulationRun)
		{
			GamefadeObj.SetActive(true);
			startReplay();
			return;
		}
		// A wicket the player may retry stops here until watchAdsToSkip or nowatchAds clears the
		// flag and resets again.
		if (isstopResetWkt)
        {
			wicketReset.SetActive(true);
			return;
        }
		if (ScoreCard.isGameEnd)
		{
			showMatchSummary();
			return;
		}


		// From here on the next ball is prepared, and any remaining runs and the ball count are
		// posted.
		if (ball.GetComponent<BallScript>())
		{
			ball.GetComponent<BallScript>().enabled = true;
		}
		bowlmarker.GetComponent<BoxCollider>().enabled = true;
		mainCam.enabled = true;
		mainCamObject.GetComponent<CameraScript>().deactivateforReplay();
		if (_isAddBall)
		{
			// A simulated ball counts for the batsman who faced it: its runs, added when it was
			// simulated, may have crossed the batsmen since.
			int crossedId = ScoreCard.strikerId;
			if (issimulationRun)
			{
				ScoreCard.strikerId = facingId;
			}
			_isAddBall = false;
			ScoreCard.addBall();
			// The crossed striker is restored only while the innings goes on.
			if (issimulationRun && !isInnEnd)
			{
				ScoreCard.strikerId = crossedId;
			}
		}
		// Runs not yet posted by a boundary, wicket or zero-run extra are added from the striker's
		// Run, which includes runs scored off a no ball.
		if (!isScoreSubmit)
		{
			LastRun = striker.GetComponent<BattingAnimations>().Run;
			ScoreCard.addScore(striker.GetComponent<BattingAnimations>().Run);
			isScoreSubmit = true;
		}
		// A legal ball ends the free-hit run.
		if (isValidBall)
		{
			isFreehit = false;
		}

		// A value of 0 or more means a fifty or hundred celebration is due for the cutscenes
		// below.
		int celeval = ScoreCard.ischkFiftyHundredCele();
		// When cutscenes are skipped and a walkout is due, all-play and captain modes go straight
		// to batsman selection.
		if (isSkipAllCutScene)
		{
			bool walkoutval = ScoreCard.isWalkoutShown();
			if (walkoutval)
			{
				if (ScoreCard.currentInn == ScoreCard.myInn)
				{
					if (MatchDetail_val.isAllPlay || MatchDetail_val.isCap)
					{
						select_batsman.SetActive(true);
						return;
					}
				}
			}
		}

		// In the player's batting innings the bowling side follows the bowler's hand, and the
		// value set here is passed to the non-striker and the marker below.
		if (ScoreCard.currentInn == ScoreCard.myInn)
		{
			if (isRightHandBowl)
			{
				isOverSide = true;
			}
			else
			{
				isOverSide = false;
			}
		}

		// Milestone, partnership and walkout cutscenes each take the pass and return, which leaves
		// the next-ball setup for a later call.
		if (celeval >= 0 && isCutSceneShown(false)&&!issimulationRun)
		{
			PlayerInfoShow.SetActive(true);
			PlayerInfoShow.GetComponent<playerInfoCutscene>().showfiftyhundred(celeval);
			return;
		}

		//partnership start
		else if (ScoreCard.isPartnershipShow() && ScoreCard.currentInn == ScoreCard.myInn && isCutSceneShown(false) && !issimulationRun)
		{
			PlayerInfoShow.SetActive(true);
			PlayerInfoShow.GetComponent<playerInfoCutscene>().showPartnerShip();
			return;
		}

		else if (ScoreCard.isWalkoutShown() && ScoreCard.currentInn == ScoreCard.myInn && isCutSceneShown(true)&&!issimulationRun)
		{
			PlayerInfoShow.SetActive(true);
			PlayerInfoShow.GetComponent<playerInfoCutscene>().showwicketDetail();
			return;
		}


		// Marks that the next ball is being set up. The flag goes back to false at the end of this
		// method and in several cutscene and break handlers.
		isresetStart = true;
		ScoreCard.isOverEndShow(isSimulatorRun());
		isScoreSubmit = true;
		// The next bowler's type and both players' hands are read from the scorecard before the
		// animators, cameras and marker below are set up from them.
		isFastBowl = ScoreCard.isFastBowler();
		isOffSpin = ScoreCard.isOffSpin();
		isRightHandBat = ScoreCard.getStrikerHand();
		isRightHandBowl = ScoreCard.getisBowlerRightHand();
		mainCamObject.GetComponent<CameraScript>().hideandEnableScreenCam(false);
		mainCamObject.GetComponent<CameraScript>().resetCam(isFastBowl);
		// The ball goes back into the bowler's right hand at its local origin.
		ball.transform.parent = Bowler.GetComponent<Bowler>().rightHand.transform;
		ball.transform.localScale = new Vector3(10, 10, 10);
		ball.transform.localPosition = Vector3.zero;
		ball.GetComponent<SphereCollider>().radius = 0.02f;

		showRunCancelBtn(true, false);

		if (ScoreCard.currentInn == ScoreCard.myInn && !PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun && !issimulationRun && ScoreCard.isChkBowlinfoShow())
		{
			PlayerInfoShow.SetActive(true);
			PlayerInfoShow.GetComponent<playerInfoCutscene>().showBowlInfo();
		}

		ScoreCard.isbowlInfoShown = false;
		if (isRightHandBat)
		{
			striker.GetComponent<BatPossition>().isLeftHand = false;
		}
		else
		{
			striker.GetComponent<BatPossition>().isLeftHand = true;
		}
		striker.GetComponent<BattingAnimations>().bat_isright_hand = isRightHandBat;
		// Animator controllers are set from the hand and bowler-type flags just read, so this call
		// must stay after them.
		addandremoveControl(true);
		striker.GetComponent<BattingAnimations>().resetBataman();
		nonstriker.GetComponent<nonstrikerAnims>().resetNonStrikers(isOverSide);
		nonstriker.GetComponent<BatPossition>().setBatForStance(false);
		striker.GetComponent<BatPossition>().setBatForStance(true);
		Bowler.GetComponent<Bowler>().reset(isFastBowl, isOffSpin);
		_fieldingManager.ResetAll();
		bowlmarker.GetComponent<markerMovements>().HockEyeChange(isFastBowl, isOffSpin, isOverSide, isRightHandBat);
		keeper.GetComponent<WicketKeeper>().resetKeeper();
		bowlmarker.GetComponent<markerMovements>().isManualMove = false;
		mainCamObject.GetComponent<CameraScript>().resetCam(isFastBowl);
		striker.GetComponent<BattingAnimations>().Run = 0;
		cutscene.SetActive(false);



		isSkipAllCutScene = false;
		swingType = 0;
		// The ball is kinematic between deliveries.
		if (ball.GetComponent<Rigidbody>())
		{
			ball.GetComponent<Rigidbody>().isKinematic = true;
			// Gravity stays off until the delivery pitches (GroundCollider turns it on), so it lands on the marker.
			ball.GetComponent<Rigidbody>().useGravity = false;
		}
		if (!MatchDetail_val.isTutorialPlay)
		{
			ingameScoreObj.SetActive(true);
			ingameScore.showIngameScore();
		}

		// Per-ball flags are cleared, including the wicket and boundary latches, so the next ball
		// can raise them again.
		_ballScript.isHit = false;
		_isOut = false;
		_isSix = false;
		_isFour = false;
		_isWide = false;
		isWkRunout = false;
		isValidBall = true;
		iskeepercatch = false;
		noballcatchDissapp = false;
		noballWktDissapp = false;
		isWicketcalled = false;
		isboundrycalled = false;
		picthTypeChange.ActivatePicth();
		// When the next ball is played live, the batting or bowling controls are shown.
		if (!isSimulatorRun())
		{
			cutscene.SetActive(false);
			mainCamObject.SetActive(true);
			BowlingUIBtn.SetActive(false);
			if(MatchDetail_val.isgoalMatch|| MatchDetail_val.lastClicked == "dailyChallenge" || MatchDetail_val.lastClicked == "procricket")
            {
				goalIcon.SetActive(true);
            }
			// While the simulation window is open, the scorecard shows a play button and the
			// method returns. The live ball starts only when simulationContinue closes the window.
			if (isSimulationWindowAct&&!overEnd.activeInHierarchy)
            {
				scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().showCurrentScoreCard();
				if(ScoreCard.currentInn == ScoreCard.myInn)
                {
					notificationBox.text = myBatNotification;
					scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().Readytxt.text = "Your turn ... Get Ready to bat";
					scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().playbtn.SetActive(true);
					// Each role's notification is queued once per match. The next pass outside the
					// window shows it through isNotiAvailable and pauses time.
					if(!isBatNotiShown)
                    {
						isNotiAvailable = true;
						isBatNotiShown = true;
					}
				
				}
                else
                {
					notificationBox.text = mybowlnotification;
					scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().Readytxt.text = "Your turn ... Get Ready to bowl";
					scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().playbtn.SetActive(true);
					if (!isBowlnotiShown)
					{
						isNotiAvailable = true;
						isBowlnotiShown = true;
					}

				}
				simulationclickenable = true;
				scoreCardObj_sim.SetActive(true);
				return;
            }
            else
            {
				if (isNotiAvailable)
				{
					noti_Obj.SetActive(true);
					StartCoroutine(pauseTime());
					isNotiAvailable = false;
				}
				if (MatchDetail_val.getCurrentInnings() == MatchDetail_val.myInnings)
				{
					playBtn.SetActive(true);
					// The play button becomes clickable only after enableplayBtn's 0.25 seconds.
					playBtn.GetComponent<Button>().enabled = false;
					StartCoroutine(enableplayBtn());
					BowlingUIBtn.SetActive(false);
					bowlmarker.GetComponent<markerMovements>().isManualMove = false;
					bowlmarker.GetComponent<BoxCollider>().enabled = false;
					if (ScoreCard.isSweepBowler)
					{
						if (ScoreCard.currentInn < 3)
						{
							sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_myteam[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
						}
						else
						{
							sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_myteam_inn2[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
						}
					}
				}

				else
				{
					bowlmarker.SetActive(true);
					bowlmarker.GetComponent<BoxCollider>().enabled = true;
					BowlingUIBtn.SetActive(true);
					playBtn.SetActive(false);
					bowlSideChanger.SetActive(true);
					// The side arrows match the current bowling side.
					if (isOverSide)
					{
						over_Change_Arrow.SetActive(true);
						other_Change_arrow.SetActive(false);
					}
					else
					{
						over_Change_Arrow.SetActive(false);
						other_Change_arrow.SetActive(true);
					}
					if (ScoreCard.isSweepBowler)
					{
						if (ScoreCard.currentInn < 3)
						{
							sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_oppteam[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
						}
						else
						{
							sounds_game.bowlstartupComm(ScoreCard.thisoverBallCount, ScoreCard.ballCount, ScoreCard.BallCount_oppteam_inn2[ScoreCard.strikerId], ScoreCard.thisoverWkt, ScoreCard.thisoverRuns, ScoreCard.isSweepBowler);
						}
					}
				}
			}
		}
		// Each ball starts in normal mode; the striker and the buttons are told to match.
		isAcc = false;
		acc_btn.SetActive(false);
		normal_btn.SetActive(true);
		striker.GetComponent<BattingAnimations>().setAccstate(isAcc);
		striker.GetComponent<AvatarInfo>().setMeAsBatsman(false);
		_ballScript.resetBall();
		bat_ui.SetActive(false);
		resetUmpirePos();
		writeNames();
		mainCanvas.enabled = true;
		// The simulated flag is cleared here and set again below if the next ball is also
		// simulated.
		issimulationRun = false;
		if (MatchDetail_val.isTutorialPlay && !isFinalTut)
		{
			tutorial_panel.SetActive(true);
		}
		

		// The next ball is simulated only when no innings end, break, tutorial or selection panel
		// is in the way.
		if(isSimulatorRun() && !isInnEnd && !isOverBreak && !tutorial_panel.activeInHierarchy && !selectBowler.activeInHierarchy && !select_batsman.activeInHierarchy)
        {
			isSimulationWindowAct = true;
			BowlingUIBtn.SetActive(false);
			issimulationRun = true;
			isShowReplay = false;
			_isAddBall = true;
			scoreCardObj_sim.SetActive(true);
			score_simulater.isTest = MatchDetail_val.isTestMatch;
			score_simulater.maxOver = MatchDetail_val.getMaxOvers();
			score_simulater.currentRun = ScoreCard.getCurrentRuns();
			// Completed overs from all four innings tallies, so a Test's day counts 90 overs
			// across both teams. Example: 185 overs makes currentDay 1 + 185 / 90 = 3.
			int currentOver = (ScoreCard.mytotalBall / 6) + (ScoreCard.opptotalBall / 6)+ (ScoreCard.mytotalBall_inn2 / 6)+ (ScoreCard.opptotalBall_inn2 / 6);
			score_simulater.currentDay = 1 + currentOver / 90;
			if (ScoreCard.currentInn == ScoreCard.myInn)
			{
				if (ScoreCard.currentInn < 3)
				{
					score_simulater.currentOver = (ScoreCard.mytotalBall / 6);
					score_simulater.wicketCount = ScoreCard.myWkt;
				}
				else
				{
					score_simulater.currentOver = (ScoreCard.mytotalBall_inn2 / 6);
					score_simulater.wicketCount = ScoreCard.myWkt_inn2;
				}
			}
			else
			{
				if (ScoreCard.currentInn < 3)
				{
					score_simulater.currentOver = (ScoreCard.opptotalBall / 6);
					score_simulater.wicketCount = ScoreCard.oppWkt;
				}
				else
				{
					score_simulater.currentOver = (ScoreCard.opptotalBall_inn2 / 6);
					score_simulater.wicketCount = ScoreCard.oppWkt_inn2;
				}
				
			}
			bool isFielderOut = false;
			bool isStrikerStat = true;
			// The striker is remembered before the simulated runs can cross the batsmen; the later
			// addBall credits him.
			facingId = ScoreCard.strikerId;
			if (score_simulater.getWicket(ScoreCard.strikerId, ScoreCard.currentBowlerId))
			{
				// The dismissal falls on the striker when the simulator says so, or whenever the
				// player's batsman is at the crease. Otherwise the non-striker is run out.
				if (score_simulater.getIsStrikerWkt()||ScoreCard.batsman1Id == MatchDetail_val.myBat_id|| ScoreCard.batsman2Id == MatchDetail_val.myBat_id)
                {
					SetWicket(score_simulater.getWicketType(),true,false);
				}
				else
				{
					isFielderOut = true;
					isStrikerStat = false;
					SetWicket("runout",false,false);
					// For a run-out, runs are drawn with 3 as the argument, and an odd result
					// means the batsmen crossed, so the striker's side gets the wicket credit.
					// Example: Run 1 makes isStrikerStat true.
					striker.GetComponent<BattingAnimations>().Run =score_simulater.getRuns(3, ScoreCard.strikerId, this);
					if((striker.GetComponent<BattingAnimations>().Run%2)>0)
                    {
						isStrikerStat = true;
                    }
				}
				// A random fielder from 0 to 9 is credited.
				ScoreCard.setCurrentFielderId(UnityEngine.Random.Range(0, 10));
				ScoreCard.addWicket(isStrikerStat, isFielderOut, false, !isFielderOut);
			}
			else if (score_simulater.getWideChance())
			{
				_isAddBall = false;
				wideCall();
			}
			else
			{
				// A normal simulated ball draws its runs with 6 as the argument.
				striker.GetComponent<BattingAnimations>().Run = score_simulater.getRuns(6, ScoreCard.strikerId,this);
			}
			// Simulated 4s and 6s go through hitBountry so that boundary counts are updated; the replay
			// it asks for belongs to a live ball, so it is cleared. Other run totals are added directly.
			if(striker.GetComponent<BattingAnimations>().Run == 4 || striker.GetComponent<BattingAnimations>().Run == 6)
            {
				hitBountry(striker.GetComponent<BattingAnimations>().Run);
				isShowReplay = false;
			}
            else
            {
				ScoreCard.addScore(striker.GetComponent<BattingAnimations>().Run);
			}
			// The striker's Run is cleared so the next pass adds nothing more for this ball.
			striker.GetComponent<BattingAnimations>().Run = 0;
			noballcatchDissapp = false;
			noballWktDissapp = false;
			scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().showCurrentScoreCard();
			scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().Readytxt.text = "Wait for your turn to bat.";
			
			if(ScoreCard.currentInn == ScoreCard.myInn)
			{
				// Example: with myBat_id 4 and batsmen 5 and 6 at the crease, the player's batsman
				// has already been dismissed, so the window reads OUT!!!.
				if (ScoreCard.batsman1Id > MatchDetail_val.myBat_id || ScoreCard.batsman2Id > MatchDetail_val.myBat_id)
				{
					if (ScoreCard.batsman1Id != MatchDetail_val.myBat_id && ScoreCard.batsman2Id != MatchDetail_val.myBat_id)
					{
						scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().Readytxt.text = "OUT!!!";
					}
				}
				scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().playbtn.SetActive(false);
			}
			else
			{
				scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().Readytxt.text = "Wait for your turn to bowl.";
				scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>().playbtn.SetActive(false);
			}
			mainCam.enabled = false;
			// The chain continues only once a bowler is selected. startSimulation waits
			// simulationdelay and runs this method again.
			if (ScoreCard.isSelectBowler)
			{
				StartCoroutine(startSimulation());
			}
		}
		else
		{
			scoreCardObj_sim.SetActive(false);
			// More than 4 boundary signals since the last cutscene trigger the field-change
			// cutscene.
			if(boundryCount_continuous>4)
            {
				boundryCount_continuous = 0;
				PlayerInfoShow.SetActive(true);
				PlayerInfoShow.GetComponent<playerInfoCutscene>().fieldSetupChange();
            }
		}
		// If the striker is more than 10 units above or below the ground while the play button
		// shows, the whole reset runs again.
		if (playBtn.activeInHierarchy)
		{
			if (striker.transform.position.y > 10 || striker.transform.position.y < -10)
			{
				PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
				cutscene.SetActive(false);
				resetAllObj();
			}
		}
		isresetStart = false;
	}
    IEnumerator enableplayBtn()
    {
		yield return new WaitForSeconds(0.25f);
		playBtn.GetComponent<Button>().enabled = true;
	}

	public void changedelay(float val)
	{
		// The WaitForSeconds object is rebuilt because startSimulation yields this stored object.
		simulationdelay = new WaitForSeconds(val);
	}
	public IEnumerator startSimulation()
	{
		yield return simulationdelay;
		resetAllObj();
	}

	public void writeNames()
	{
		int val = 0;
		string bowlerName = string.Empty;
		string keeperName = string.Empty;

		// The batting side fills the striker and non-striker names, and the fielding side fills
		// the bowler, keeper and fielders.
		if (ScoreCard.currentInn == ScoreCard.myInn)
		{
			striker.GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_myteam[ScoreCard.strikerId], ScoreCard.playerJersy_No[ScoreCard.strikerId]);

			if (ScoreCard.strikerId == ScoreCard.batsman1Id)
			{
				nonstriker.GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_myteam[ScoreCard.batsman2Id], ScoreCard.playerJersy_No[ScoreCard.batsman2Id]);
			}
			else
			{
				nonstriker.GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_myteam[ScoreCard.batsman1Id], ScoreCard.playerJersy_No[ScoreCard.batsman2Id]);
			}

			// Goes through the 11 fielding players. The bowler and the keeper are skipped from the
			// fielder slots, and val counts the skips so the rest pack into fielders[a - val].
			for (int a = 0; a < 11; a++)
			{
				if (ScoreCard.currentBowlerId == a)
				{
					bowlerName = ScoreCard.playerName_oppteam[a];
					val++;

				}
				else if (keeperName == string.Empty && ScoreCard.allrounder_oppteam[a].ToLower() == "wk" || a - val >= 10)
				{
					keeperName = ScoreCard.playerName_oppteam[a];
					val++;
				}
				else
				{
					if (a - val >= 10)
					{
						break;
					}

					// If a fielder slot is missing, the exception is logged and the loop goes on.
					try
					{
						_fieldingManager.fielders[a - val].GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_oppteam[a], ScoreCard.playerJersy_No_opp[a]);
					}
					catch (Exception e)
					{
						Debug.Log(e);
					}
				}
			}

			Bowler.GetComponent<AvatarInfo>().printNames(bowlerName, ScoreCard.playerJersy_No[ScoreCard.currentBowlerId]);
			// The keeper's jersey number is always read from index 10.
			keeper.GetComponent<AvatarInfo>().printNames(keeperName, ScoreCard.playerJersy_No[10]);
		}

		else
		{
			striker.GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_oppteam[ScoreCard.strikerId], ScoreCard.playerJersy_No_opp[ScoreCard.strikerId]);
			if (ScoreCard.strikerId == ScoreCard.batsman1Id)
			{
				nonstriker.GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_oppteam[ScoreCard.batsman2Id], ScoreCard.playerJersy_No_opp[ScoreCard.batsman2Id]);
			}
			else
			{
				nonstriker.GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_oppteam[ScoreCard.batsman1Id], ScoreCard.playerJersy_No_opp[ScoreCard.batsman1Id]);
			}
			for (int a = 0; a < 11; a++)
			{
				if (ScoreCard.currentBowlerId == a)
				{
					bowlerName = ScoreCard.playerName_myteam[a];
					val++;
				}
				else if (keeperName == string.Empty && ScoreCard.allrounder_myteam[a].ToLower() == "wk" || a - val >= 10)
				{
					keeperName = ScoreCard.playerName_myteam[a];
					val++;
				}
				else
				{
					try
					{
						_fieldingManager.fielders[a - val].GetComponent<AvatarInfo>().printNames(ScoreCard.playerName_myteam[a], ScoreCard.playerJersy_No[a]);
					}
					catch (Exception e)
					{
						Debug.Log(e);
					}
				}
			}

			Bowler.GetComponent<AvatarInfo>().printNames(bowlerName, ScoreCard.playerJersy_No_opp[ScoreCard.currentBowlerId]);
			keeper.GetComponent<AvatarInfo>().printNames(keeperName, ScoreCard.playerJersy_No_opp[10]);
		}
	}

	public void addandremoveControl(bool val)
	{
		// Controllers are chosen from the batting hand, the bowling hand and the bowler type.
		// Passing false clears every controller, which showOverEnd does while the over-end screen
		// is up.
		if (val)
		{
			if (isRightHandBat)
			{
				striker.GetComponent<Animator>().runtimeAnimatorController = strikerControl;
			}
			else
			{
				striker.GetComponent<Animator>().runtimeAnimatorController = strikerControl_left;
			}
			nonstriker.GetComponent<Animator>().runtimeAnimatorController = nonstrikerControl;
			if (isRightHandBowl)
			{

				if (isFastBowl)
				{
					Bowler.GetComponent<Animator>().runtimeAnimatorController = bowlerControl;
				}
				else
				{
					Bowler.GetComponent<Animator>().runtimeAnimatorController = spin_bowlerControl;
				}
			}
			else
			{
				if (isFastBowl)
				{
					Bowler.GetComponent<Animator>().runtimeAnimatorController = bowlerControl_left;
				}
				else
				{
					Bowler.GetComponent<Animator>().runtimeAnimatorController = spin_bowlerControl_left;
				}
			}
			keeper.GetComponent<Animator>().runtimeAnimatorController = keeperControl;
			// The bowler is turned to face the keeper.
			Bowler.transform.LookAt(keeper.transform.position);
			for (int a = 0; a < _fieldingManager.fielders.Length; a++)
			{
				_fieldingManager.fielders[a].GetComponent<Animator>().runtimeAnimatorController = fielderControl;
			}
		}
		else
		{
			striker.GetComponent<Animator>().runtimeAnimatorController = null;
			nonstriker.GetComponent<Animator>().runtimeAnimatorController = null;
			Bowler.GetComponent<Animator>().runtimeAnimatorController = null;
			keeper.GetComponent<Animator>().runtimeAnimatorController = null;
			for (int a = 0; a < _fieldingManager.fielders.Length; a++)
			{
				_fieldingManager.fielders[a].GetComponent<Animator>().runtimeAnimatorController = null;
			}
		}
	}
	bool isresetStart;
	/// <summary>
	/// Waits 1.5 seconds after a keeper action, then runs the delayed reset.
	/// </summary>
	public IEnumerator delayresetKeeper()
	{
		yield return new WaitForSeconds(1.5f);
		StartCoroutine(delayedresetAllObj());
	}
	/// <summary>
	/// Only one delayed reset runs at a time. It waits 1 second, ends the wagon trace and the
	/// recording, then waits 2.5 more.
	/// </summary>
	public IEnumerator delayedresetAllObj()
	{
		if (!isdelayedresetcalled)
		{
			isdelayedresetcalled = true;
			yield return new WaitForSeconds(1f);
			wagon.endTrace();
			endRecord();
			yield return new WaitForSeconds(2.5f);
			// The flag must be cleared before resetAllObj, whose guard returns while it is set.
			isdelayedresetcalled = false;
			resetAllObj();
		}
	}

	//jersy change
	public void changeJersy()
	{
		keeper.GetComponent<AvatarInfo>().setMeAsKeeper(true, true, false);
		for (int a = 0; a < _fieldingManager.fielders.Length; a++)
		{
			if (ScoreCard.currentInn != ScoreCard.myInn)
			{
				_fieldingManager.fielders[a].GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getMyTexture());
				if (MatchDetail_val.getMyTexture_props() != null)
				{
					_fieldingManager.fielders[a].GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getMyTexture_props());
				}
			}
			else
			{
				_fieldingManager.fielders[a].GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getOppTexture());
				if (MatchDetail_val.getOppTexture_props() != null)
				{
					_fieldingManager.fielders[a].GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getOppTexture_props());
				}
			}
		}
		if (ScoreCard.currentInn != ScoreCard.myInn)
		{
			Bowler.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getMyTexture());
			if (MatchDetail_val.getMyTexture_props() != null)
			{
				Bowler.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getMyTexture_props());
			}
			striker.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getOppTexture());
			if (MatchDetail_val.getMyTexture_props() != null)
			{
				striker.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getOppTexture_props());
			}
			nonstriker.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getOppTexture());
			if (MatchDetail_val.getMyTexture_props() != null)
			{
				nonstriker.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getOppTexture_props());
			}
			keeper.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getMyTexture());
			if (MatchDetail_val.getMyTexture_props() != null)
			{
				keeper.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getMyTexture_props());
			}
		}
		else
		{
			Bowler.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getOppTexture());
			if (MatchDetail_val.getOppTexture_props() != null)
			{
				Bowler.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getOppTexture_props());
			}
			striker.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getMyTexture());
			if (MatchDetail_val.getOppTexture_props() != null)
			{
				striker.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getMyTexture_props());
			}
			nonstriker.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getMyTexture());
			if (MatchDetail_val.getOppTexture_props() != null)
			{
				nonstriker.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getMyTexture_props());
			}
			keeper.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getOppTexture());
			if (MatchDetail_val.getOppTexture_props() != null)
			{
				keeper.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getOppTexture_props());
			}
		}
	}
	//ACC
	public void setAcc(int val)
	{
		accval = val;
	}

	/// <summary>
	/// The bat's colliders are hidden before the shot starts.
	/// </summary>
	public void playShort(float angle, float foot)
	{
		striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(true);
		striker.GetComponent<BattingAnimations>().playShort(angle, foot);
	}
	public void moveBatsman(float val)
	{
		striker.GetComponent<BattingAnimations>().moveBatsmanToRightandLeft(val);
	}
	//resetMethods
	public void setDefalutValues()
	{
		PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
		isFreehit = false;
		isInnEnd = false;
		isShowReplay = false;
		_isOut = false;
		_noBall = false;
		_isWide = false;
		_isFour = false;
		_isSix = false;
		_freeHit = false;
	}

	/// <summary>
	/// Advances to the next innings and clears every per-ball flag.
	/// </summary>
	public void setScoreCard()
	{
		PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
		isFreehit = false;
		isInnEnd = false;
		isShowReplay = false;
		_isOut = false;
		_noBall = false;
		_isWide = false;
		_isFour = false;
		_isSix = false;
		_freeHit = false;
		BowlingUIBtn.SetActive(false);
		_noBall = false;
		mainCanvas.enabled = true;
		isOverSide = true;

		// In a Test the player's team's second innings becomes its innings number. After innings
		// 2, a team that batted first is given innings 3; after innings 3, a team that batted
		// second is given 4.
		if (MatchDetail_val.getCurrentInnings() == 2)
		{
			if (MatchDetail_val.myInnings == 1)
			{
				MatchDetail_val.myLastInnings = MatchDetail_val.myInnings;
				MatchDetail_val.myInnings = 3;
				ScoreCard.myInn = 3;
			}
		}
		else if (MatchDetail_val.getCurrentInnings() == 3)
		{
			if (MatchDetail_val.myInnings == 2)
			{
				MatchDetail_val.myLastInnings = MatchDetail_val.myInnings;
				MatchDetail_val.myInnings = 4;
				ScoreCard.myInn = 4;
			}
		}
		// The next innings is the current one plus one. Example: after innings 2 with myInnings 1,
		// myInnings and currentInn both become 3.
		int currentInn = MatchDetail_val.getCurrentInnings() + 1;
		ScoreCard.currentInn = currentInn;
		if (ScoreCard.currentInn == 1)
		{
			PlayerInfoShow.SetActive(true);
			PlayerInfoShow.GetComponent<playerInfoCutscene>().teamEntryStart();
		}
		if (MatchDetail_val.myInnings == ScoreCard.currentInn)
		{
			// In captain mode the player picks the batsmen when his team bats.
			if(MatchDetail_val.isCap)
            {
				select_batsman.SetActive(true);
			}
        }
		changeJersy();
		// The scorecard is switched last, after the jerseys are set.
		ScoreCard.setCurrentInnings(currentInn, gameObject.GetComponent<GameManager>());
	}
	public void continueInnCutscene()
	{
		bowlSideChanger.SetActive(false);
		// The country, ipl and bbl tours and all-play open with the team entry cutscene. Otherwise
		// the captain picks batsmen, or the two batsmen walk in.
		if (MatchDetail_val.search_id == "country" || MatchDetail_val.search_id == "ipl" || MatchDetail_val.search_id == "bbl" || MatchDetail_val.isAllPlay)
		{
			PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = true;
			PlayerInfoShow.GetComponent<playerInfoCutscene>().teamEntryStart();

		}
		else if (MatchDetail_val.myInnings == ScoreCard.currentInn)
		{
			if (MatchDetail_val.isCap)
			{
				select_batsman.SetActive(true);
			}
		}
		else
		{
			PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = true;
			PlayerInfoShow.GetComponent<playerInfoCutscene>().twobatsmanEntryStart();
		}
	}

	//InningsEnd
	public void showOverEnd()
	{
		// Collects garbage and removes every animator controller while the over-end screen is up.
		// resetAllObj puts the controllers back.
		System.GC.Collect();
		playBtn.SetActive(false);
		addandremoveControl(false);
		bat_ui.SetActive(false);
		ingameScoreObj.SetActive(false);
		BowlingUIBtn.SetActive(false);
		overEnd.SetActive(true);
		PlayerInfoShow.GetComponent<playerInfoCutscene>().overEndCutScene(true);
		// Completed overs from all four innings tallies. Every 30th over is offered to isBreak,
		// which acts only in Tests.
		int currentOver = (ScoreCard.mytotalBall / 6) + (ScoreCard.opptotalBall / 6) + (ScoreCard.mytotalBall_inn2 / 6) + (ScoreCard.opptotalBall_inn2 / 6);
		if (currentOver % 30 == 0 && currentOver != 0)
		{
			isBreak(currentOver);
		}
		// In all-play an ad shows after every even-numbered over.
		if(MatchDetail_val.isAllPlay&& currentOver%2==0&& MatchDetail_val.match_id != "selection")
        {
			MatchDetail_val.adsApi.ShowNormalAd();
		}
	}
	/// <summary>
	/// Closes the over-end screen and clears the replay and reset flags before the next over
	/// starts.
	/// </summary>
	public void ContinuetoNextOver()
	{
		overEnd.SetActive(false);
		cutscene.SetActive(false);
		PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
		PlayerInfoShow.GetComponent<playerInfoCutscene>().overEndCutScene(false);
		isSkipOver = false;
		replayManager.isstartReplay = false;
		isShowReplay = false;
		isresetStart = false;
		// The next bowler comes on at once: until the reset below puts the players back, any reset
		// (Update's, for players out of place) would otherwise find the over unfinished and show
		// its end again.
		ScoreCard.auto_selectBowler();
		StartCoroutine(continue_OverEnd());
	}
	/// <summary>
	/// Waits a tenth of a second, then resets for the next over.
	/// </summary>
	IEnumerator continue_OverEnd()
	{

		yield return new WaitForSeconds(0.1f);
		resetAllObj();
	}

	/// <summary>
	/// Ends an innings. Goal play after the player's first innings makes up the opponent's reply;
	/// other goal innings go to the final summary, and normal play shows the innings summary.
	/// </summary>
	public void showInningsSummary()
	{
		isSkipOver = false;
		isSkipInn = false;

		//goals
		isInnEnd = true;
		isShowReplay = false;
		selectBowler.SetActive(false);
		scoreCardObj_sim.SetActive(false);
		cutscene.SetActive(false);
		BowlingUIBtn.SetActive(false);
		_noBall = false;
		mainCanvas.enabled = true;
		isOverSide = true;

		_isOut = false;
		isdrsStart = false;
		_freeHit = false;
		_isWide = false;
		// The DRS reviews are reset to 3 for the next innings.
		PlayerInfoShow.GetComponent<playerInfoCutscene>().DrsBending = 3;
		if (isFinalTut)
		{
			tutorial_panel.SetActive(true);
			EndFinalTutorial();
		}
		else if (isGoalShown)
		{
			if (ScoreCard.myInn == 1)
			{

				// Range excludes its upper bound, so the opponent loses 7 or 8 wickets.
				int oppWickets = UnityEngine.Random.Range(7, 9);
				int oppRuns = MatchDetail_val._goalObj.getTeamGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) - 1;
				// The made-up total is one below the goal, but if that is more than 6 above the
				// player's total it is cut to 1 to 4 above it. Example: goal 200 and myTotal 150
				// give 199, which becomes 151 to 154.
				if (oppRuns > ScoreCard.myTotal + 6)
				{
					oppRuns = ScoreCard.myTotal + UnityEngine.Random.Range(1, 5);
				}
				ArrayList llist = simulateScores(oppRuns, 120, oppWickets, 1);
				ScoreCard.oppTotal = oppRuns;
				ScoreCard.oppWkt = oppWickets;
				ScoreCard.opptotalBall = 120;
				ScoreCard.Score_oppteam = (int[])llist[0];
				ScoreCard.BallCount_oppteam = (int[])llist[1];
				innbreaknotiObj.SetActive(true);
				StartCoroutine(pauseTime());
			}
			else
			{
				continueFinalSummary();
			}
		}
		else
		{
			InningsEnd.SetActive(true);
			InningsEnd.GetComponent<sammaryshower>().hiderStart();
		}
	}

	public void continueFinalSummary()
    {
		// The final summary reads the scorecard as if innings 2 is current.
		ScoreCard.currentInn = 2;
		innbreaknotiObj.SetActive(false);
		FinalSummary.SetActive(true);
		FinalSummary.GetComponent<sammaryshower>().hiderStart();
		if (!MatchDetail_val.isTutorialPlay && MatchDetail_val.match_id != "selection")
		{
			MatchDetail_val.adsApi.ShowNormalAd();
		}
	}

	public void showMatchSummary()
	{
		if (!MatchDetail_val.isTutorialPlay&& MatchDetail_val.match_id != "selection")
		{
			MatchDetail_val.adsApi.ShowNormalAd();
		}
		selectBowler.SetActive(false);
		isInnEnd = true;
		// The hawk-eye item is switched off when the match ends.
		MatchDetail_val.myInventry.useHawkEye = false;
		FinalSummary.SetActive(true);
		PlayerInfoShow.GetComponent<playerInfoCutscene>()._parent_cutscene.SetActive(true);
		PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = true;
		cutscene.SetActive(true);
		mainCanvas.enabled = true;
		scoreCardObj_sim.SetActive(false);
		if (isGoalShown)
		{
			// In the div3 and div2 tours a goal message follows the summary.
			if (MatchDetail_val.getCurrentTour()[1] == "div3" || MatchDetail_val.getCurrentTour()[1] == "div2")
			{
				gameObject.GetComponent<gameMessages>().isEnd = true;
				gameObject.GetComponent<gameMessages>()._detailObj = MatchDetail_val;
				gameObject.GetComponent<gameMessages>().showMessage(MatchDetail_val.myCurrentMatch);
			}
		}
	}


	//input
	public void runBetweenWKT()
	{

	}
	//acc normal
	public void accorNormal()
	{
		// Toggles the accelerated mode. The button shown after the toggle offers the other mode,
		// and the fielding manager and striker are told the new state.
		Time.timeScale = 1f;
		if (!isAcc)
		{
			isAcc = true;
			normal_btn.SetActive(true);
			acc_btn.SetActive(false);
		}
		else
		{
			isAcc = false;
			normal_btn.SetActive(false);
			acc_btn.SetActive(true);
		}
		_fieldingManager.isAcc = isAcc;
		striker.GetComponent<BattingAnimations>().setAccstate(isAcc);
	}

	public bool getAccRate()
	{
		return isAcc;
	}

	//BatFootPrePossitioning
	public void BatsManPremovement(float moveId)
	{
		striker.GetComponent<BattingAnimations>().Anim.SetFloat("moveId", moveId);
	}
	//OldRun
	public void startRun()
	{
		Time.timeScale = 1f;
		// A run starts only when both batsmen are ready. delayedRunStart checks again after 0.25
		// seconds and also that the ball is not going for a boundary.
		if (striker.GetComponent<BattingAnimations>().isreadytoRun && nonstriker.GetComponent<nonstrikerAnims>().isreadytoRun)
		{
			sounds_game.batsmanRun(true, striker.GetComponent<BattingAnimations>().Run);
			StartCoroutine(delayedRunStart());
		}
	}
    /// <summary>
    /// Sets the run and cancel buttons, which are shown one at a time: run when a run can start,
    /// cancel once running.
    /// </summary>
    public void showRunCancelBtn(bool isShowRun, bool isShowCancel)
    {
		run_btn.SetActive(isShowRun);
		cancel_btn.SetActive(isShowCancel);
	}
	public void CancelRun()
    {
		Time.timeScale = 1f;
		striker.GetComponent<BattingAnimations>().cancelRun();
		nonstriker.GetComponent<nonstrikerAnims>().cancelRun();
		sounds_game.batsmanRun(false, 0);
		showRunCancelBtn(false, false);
	}

	IEnumerator delayedRunStart()
	{
		yield return new WaitForSeconds(0.25f);
		if (striker.GetComponent<BattingAnimations>().isreadytoRun && nonstriker.GetComponent<nonstrikerAnims>().isreadytoRun && !ball.GetComponent<BallScript>().ishitBountry)
		{
			showRunCancelBtn(false, true);
			striker.GetComponent<BattingAnimations>().startRun();
			nonstriker.GetComponent<nonstrikerAnims>().startRun();
			runCameraObj.SetActive(true);
		}
	}
	/// <summary>
	/// True while either batsman is not ready to run, which is when a run-out is possible.
	/// </summary>
	public bool isRunoutChance()
	{
		bool val = false;
		if (!striker.GetComponent<BattingAnimations>().isreadytoRun || !nonstriker.GetComponent<nonstrikerAnims>().isreadytoRun)
		{
			val = true;
		}
		return val;
	}

	//track
	public void startRecord()
	{
		// Records every listed character, the ball, this object, the stumps and both bats for the
		// replay.
		replayManager.isSlowGameplay = false;
		replayManager.setBall(this.ball);
		replayManager.startRecordGame(AllCharforRecord, ball, this.gameObject, stumps, new GameObject[] { striker.GetComponent<BatPossition>().bat, nonstriker.GetComponent<BatPossition>().bat });
	}
	public void endRecord()
	{
		replayManager.isSlowGameplay = false;
		replayManager.stopRecord();
	}

	//startReplay
	public void startReplay()
	{
		// The gameplay scripts are turned off during the replay so they do not move the recorded
		// objects.
		reloadScripts(false);
		maskforUmpAnim(false);
		mainCamObject.GetComponent<CameraScript>().hideumpCam();
		mainCamObject.GetComponent<CameraScript>().deactivateforReplay();
		mainCamObject.GetComponent<CameraScript>().resetlookobj();
		replayManager.startReplay("end");
	}
	/// <summary>
	/// After the replay the scripts come back on and the delayed reset stages continue.
	/// </summary>
	public void endReplaySystem()
	{
		GamefadeObj.SetActive(true);
		PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
		replayManager.isstartReplay = false;
		isInnEnd = false;
		isShowReplay = false;
		reloadScripts(true);
		resetAllObj();
	}

	public void reloadScripts(bool val)
	{
		striker.GetComponent<BattingAnimations>().enabled = val;
		nonstriker.GetComponent<nonstrikerAnims>().enabled = val;
		for (int a = 0; a < _fieldingManager.fielders.Length; a++)
		{
			_fieldingManager.fielders[a].GetComponent<FieldingAnimations>().enabled = val;
		}
		keeper.GetComponent<WicketKeeper>().enabled = val;
		ball.GetComponent<BallScript>().enabled = val;
	}
	//wgameloops
	public void SetWicket(string type, bool isStriker, bool iskeeper = false)
	{
		if(isWicketcalled)
        {
			return;
        }
		isWicketcalled = true;
		if (!_isOut)
		{
			_wicketType = type;
			_isOut = true;
			_isStrikerOut = isStriker;
			// In career play, outside all-play and the selection search, a wicket to the player's
			// batsman may offer a retry. The check uses the batsman who is out: the striker, or
			// the other batsman of the pair.
			if (!MatchDetail_val.isAllPlay&&MatchDetail_val.lastClicked == "career"&&MatchDetail_val.search_id!="selection")
			{
				if (_isStrikerOut)
				{
					chkRetryWicketChance(ScoreCard.strikerId, new int[]{ ScoreCard.batsman1Id, ScoreCard.batsman2Id });
				}
				else
				{
					if (ScoreCard.strikerId == ScoreCard.batsman1Id)
					{
						chkRetryWicketChance(ScoreCard.batsman2Id, new int[] { ScoreCard.batsman1Id, ScoreCard.batsman2Id });
					}
					else
					{
						chkRetryWicketChance(ScoreCard.batsman1Id, new int[] { ScoreCard.batsman1Id, ScoreCard.batsman2Id });
					}
				}
			}
			iskeepercatch = iskeeper;

		}

	}
	/// <summary>
	/// Quick play goes to a scene chosen by lastClicked. Other modes show the end-of-match message
	/// instead.
	/// </summary>
	public void nextScreen_matchEnd()
	{
		if (MatchDetail_val.isquickplay)
		{
			if (MatchDetail_val.lastClicked == "procricket")
			{
				MatchDetail_val.setNextScene("MainMenu");
			}
			else if (MatchDetail_val.lastClicked == "none")
			{
				MatchDetail_val.setNextScene("Practice_Match");
			}
			else
			{
				MatchDetail_val.setNextScene("MainMenu");
			}
			MatchDetail_val.loadStart();
		}
		else
		{
			gameObject.GetComponent<gameMessages>().msg_parent.SetActive(true);
			gameObject.GetComponent<gameMessages>().isEnd = true;
			gameObject.GetComponent<gameMessages>()._detailObj = MatchDetail_val;
			gameObject.GetComponent<gameMessages>().showMessage(MatchDetail_val.myCurrentMatch);
		}
	}


	/// <summary>
	/// Builds the swing or spin vector for the delivery in the shared returnVal field, which is
	/// reset on each call. The call also logs the tournament name.
	/// </summary>
	public Vector3 getSwing()
	{
		returnVal = Vector3.zero;
		print(MatchDetail_val.Scores.getTournameforsave());
		// A fast bowler's swing depends on swingType: 1 gives a z between -60 and -90, and 2 gives
		// one between 30 and 80. In career play outside the bbl, ipl, country and div_u19_wc
		// tournaments the bands are smaller. Any other swingType, including the 0 that resetAllObj
		// sets, leaves the vector zero.
		if (isFastBowl)
		{
			if (swingType == 1)
			{
				if (MatchDetail_val.lastClicked == "career")
                {
					if (MatchDetail_val.Scores.getTournameforsave() == "bbl" || MatchDetail_val.Scores.getTournameforsave() == "ipl" || MatchDetail_val.Scores.getTournameforsave() == "country" || MatchDetail_val.Scores.getTournameforsave() == "div_u19_wc")
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(-60, -90));
					}
					else
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(-10, -20));
					}
				}
				else
                {
					returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(-60, -90));
				}
			}
			else if (swingType == 2)
			{
				if (MatchDetail_val.lastClicked == "career")
				{
					if (MatchDetail_val.Scores.getTournameforsave() == "bbl" || MatchDetail_val.Scores.getTournameforsave() == "ipl" || MatchDetail_val.Scores.getTournameforsave() == "country" || MatchDetail_val.Scores.getTournameforsave() == "div_u19_wc")
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(30, 80));
					}
					else
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(10, 30));
					}
				}
				else
				{
					returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(30, 80));
				}
			}
		}
		else
		{
			// Spin is set by how far along z the marker lies. Off spin turns more the higher the
			// z; other spin mirrors this on negative z.
			float markerpos = bowlmarker.transform.position.z;
			if (isOffSpin)
			{
				if (MatchDetail_val.lastClicked == "career")
				{
					if (MatchDetail_val.Scores.getTournameforsave() == "bbl" || MatchDetail_val.Scores.getTournameforsave() == "ipl" || MatchDetail_val.Scores.getTournameforsave() == "country" || MatchDetail_val.Scores.getTournameforsave() == "div_u19_wc")
					{
						// Example: a marker at z 0.6 falls into the band above 0.5, giving a z
						// between 0 and -50.
						if (markerpos > 1.0f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(-50, -100));
						}
						else if (markerpos > 0.75f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -70));
						}
						else if (markerpos > 0.5f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -50));
						}
						else if (markerpos > 0.25f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -30));
						}
						else if (markerpos > -0.1f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -10));
						}
						else if (markerpos > -0.2f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -5));
						}
						else
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -1));
						}
					}
					else
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(-10, -30));
					}
				}
				else
                {
					if (markerpos > 1.0f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(-50, -100));
					}
					else if (markerpos > 0.75f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -70));
					}
					else if (markerpos > 0.5f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -50));
					}
					else if (markerpos > 0.25f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -30));
					}
					else if (markerpos > -0.1f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -10));
					}
					else if (markerpos > -0.2f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -5));
					}
					else
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, -1));
					}
				}
			}
			else
			{
				if (MatchDetail_val.lastClicked == "career")
				{
					if (MatchDetail_val.Scores.getTournameforsave() == "bbl" || MatchDetail_val.Scores.getTournameforsave() == "ipl" || MatchDetail_val.Scores.getTournameforsave() == "country" || MatchDetail_val.Scores.getTournameforsave() == "div_u19_wc")
					{
						// Example: a marker at z -0.3 falls into the band below -0.25, giving a z
						// between 0 and 30.
						if (markerpos < -1.0f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(50, 100));
						}
						else if (markerpos < -0.75f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 70));
						}
						else if (markerpos < -0.5f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 50));
						}
						else if (markerpos < -0.25f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 30));
						}
						else if (markerpos < 0.1f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 10));
						}
						else if (markerpos < 0.2f)
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 5));
						}
						else
						{
							returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 1));
						}
					}
					else
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 20));
					}
				}
				else
				{
					if (markerpos < -1.0f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(50, 100));
					}
					else if (markerpos < -0.75f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 70));
					}
					else if (markerpos < -0.5f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 50));
					}
					else if (markerpos < -0.25f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 30));
					}
					else if (markerpos < 0.1f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 10));
					}
					else if (markerpos < 0.2f)
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 5));
					}
					else
					{
						returnVal = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 1));
					}
				}
			}
		}
		//smooth and straight
		switch (picthType)
		{
			case 1:
				returnVal += new Vector3(0, 50, 0);
				break;
			//full ones
			case 2:
				returnVal = Vector3.Scale(returnVal, new Vector3(1f, 1f, 1.5f));
				break;
			//straghts
			case 3:
				break;
			//shorts
			case 4:
				returnVal += new Vector3(0, -20, 0);
				break;
			//bounce
			case 5:
				returnVal = Vector3.Scale(returnVal, new Vector3(1f, 1f, 2.5f));
				break;

		}

		return returnVal;
	}
	//Onclick

	public void ChangeSides(bool val)
	{
		// Changing sides cancels a pending no ball and resets the ball.
		isOverSide = val;
		_noBall = false;
		resetAllObj();
	}
	//squad
	public void showPlayingXI()
	{
		playingXISelection.SetActive(true);
	}

	/// <summary>
	/// Overs in a Test day and between breaks. isBreak uses both.
	/// </summary>
	private int max_over_per_day = 90;
	private int test_tea_break_over = 30;

	//declare Vals
	private int declareLead = 350;
	private int declareLead_thirdInn_day3 = 350;
	private int declareLead_thirdInn_day4 = 350;
	private int declareLead_thirdInn_day5 = 350;
	private int maxDeclareVal = 600;

	/// <summary>
	/// Range excludes its upper bound. For example the first-innings limit is 450 to 599, and the
	/// third-innings leads shrink from day 3 to day 5.
	/// </summary>
	public void changeDeclareValues()
    {
		maxDeclareVal = UnityEngine.Random.Range(450, 600);
		declareLead = UnityEngine.Random.Range(150, 220);
		declareLead_thirdInn_day3 = UnityEngine.Random.Range(300, 365);
		declareLead_thirdInn_day4 = UnityEngine.Random.Range(250, 300);
		declareLead_thirdInn_day5 = UnityEngine.Random.Range(200, 250);
	}
	/// <summary>
	/// Runs at which a Test innings is declared. Both batsmen ids must be below 11; otherwise
	/// maxDeclareVal is returned.
	/// </summary>
	public int getDeclareVal()
	{
		int returnVal = maxDeclareVal;
		if (ScoreCard.batsman1Id < 11 && ScoreCard.batsman2Id < 11)
        {
			if (ScoreCard.currentInn == 1)
			{
				returnVal = maxDeclareVal;
				// When the player's batsman is at the crease in the first innings, 100 more runs
				// are allowed.
				if (ScoreCard.currentInn == ScoreCard.myInn)
				{
					if (ScoreCard.batsman1Id == MatchDetail_val.myBat_id || ScoreCard.batsman2Id == MatchDetail_val.myBat_id)
					{
						returnVal = maxDeclareVal + 100;
					}
				}
			}
			else if (ScoreCard.currentInn == 3)
			{
				// Third-innings leads depend on the day from the simulator, and the player's
				// batsman at the crease raises the lead to 600.
				if (score_simulater.currentDay > 4)
				{
					returnVal = declareLead_thirdInn_day5;
				}
				else if (score_simulater.currentDay > 3)
				{
					returnVal = declareLead_thirdInn_day4;
				}
				else
				{
					returnVal = declareLead_thirdInn_day3;
				}
				if (ScoreCard.currentInn == ScoreCard.myInn)
				{
					if (ScoreCard.batsman1Id == MatchDetail_val.myBat_id || ScoreCard.batsman2Id == MatchDetail_val.myBat_id)
					{
						returnVal = 600;
					}
				}
			}
			else
			{
				returnVal = declareLead;
				if (ScoreCard.currentInn == ScoreCard.myInn)
				{
					if (ScoreCard.batsman1Id == MatchDetail_val.myBat_id || ScoreCard.batsman2Id == MatchDetail_val.myBat_id)
					{
						returnVal = 600;
					}
				}
			}
			// The limit rises by 1000 while either batsman is close to a fifty or hundred: score %
			// 50 above 40 or score % 100 above 80. Examples: 44 and 85 both qualify, 60 does not.
			if (ScoreCard.currentInn < 3)
			{
				if (ScoreCard.currentInn == ScoreCard.myInn)
				{
					if ((ScoreCard.Score_myteam[ScoreCard.batsman1Id] % 50) > 40 || (ScoreCard.Score_myteam[ScoreCard.batsman1Id] % 100) > 80 || (ScoreCard.Score_myteam[ScoreCard.batsman2Id] % 50) > 40 || (ScoreCard.Score_myteam[ScoreCard.batsman2Id] % 100) > 80)
					{
						returnVal += 1000;
					}
				}
				else
				{
					if ((ScoreCard.Score_oppteam[ScoreCard.batsman1Id] % 50) > 40 || (ScoreCard.Score_oppteam[ScoreCard.batsman1Id] % 100) > 80 || (ScoreCard.Score_oppteam[ScoreCard.batsman2Id] % 50) > 40 || (ScoreCard.Score_oppteam[ScoreCard.batsman2Id] % 100) > 80)
					{
						returnVal += 1000;
					}
				}
			}
			else
			{
				if (ScoreCard.currentInn == ScoreCard.myInn)
				{
					if ((ScoreCard.Score_myteam_inn2[ScoreCard.batsman1Id] % 50) > 40 || (ScoreCard.Score_myteam_inn2[ScoreCard.batsman1Id] % 100) > 80 || (ScoreCard.Score_myteam_inn2[ScoreCard.batsman2Id] % 50) > 40 || (ScoreCard.Score_myteam_inn2[ScoreCard.batsman2Id] % 100) > 80)
					{
						returnVal += 1000;
					}
				}
				else
				{
					if ((ScoreCard.Score_oppteam_inn2[ScoreCard.batsman1Id] % 50) > 40 || (ScoreCard.Score_oppteam_inn2[ScoreCard.batsman1Id] % 100) > 80 || (ScoreCard.Score_oppteam_inn2[ScoreCard.batsman2Id] % 50) > 40 || (ScoreCard.Score_oppteam_inn2[ScoreCard.batsman2Id] % 100) > 80)
					{
						returnVal += 1000;
					}
				}
			}
		}
		return returnVal;
	}

	public void isBreak(int overCount)
	{
		// Acts only in Tests, never during a break, and once per over count.
		if (!MatchDetail_val.isTestMatch || isOverBreak || lastTeabreak == overCount)
		{
			return;
		}
		// Every 30 overs a notice shows. Within a 90-over day, remainder 30 is lunch, 60 is tea
		// and 0 is stumps. Example: 120 overs gives Day 2 lunch, and 180 gives Day 2 stumps.
		if (overCount % test_tea_break_over == 0)
		{
			lastTeabreak = overCount;
			testInfoBox.SetActive(true);
			if (overCount % max_over_per_day == test_tea_break_over)
			{
				testInfo_txt.text = "Day " + (overCount / max_over_per_day + 1) + " - Lunch Break";
				dayEndShown = false;
			}
			else if (overCount % max_over_per_day == (test_tea_break_over + test_tea_break_over))
			{
				testInfo_txt.text = "Day " + (overCount / max_over_per_day + 1) + " - Tea Break";
			}
			else
			{
				testInfo_txt.text = "Day " + (overCount / max_over_per_day) + " - Stumps";
				dayEndShown = true;
			}
			overEnd.SetActive(false);
		}
		isOverBreak = true;
		// With isSideChange false, endofBreak resumes play instead of ending the innings.
		isSideChange = false;
		// After 450 overs, five full days, the match ends.
		if (overCount >= (max_over_per_day * 5))
		{
			isInnEnd = true;
			SideChange("End of match");
			overEnd.SetActive(false);
			testInfoBox.SetActive(false);
			showMatchSummary();
		}
		else
		{
			StartCoroutine(endofBreak());
		}
	}

	private bool dayEndShown=false;
	private int lastTeabreak;
	/// <summary>
	/// Clears the per-ball flags, shows the notice for 3 seconds, then resumes play. If SideChange
	/// was called meanwhile it ends the innings instead, or the match after the fourth innings.
	/// </summary>
	IEnumerator endofBreak()
	{
		isAddinn = false;
		mainUMPCam.enabled = false;
		PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
		isInnEnd = false;
		replayManager.isstartReplay = false;
		isShowReplay = false;
		_isOut = false;
		_isSix = false;
		_isFour = false;
		_isWide = false;
		isWkRunout = false;
		isValidBall = true;
		noballcatchDissapp = false;
		noballWktDissapp = false;
		yield return new WaitForSeconds(3f);
		testInfoBox.SetActive(false);
		if (!isSideChange)
		{
			isSideChange = false;
			isOverBreak = false;
			resetAllObj();
		}
		else
		{
			isSideChange = false;
			isOverBreak = false;
			if(!isAddinn)
            {
				isAddinn = true;
			}
			if (ScoreCard.currentInn <= 3)
			{
				showInningsSummary();
			}
			else
			{
				showMatchSummary();
			}
			isInnEnd = true;
		}
	}
	bool isAddinn;
	bool isSideChange = false;
	/// <summary>
	/// Shows the text once per change and starts endofBreak. With no break pending it also marks
	/// the innings end.
	/// </summary>
	public void SideChange(string changeText)
	{
		if (!isSideChange)
		{
			testInfoBox.SetActive(true);
			testInfo_txt.text = changeText;
			isSideChange = true;
			if (!isOverBreak)
			{
				StartCoroutine(endofBreak());
				isInnEnd = true;
			}
			else
			{
				StartCoroutine(endofBreak());
			}
		}
	}
	public bool isTesting;
	/// <summary>
	/// Swaps the umpire objects and their cameras together, so mainUmp keeps its matching camera.
	/// </summary>
	public void sweepUmpires()
	{
		GameObject temp = mainUmp;
		mainUmp = secondUmp;
		secondUmp = temp;

		GameObject tempCam = mainCamObject.GetComponent<CameraScript>().mainUmpCam;
		mainCamObject.GetComponent<CameraScript>().mainUmpCam = mainCamObject.GetComponent<CameraScript>().secondUmpCam;
		mainCamObject.GetComponent<CameraScript>().secondUmpCam = tempCam;
	}
	public void resetUmpirePos()
	{
		restumpireAnim();
		mainUmp.transform.position = new Vector3(-12.8f, 0f, 0f);
		mainUmp.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		// The second umpire stands on the opposite z side for a left-handed batsman and is turned
		// to face the other way.
		if (isRightHandBat)
		{
			secondUmp.transform.position = new Vector3(4.7f, 0f, -13.8f);
			secondUmp.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
		else
		{
			secondUmp.transform.position = new Vector3(4.7f, 0f, 13.8f);
			secondUmp.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		}
	}
	/// <summary>
	/// Shared result vector for getSwing.
	/// </summary>
	private Vector3 returnVal = Vector3.zero;

	public void restumpireAnim()
	{
		mainUmp.GetComponent<Animator>().runtimeAnimatorController = umpAnim;
		secondUmp.GetComponent<Animator>().runtimeAnimatorController = umpAnim;
	}

	/// <summary>
	/// Switches between the main camera and the umpire camera. true shows the umpire.
	/// </summary>
	public void maskforUmpAnim(bool val)
	{
		if (val)
		{
			mainCam.enabled = false;
			mainUMPCam.enabled = true;
		}
		else
		{
			mainCam.enabled = true;
			mainUMPCam.enabled = false;
		}
	}

	public void skipCurrentInn()
	{
		BowlingUIBtn.SetActive(false);
		_noBall = false;
		isSkipInn = true;
		// Skipping an innings shows a reward ad. isSkipInn then makes isSimulatorRun report true.
		MatchDetail_val.adsApi.ShowRewardAd("none");
	}
	public void skipcurrentOver()
	{
		BowlingUIBtn.SetActive(false);
		_noBall = false;
		isSkipOver = true;
	}
	public void DrsReplayEnd()
	{
		isShowReplay = false;
		PlayerInfoShow.SetActive(true);
		hackEyeFn.showCurrentHackEye();
		StartCoroutine(endOfDrsHackeye());
	}

	/// <summary>
	/// The hawk-eye shows for 9 seconds, then the DRS panel for 10. A miss rolls the wicket back
	/// before the wrong-decision cutscene.
	/// </summary>
	IEnumerator endOfDrsHackeye()
	{
		yield return new WaitForSeconds(9f);
		drsUIObj.SetActive(true);
		yield return new WaitForSeconds(10f);
		drsUIObj.SetActive(false);
		hackEyeFn.hideAllHackEye();
		if (hackEyeFn.hitWicket)
		{
			PlayerInfoShow.GetComponent<playerInfoCutscene>().DRS_correctWKT();
		}
		else
		{
			roolbackWkt();
			PlayerInfoShow.GetComponent<playerInfoCutscene>().DRS_wrongWKT();
		}
	}

	public void moveRunoutPos()
	{
		// The umpire's run-out side depends on which side of z 0 the ball is.
		if (ball.transform.position.z > 0)
		{
			mainUmp.GetComponent<Animator>().SetFloat("side",0);
		}
		else
		{
			mainUmp.GetComponent<Animator>().SetFloat("side", 1);
		}
		mainUmp.GetComponent<Animator>().SetBool("isRun", true);
		striker.GetComponent<Animator>().SetBool("isBacktoForce", true);
		nonstriker.GetComponent<Animator>().SetBool("isBacktoPos", true);
	}

	/// <summary>
	/// Undoes the last tutorial ball, including its runs from LastRun, and puts batsmen 0 and 1
	/// back with 1 on strike.
	/// </summary>
	public void rolebackBall_tut()
	{
		ScoreCard.removeBall();
		ScoreCard.myTotal -= LastRun;
		ScoreCard.Score_myteam[MatchDetail_val.myBat_id] -= LastRun;
		ScoreCard.myWkt = 0;
		ScoreCard.batsman1Id = 0;
		ScoreCard.batsman2Id = 1;
		ScoreCard.strikerId = 1;
		resetAllObj();
	}


	public void EndFinalTutorial()
	{
		setScoreCard();
		// If the player's batsman scored more than a random 25 to 39, the opponent's total is set
		// 1 to 9 below the player's total; otherwise it is 1 or 2 above.
		if (ScoreCard.Score_myteam[MatchDetail_val.myBat_id] > UnityEngine.Random.Range(25, 40))
		{
			ScoreCard.oppTotal = ScoreCard.myTotal - UnityEngine.Random.Range(1, 10);
		}
		else
		{
			ScoreCard.oppTotal = ScoreCard.myTotal + UnityEngine.Random.Range(1, 3);

		}
		InningsEnd.SetActive(false);
		ArrayList llist = simulateScores(ScoreCard.oppTotal, 120, UnityEngine.Random.Range(7, 9), 2);
		ScoreCard.Score_oppteam = (int[])llist[0];
		ScoreCard.BallCount_oppteam = (int[])llist[1];
		resetAllObj();
	}

	public void loadmainmenu()
	{
		if (MatchDetail_val.lastClicked == "career" && MatchDetail_val.getCurrentTour()[1] == "selection")
		{
			// The selection trial is over: the career goes on to the Div3 clubs' offers.
			MatchDetail_val.Update_currentTour("div3", string.Empty);
		}
		if (!MatchDetail_val.isfinal && !MatchDetail_val.islastMatch)
		{
			MatchDetail_val.setNextScene("MainMenu");
			MatchDetail_val.loadStart();
		}
		else
		{
			if (MatchDetail_val.isOneandOne)
			{
				if (MatchDetail_val.isMyteamWin)
				{
					MatchDetail_val.myWinCount++;
				}
				else
				{
					MatchDetail_val.oppWinCount++;
				}
				// In a one-and-one series a tie in wins counts as the player winning.
				if (MatchDetail_val.myWinCount >= MatchDetail_val.oppWinCount)
				{
					MatchDetail_val.isSelfWin = true;
				}
				else
				{
					MatchDetail_val.isSelfWin = false;
				}
				PlayerInfoShow.SetActive(true);
				PlayerInfoShow.GetComponent<playerInfoCutscene>().playTourWinCutscene();
			}
			else
			{
				if (MatchDetail_val.isMyteamWin)
				{
					MatchDetail_val.isSelfWin = true;
				}
				else
				{
					MatchDetail_val.isSelfWin = false;
				}
				PlayerInfoShow.SetActive(true);
				PlayerInfoShow.GetComponent<playerInfoCutscene>().playTourWinCutscene();
			}
		}
	}

	/// <summary>
	/// Brings back the last dismissed batsman (lastWkt) in place of his replacement, who is the
	/// batsman with the higher id. If the replacement was on strike, the restored batsman takes
	/// strike.
	/// </summary>
	public void roolbackWkt()
	{
		_isOut = false;
		if (ScoreCard.batsman1Id == ScoreCard.strikerId)
		{
			if (ScoreCard.batsman1Id > ScoreCard.batsman2Id)
			{
				ScoreCard.batsman1Id = ScoreCard.lastWkt;
				ScoreCard.strikerId = ScoreCard.lastWkt;
			}
			else
			{
				ScoreCard.batsman2Id = ScoreCard.lastWkt;
			}
		}
		else
		{
			if (ScoreCard.batsman2Id > ScoreCard.batsman1Id)
			{
				ScoreCard.batsman2Id = ScoreCard.lastWkt;
				ScoreCard.strikerId = ScoreCard.lastWkt;
			}
			else
			{
				ScoreCard.batsman1Id = ScoreCard.lastWkt;
			}
		}
		// The bowler loses the wicket he was credited with (a run-out never was). In a Test's third
		// and fourth innings addWicket counted it in the _inn2 tallies.
		if (ScoreCard.currentInn == ScoreCard.myInn && ScoreCard.currentInn >= 3)
		{
			ScoreCard.myWkt_inn2--;
			// The fall-of-wicket entry is cleared at the new count, which is the index of the
			// wicket just undone.
			ScoreCard.fow_myteam_inn2[ScoreCard.myWkt_inn2] = null;
			if (_wicketType != "runOut")
			{
				ScoreCard.WktCount_oppteam_inn2[ScoreCard.currentBowlerId]--;
			}
		}
		else if (ScoreCard.currentInn == ScoreCard.myInn)
		{
			ScoreCard.myWkt--;
			ScoreCard.fow_myteam[ScoreCard.myWkt] = null;
			if (_wicketType != "runOut")
			{
				ScoreCard.WktCount_oppteam[ScoreCard.currentBowlerId]--;
			}
		}
		else
		{
			ScoreCard.oppWkt--;
			if (_wicketType != "runOut")
			{
				ScoreCard.WktCount_myteam[ScoreCard.currentBowlerId]--;
			}
		}
	}
	/// <summary>
	/// Clears every flag that blocks resetAllObj.
	/// </summary>
	public void activeResetFn()
	{
		isresetStart = false;
		mainUMPCam.enabled = false;
		cutscene.SetActive(false);
		PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
		isdelayedresetcalled = false;
	}
	bool isforceresetFn;
	/// <summary>
	/// When no camera renders for 1.5 seconds and no cutscene runs, the batting controls are shown
	/// again.
	/// </summary>
	IEnumerator forceResetForBlocker()
    {
		isforceresetFn = true;
		yield return new WaitForSeconds(1.5f);
		isforceresetFn = false;
		if(Camera.allCameras.Length <= 0 && !PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun)
        {
			bat_ui.SetActive(true);
		}
	}
	//goals
	public void showGoal()
    {
        // Toggles the goal alert. Showing it pauses time after half a second, and hiding it
        // resumes time.
        if(goalAlert.activeInHierarchy)
        {
			goalAlert.SetActive(false);
        }
        else
        {
			goalAlert.SetActive(true);
        }
		if (goalAlert.activeInHierarchy)
        {
			goaldialog.text = MatchDetail_val.goalMsg;
            StartCoroutine(pauseTime()); 
        }
        else
        {
			Time.timeScale = 1f;
		}
	}
	/// <summary>
	/// Time is frozen only while the canvas is visible. Otherwise the goal alert is closed.
	/// </summary>
	IEnumerator pauseTime()
    {
		yield return new WaitForSeconds(0.5f);
		GamefadeObj.SetActive(false);
		if (mainCanvas.enabled)
		{
			Time.timeScale = 0f;
		}
		else
		{
			goalAlert.SetActive(false);
		}
	}
	public void PlayTime()
    {
		Time.timeScale = 1f;
    }
	public void goalShow()
    {
        if (MatchDetail_val.isgoalMatch)
        {
			goaldialog.text = MatchDetail_val.goalMsg;
			goalIcon.SetActive(true);
        }
        else
        {
			goalIcon.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update()
	{
		// The cutscene controller is kept active every frame.
		if (!PlayerInfoShow.activeInHierarchy)
		{
			PlayerInfoShow.SetActive(true);
		}
		// While the start or tour-end cutscene runs, nothing else is checked.
		if (PlayerInfoShow.GetComponent<playerInfoCutscene>().isStartCutsceneRun|| PlayerInfoShow.GetComponent<playerInfoCutscene>().istoureendCutsceneRun)
		{
			return;
		}
		if (PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun)
		{
			cutscene.SetActive(true);
		}
		if(animCam.activeInHierarchy&&!mainCanvas.enabled)
        {
			cutscene.SetActive(true);
		}

		// With no cutscene the main camera is on and both player groups are drawn at 1.05 scale;
		// during a cutscene they go back to scale 1.
		if (!cutscene.activeInHierarchy)
		{
			mainCamObject.SetActive(true);
			_batparent.transform.localScale = scaledvalue;
			_fieldParent.transform.localScale = scaledvalue;
			if (!isforceresetFn)
            {
				if (Camera.allCameras.Length <= 0)
				{
					StartCoroutine(forceResetForBlocker());
				}
				if (!replayManager.isstartReplay)
				{
					// If the keeper or striker is more than 10 units up, or the striker is more
					// than 10 units from the origin, while any ball control is showing, the
					// blockers are cleared and the ball reset.
					if (keeper.transform.position.y > 10 || striker.transform.position.y > 10 || Vector3.Distance(striker.transform.position, Vector3.zero) > 10)
					{
						if (bat_ui.activeInHierarchy || BowlingUIBtn.activeInHierarchy|| playBtn.activeInHierarchy)
						{
							mainUMPCam.enabled = false;
							PlayerInfoShow.GetComponent<playerInfoCutscene>().isCutSceneRun = false;
							isdelayedresetcalled = false;
							replayManager.isstartReplay = false;
							isShowReplay = false;
							resetAllObj();
						}
					}
				}
            }
		}
		else
		{
			mainCamObject.SetActive(false);
			_batparent.transform.localScale = originalval;
			_fieldParent.transform.localScale = originalval;
		}
		// The over-end screen keeps the cutscene object active.
		if (overEnd.activeInHierarchy)
		{
			cutscene.SetActive(true);
		}
	}

	public void moveLeftRight(float val)
	{
		// Left-handers mirror the move: 1 becomes 2, and any other value becomes 1.
		if (!isRightHandBat)
		{
			if (val == 1f)
			{
				val = 2;
			}
			else
            {
				val = 1;
            }

		}
		striker.GetComponent<Animator>().SetFloat("moveId", val);
	}

	/// <summary>
	/// Scales used by Update: the normal size, and the size for the player groups outside
	/// cutscenes.
	/// </summary>
	Vector3 originalval = new Vector3(1f, 1f, 1f);
	Vector3 scaledvalue = new Vector3(1.05f, 1.05f, 1.05f);
	public IEnumerator thirdUmpCallStart()
	{
		// Runs once per replay-free run-out. After 1.5 seconds the umpire calls for the third
		// umpire and isthirdumpCallRunout is set, which umpireResetAll reads.
		if (!isthirdumpCallRunout&&!replayManager.isstartReplay)
		{
			yield return new WaitForSeconds(1.5f);
			replayManager.stopRecord();
			maskforUmpAnim(true);
			isthirdumpCallRunout = true;
			GamefadeObj.SetActive(true);
			if (!isWkRunout)
			{
				mainUmp.GetComponent<Animator>().SetBool("isthirdump", true);
				mainCamObject.GetComponent<CameraScript>().ShowMainUmpCam();
			}
			else
			{
				secondUmp.GetComponent<Animator>().SetBool("isthirdump", true);
				mainCamObject.GetComponent<CameraScript>().showSecondUmpCam();
			}
			sounds_game.runoutComm(true, false);

		}

	}

	/// <summary>
	/// Shows the decision screen for 2 seconds, then the result for 2 more, then the umpire's
	/// signal.
	/// </summary>
	public IEnumerator umpireDesisionforrunout()
	{
		mainCamObject.GetComponent<CameraScript>().hideEnableDessition(true);
		yield return new WaitForSeconds(2f);
		if (_isOut)
		{
			mainCamObject.GetComponent<CameraScript>().showResult(true, "out");
		}
		else
		{
			mainCamObject.GetComponent<CameraScript>().showResult(true, "notout");
		}
		yield return new WaitForSeconds(2f);
		maskforUmpAnim(true);
		mainCamObject.GetComponent<CameraScript>().hideandEnableScreenCam(false);
		if (_isOut)
		{
			mainCamObject.GetComponent<CameraScript>().showResult(false, "out");
			if (!isWkRunout)
			{
				mainUmp.GetComponent<Animator>().SetBool("out", true);
				mainCamObject.GetComponent<CameraScript>().ShowMainUmpCam();
			}
			else
			{
				secondUmp.GetComponent<Animator>().SetBool("out", true);
				mainCamObject.GetComponent<CameraScript>().showSecondUmpCam();
			}
			// The batsman out is found with the same parity rule as the run-out in resetAllObj.
			if (isKeeperhitstump)
			{
				_isStrikerOut = false;
				if ((striker.GetComponent<BattingAnimations>().Run % 2) > 0)
				{
					_isStrikerOut = true;
				}
			}
			else
			{
				_isStrikerOut = false;
				if ((striker.GetComponent<BattingAnimations>().Run % 2) == 0)
				{
					_isStrikerOut = true;
				}
			}
			ScoreCard.addWicket(_isStrikerOut, true, false, false);

			_isOut = false;
			// The next reset stops at the wicketReset panel.
			isstopResetWkt = true;
		}
		else
		{
			if (!isWkRunout)
			{
				mainUmp.GetComponent<Animator>().SetBool("isNotOut", true);
				mainCamObject.GetComponent<CameraScript>().ShowMainUmpCam();
			}
			else
			{
				secondUmp.GetComponent<Animator>().SetBool("isNotOut", true);
				mainCamObject.GetComponent<CameraScript>().showSecondUmpCam();
			}
			mainCamObject.GetComponent<CameraScript>().showResult(false, "notout");
		}
	}


	public IEnumerator umpirenotoutDessition()
	{
		print("notout called");
		replayManager.stopRecord();
		yield return new WaitForSeconds(1.5f);
		maskforUmpAnim(true);
		if (!isWkRunout)
		{
			mainUmp.GetComponent<Animator>().SetBool("isNotOut", true);
			mainCamObject.GetComponent<CameraScript>().ShowMainUmpCam();
		}
		else
		{
			secondUmp.GetComponent<Animator>().SetBool("isNotOut", true);
			mainCamObject.GetComponent<CameraScript>().showSecondUmpCam();
		}
	}
	//umpire

	public void simulationContinue()
	{
		// The window closes only when the next ball is the player's; otherwise the click does
		// nothing.
		if (!isSimulatorRun())
		{
			simulationclickenable = false;
			isSimulationWindowAct = false;
			scoreCardObj_sim.SetActive(false);
			resetAllObj();
		}
	}
	public void simulationContinue_innEnd()
	{
		simulationclickenable = false;
		isSimulationWindowAct = false;
		scoreCardObj_sim.SetActive(false);
		
	}

	/// <summary>
	/// Called from SetWicket in career play. It acts only while retries remain, in the player's
	/// batting innings, and for the player's batsman under 100. In the first innings a score of 50
	/// or more needs two retries left; in a Test's second innings that rule applies under 50
	/// instead, and the panel shows at once. Example: one retry left and 60 runs gives no retry in
	/// the first innings but a retry in the second.
	/// </summary>
	public void chkRetryWicketChance(int id, int[] batIds)
    {
		if (isMyWktcount > 0 && ScoreCard.currentInn == ScoreCard.myInn && id == MatchDetail_val.myBat_id)
		{
			if (ScoreCard.currentInn < 3)
			{
				if (ScoreCard.Score_myteam[MatchDetail_val.myBat_id] < 100)
				{
					if (ScoreCard.Score_myteam[MatchDetail_val.myBat_id] >= 50)
					{
						if (isMyWktcount > 1)
						{
							isstopResetWkt = true;
						}
					}
					else
					{
						isstopResetWkt = true;
					}
				}
			}
			else
			{
				if (ScoreCard.Score_myteam_inn2[MatchDetail_val.myBat_id] < 100)
				{
					if (ScoreCard.Score_myteam_inn2[MatchDetail_val.myBat_id] < 50)
					{
						if (isMyWktcount > 1)
						{
							isstopResetWkt = true;
							wicketReset.SetActive(true);
						}
					}
					else
					{
						isstopResetWkt = true;
						wicketReset.SetActive(true);
					}
				}
			}
		}
	}

	public void watchAdsToSkip()
	{
		// Needs an internet connection. The retry spends one chance, undoes the wicket and resets
		// the ball.
		if (MatchDetail_val.fbconnect.isInterNetConn)
		{
			MatchDetail_val.adsApi.ShowRewardAd("none");
			isMyWktcount--;
			_isOut = false;
			_isNotOut = false;
			ScoreCard.isWktShown = false;
			isstopResetWkt = false;
			wicketReset.SetActive(false);
			roolbackWkt();
			resetAllObj();
		}
		else
		{
			MatchDetail_val.fbconnect.internetObj.SetActive(true);
		}
	}

	public void nowatchAds()
	{
		// The wicket stands. The panel closes and play resets.
		isstopResetWkt = false;
		ScoreCard.isWktShown = false;
		wicketReset.SetActive(false);
		resetAllObj();

	}
}
