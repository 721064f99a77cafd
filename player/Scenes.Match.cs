// Scene builders for the quick match: "Practice_Match" (teams, overs, venue, tour) and the stadium scene that every
// match mode loads (intro card, playing XI, toss, simulated overs, bowler and batsman pickers, scoreboards, innings
// break and result). The ground and live-ball side of the stadium (colliders, bat colliders, fielders' clip events)
// is StadiumGround, filled in a file of its own.
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The stadium scenes of QuickPlayManager.scenename, in its venue order, and their names on the venue buttons.</summary>
    static readonly string[] Stadiums = { "kollkata", "Sydney", "lords", "colombo", "Mumbai", "oval", "Melbourne", "tenbridge", "dhaka", "Hyderabad", "banglore", "AdelaideOval", "oldtrafford", "WACA", "Chennai" };
    /// <summary>
    /// StadiumNames runs parallel to Stadiums: index i of each belongs to the same venue. For
    /// example, index 2 pairs the scene "lords" with the label "Lord's". The venue loop takes its
    /// length from Stadiums and reads both arrays at the same index, so the two must keep the same
    /// order. StadiumNames also needs at least as many entries as Stadiums, or the label line
    /// throws IndexOutOfRangeException.
    /// </summary>
    static readonly string[] StadiumNames = { "Kolkata", "Sydney", "Lord's", "Colombo", "Mumbai", "The Oval", "Melbourne", "Trent Bridge", "Dhaka", "Hyderabad", "Bangalore", "Adelaide Oval", "Old Trafford", "WACA", "Chennai" };

    /// <summary>The main menu's quick match button: the mode "none", then the Loader takes the player to "Practice_Match".</summary>
    static void QuickMatchMenu(GameObject root, mainmenuActions menu)
    {
        // The handler runs three steps in order. It records "none" as the last click, sets the
        // next scene, and only then calls loadStart. This order means the scene name is already in
        // place when the load begins.
        Kit.Button("QuickPlay", root, () =>
        {
            menu.setLastClicked("none");
            Detail.setNextScene("Practice_Match");
            Detail.loadStart();
        });
    }

    /// <summary>The quick match set-up: both teams with their strength bars and stars, overs, venue and tour.</summary>
    static void PracticeMatch()
    {
        // The QuickPlayManager sits on a root object of its own. Every field it reads is filled
        // below, before Kit.Done ends the build.
        GameObject root = Kit.Obj("QuickPlayManager");
        QuickPlayManager quick = Kit.Add<QuickPlayManager>(root);
        // Sound reuses an AudioSource already on root or adds one, so the manager's button sound
        // plays through root.
        quick.btnSnd = Sound(root);
        quick.tour_txt = Kit.Part<Text>("tour", root);
        quick.tour_txt.text = "International";
        // Each Sprites or Textures call builds a new array of new 1x1 images, so no two fields
        // share an array. The country sets get 10 entries and the sets whose names end in _ipl get
        // 8.
        quick.flags = Sprites(10); quick.flags_square = Sprites(10); quick.flags_country_rect = Sprites(10);
        quick.country_stip = Sprites(10); quick.emplom = Sprites(10); quick.jersy_selection = Sprites(10);
        quick.flags_ipl = Sprites(8); quick.flags_square_ipl = Sprites(8); quick.flags_ipl_rect = Sprites(8); quick.ipl_stip = Sprites(8);
        quick.crowdFlags = Textures(10); quick.jersy = Textures(10); quick.jersy_props = Textures(10);
        quick.jersy_test = Textures(10); quick.jersy_test_props = Textures(10);
        quick.jersy_ipl = Textures(8); quick.jersy_props_ipl = Textures(8);
        // The colour arrays match those counts: 10 for the countries and 8 for the _ipl set. Color
        // is a struct, so every entry starts as (0, 0, 0, 0) until something writes it.
        quick.color_country = new Color[10]; quick.color_ipl = new Color[8];

        // The team panel has matching parts for each side: a flag, a name, three stat bars, each
        // with its value text, and four stars.
        GameObject teams = Kit.Obj("Teams", root);
        quick.myFlag = Kit.Part<Image>("myFlag", teams);
        quick.myOppFlag = Kit.Part<Image>("oppFlag", teams);
        quick.myTeamName = Kit.Part<Text>("myTeamName", teams);
        quick.myOppTeamName = Kit.Part<Text>("oppTeamName", teams);
        quick.myStats = Kit.Parts<Image>("myStat", teams, 3);
        quick.oppStats = Kit.Parts<Image>("oppStat", teams, 3);
        quick.myStats_val = Kit.Parts<Text>("myStatValue", teams, 3);
        quick.oppStats_val = Kit.Parts<Text>("oppStatValue", teams, 3);
        quick.myStars = Kit.Parts<Image>("myStar", teams, 4);
        quick.oppStars = Kit.Parts<Image>("oppStar", teams, 4);
        // The four flag buttons and the tour button call the manager's methods directly, with no
        // arguments. The stepping through teams and tours happens inside those methods.
        Kit.Button("mynextFlag", teams, quick.mynextFlag);
        Kit.Button("myPrevFlag", teams, quick.myPrevFlag);
        Kit.Button("OppnextFlag", teams, quick.OppnextFlag);
        Kit.Button("OppPrevFlag", teams, quick.OppPrevFlag);
        Kit.Button("changeCurrentTour", teams, quick.changeCurrentTour);

        quick.maxOver = Kit.Part<Text>("maxOver", root);
        // Both over buttons call changeOverCount, passing -1 and +1. Any lower or upper limit on
        // the over count is kept inside that method, not here.
        Kit.Button("overPrev", root, () => quick.changeOverCount(-1));
        Kit.Button("overNext", root, () => quick.changeOverCount(1));

        GameObject venues = Kit.Obj("Venues", root);
        // n comes from Stadiums, so stadiumBtns, stadiumText, stadiumflags, stadiumsObj and
        // stadiumImages all get its length (15). An index valid in one is therefore valid in all
        // of them.
        int n = Stadiums.Length;
        quick.stadiumBtns = new Image[n];
        quick.stadiumText = new Text[n];
        quick.stadiumflags = new Image[n];
        quick.stadiumsObj = new GameObject[n];
        for (int i = 0; i < n; i++)
        {
            // The loop variable is copied before the lambda captures it. In C# a for loop shares
            // one variable across all its passes, so a lambda capturing i would read 15 by the
            // time any button is clicked. With the copy, the first button calls
            // stadiumSelection(0) and the last calls stadiumSelection(14).
            int venue = i;
            Button b = Kit.Button(Stadiums[i], venues, () => quick.stadiumSelection(venue));
            // The Image goes on the button's own object, so stadiumBtns[i] is the button's own
            // graphic, not a child's.
            quick.stadiumBtns[i] = Kit.Add<Image>(b.gameObject);
            // The child names count from 1 while the arrays count from 0. For example, index 0
            // reads "venueName1" and "venueFlag1", and index 14 reads "venueName15".
            quick.stadiumText[i] = Kit.Part<Text>("venueName" + (i + 1), b.gameObject);
            quick.stadiumText[i].text = StadiumNames[i];
            quick.stadiumflags[i] = Kit.Part<Image>("venueFlag" + (i + 1), b.gameObject);
            // Each venue also gets its own object named from its scene. For example, index 2 gives
            // "stadium_lords". These sit directly under root, not under the venue buttons.
            quick.stadiumsObj[i] = Kit.Obj("stadium_" + Stadiums[i], root, false);
        }
        // stadiumImages gets one sprite for each venue, so it has the same length as the other
        // venue arrays.
        quick.stadiumImages = Sprites(n);
        quick.currentStadium = Kit.Part<Text>("currentStadium", root);
        quick.currentFlag = Kit.Part<Image>("currentFlag", root);
        quick.currentStadiums = Kit.Part<Image>("currentStadiumImage", root);

        // The two exits go straight to the manager. Kit.Done is called last, after every part has
        // been made.
        Kit.Button("goToGame", root, quick.goToGame);
        Kit.Button("gotoMainMenu", root, quick.gotoMainMenu);
        Kit.Done();
    }

    /// <summary>
    /// The stadium scene, the same for every venue and mode: GameManager with the scorecard screens, the match
    /// characters, ball and stumps the code looks up, and the cutscenes whose timelines end on their own.
    /// </summary>
    static void GameScene()
    {
        // The stadium scene is assembled around one GameManager. The components added here are
        // handed to its fields, so later steps can reach them through the manager.
        GameObject root = Kit.Obj("GameManager");
        GameManager manager = Kit.Add<GameManager>(root);
        Kit.Add<gameMessages>(root);
        manager.score_simulater = Kit.Add<scoreSimulations>(root);
        // The reflection loop that follows reads the public fields declared on commendrySounds and
        // writes them on sounds_game. FieldInfo.SetValue needs the target to be a commendrySounds
        // or a type derived from it. Each string[] field receives a one-entry array built from its
        // own name. For example, a field named x gets { "event:/commentary/x" }.
        manager.sounds_game = Kit.Add<gameSounds>(root);
        // Each commentary list holds the FMOD events of its kind (one each here).
        foreach (System.Reflection.FieldInfo list in typeof(commendrySounds).GetFields())
            if (list.FieldType == typeof(string[])) list.SetValue(manager.sounds_game, new[] { "event:/commentary/" + list.Name });
        manager.replayManager = Kit.Add<RecordGamePlay>(root);
        manager.hackEyeFn = Kit.Add<hackeye>(root);
        manager.EffectScript = Kit.Add<Special_Effects>(root);
        manager.picthTypeChange = Kit.Add<ChangePicthType>(root);
        // ChangePicthType gets its back reference here, right after it is added. Its other fields
        // are not set in this scene build.
        manager.picthTypeChange._gameManager = manager;
        // The stadium object hangs under root and carries the stadiumflagShower component. The
        // other stadium parts are added elsewhere.
        manager.stadium = Kit.Obj("stadium", root);
        Kit.Add<stadiumflagShower>(manager.stadium);
        // Each of the ten controller fields gets its own new RuntimeAnimatorController, so no two
        // fields refer to the same controller.
        manager.umpAnim = new RuntimeAnimatorController();
        manager.strikerControl = new RuntimeAnimatorController();
        manager.strikerControl_left = new RuntimeAnimatorController();
        manager.nonstrikerControl = new RuntimeAnimatorController();
        manager.bowlerControl = new RuntimeAnimatorController();
        manager.spin_bowlerControl = new RuntimeAnimatorController();
        manager.bowlerControl_left = new RuntimeAnimatorController();
        manager.spin_bowlerControl_left = new RuntimeAnimatorController();
        manager.fielderControl = new RuntimeAnimatorController();
        manager.keeperControl = new RuntimeAnimatorController();

        // The order of these calls matters. MatchPlayers sets the characters, the cameras and
        // manager.wagon, which the canvas and Cutscenes read. MatchCanvas sets mainCanvas and
        // select_batsman, which Cutscenes copies. The canvas buttons read manager.PlayerInfoShow
        // only when clicked, so it can be set afterwards by Cutscenes.
        MatchPlayers(root, manager);
        GameObject canvas = MatchCanvas(manager);
        Cutscenes(manager, canvas);
        DailyResult(manager);
        CareerMatchEnd(manager, canvas);
        StadiumGround(root, manager);
        // Kit.Done runs only after every builder above has returned.
        TutorialPanel(manager);
        Kit.Done();
    }

    /// <summary>The ground and live-ball part of the stadium scene (physics colliders, bat colliders, clip events).</summary>
    static partial void StadiumGround(GameObject root, GameManager manager);

    /// <summary>Batsmen, bowler, keeper, umpires and nine fielders, with the ball, marker, stumps and cameras.</summary>
    static void MatchPlayers(GameObject root, GameManager manager)
    {
        // The two parents are made without a parent argument. Batsman puts the striker and
        // non-striker under _batparent. Player puts the bowler, the keeper and all nine fielders
        // under _fieldParent.
        manager._batparent = Kit.Obj("batParent");
        manager._fieldParent = Kit.Obj("fieldParent");

        // The ball's Rigidbody is kinematic, so gravity and forces do not move it. It moves only
        // where its position is set, while its SphereCollider still takes part in collisions.
        manager.ball = Kit.Obj("Ball");
        manager._ballScript = Kit.Add<BallScript>(manager.ball);
        manager._ballScript._gameManager = manager;
        Kit.Add<SphereCollider>(manager.ball);
        Kit.Add<Rigidbody>(manager.ball).isKinematic = true;
        Kit.Add<TrailRenderer>(manager.ball);
        Kit.Add<MeshRenderer>(manager.ball);
        // GroundCollider sits on a "ground" child of root and gets its back reference at once.
        manager._groundCollider = Kit.Add<GroundCollider>(Kit.Obj("ground", root));
        manager._groundCollider._gameManager = manager;
        // The bowling marker gets markerMovements and a BoxCollider. It is the same object later
        // handed to the striker's BattingAnimations and to the Bowler.
        manager.bowlmarker = Kit.Obj("BowlMarker");
        Kit.Add<markerMovements>(manager.bowlmarker)._gameManager = manager;
        Kit.Add<BoxCollider>(manager.bowlmarker);
        // stumpObj holds the animStump component. It is also the only entry of the replay's stumps
        // array.
        manager.stumps = Kit.Obj("stumpObj");
        Kit.Add<animStump>(manager.stumps);

        // Only the striker gets BattingAnimations, because Batsman adds it when the name is
        // exactly "striker". That is why the GetComponent on the next line finds it. If the name
        // were changed, the lookup would not find the component.
        manager.striker = Batsman("striker", manager);
        manager.striker.GetComponent<BattingAnimations>()._gameManager = manager;
        // The non-striker gets nonstrikerAnims instead of BattingAnimations. The keeper later
        // takes that same component as its nonStriker reference.
        manager.nonstriker = Batsman("nonstriker", manager);
        Kit.Add<nonstrikerAnims>(manager.nonstriker)._gameManager = manager;
        // The bowler and keeper share Player's setup with the batsmen: Animator, AvatarInfo, and
        // hand markers tied to the one ball. The keeper also gets a BoxCollider.
        manager.Bowler = Player("bowler", manager._fieldParent, manager.ball);
        Kit.Add<Bowler>(manager.Bowler).manager = manager;
        manager.keeper = Player("keeper", manager._fieldParent, manager.ball);
        Kit.Add<BoxCollider>(manager.keeper);
        Kit.Add<WicketKeeper>(manager.keeper).gameManager = manager;
        // Each umpire has only an Animator. The manager keeps the GameObject, not the Animator.
        manager.mainUmp = Kit.Add<Animator>(Kit.Obj("mainUmpire", root)).gameObject;
        manager.secondUmp = Kit.Add<Animator>(Kit.Obj("secondUmpire", root)).gameObject;

        FieldingManager field = Kit.Add<FieldingManager>(Kit.Obj("FieldingManager", root));
        manager._fieldingManager = field;
        field._gameManager = manager;
        field.ball = manager.ball;
        field.wicketKeeper = manager.keeper;
        // There are exactly nine fielders, named fielder1 to fielder9. The keeper is kept apart in
        // wicketKeeper and is not in this array.
        field.fielders = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            field.fielders[i] = Player("fielder" + (i + 1), manager._fieldParent, manager.ball);
            Kit.Add<FieldingAnimations>(field.fielders[i]);
        }
        // The record list holds only the four central characters. The fielders and umpires are not
        // in it, and Cutscenes builds the same four into animatorObj.
        manager.AllCharforRecord = new[] { manager.striker, manager.nonstriker, manager.Bowler, manager.keeper };

        // The main camera object carries both CameraScript and the Camera. The umpire's camera
        // starts disabled.
        manager.mainCamObject = Kit.Obj("MainCamera", root);
        Kit.Add<CameraScript>(manager.mainCamObject);
        manager.mainCam = Kit.Add<Camera>(manager.mainCamObject);
        manager.mainUMPCam = Kit.Add<Camera>(Kit.Obj("UmpireCamera", root));
        manager.mainUMPCam.enabled = false;

        // The references between them, as the scene's inspector holds them.
        BallScript ballScript = manager._ballScript;
        // These links copy references that already exist, so everything they point to has to be
        // built first. For example, keeper.nonStriker needs the nonstrikerAnims added just after
        // the non-striker was created.
        ballScript.striker = manager.striker;
        ballScript.bowler = manager.Bowler;
        ballScript.wicketkeeper = manager.keeper;
        ballScript._fieldingManager = field;
        ballScript.cameraController = manager.mainCamObject;
        // The ball gets two textures of its own. Each is a new 1x1 texture from Textures.
        ballScript.ballTexture = Textures(2);
        BattingAnimations batting = manager.striker.GetComponent<BattingAnimations>();
        batting.Ball = manager.ball;
        batting.Ball_marker = manager.bowlmarker;
        // The striker's body collider is added here, not in Batsman, so the non-striker has no
        // BoxCollider.
        batting.bodyCollider = Kit.Add<BoxCollider>(manager.striker);
        Bowler bowler = manager.Bowler.GetComponent<Bowler>();
        bowler.Ball = manager.ball;
        bowler.Keeper = manager.keeper;
        bowler.Bowl_Marker = manager.bowlmarker;
        WicketKeeper keeper = manager.keeper.GetComponent<WicketKeeper>();
        keeper.nonStriker = manager.nonstriker.GetComponent<nonstrikerAnims>();
        keeper._ballScript = ballScript;
        keeper.ball = manager.ball;
        // This loop runs after field.fielders is completely filled. Each fielder's
        // FieldingAnimations gets the same bowler, keeper and FieldingManager.
        foreach (GameObject fielder in field.fielders)
        {
            FieldingAnimations f = fielder.GetComponent<FieldingAnimations>();
            f._bowler = manager.Bowler;
            f._keeper = manager.keeper;
            f._fieldingManager = field;
        }
        // The replay is pointed at root as its main control and at the main camera object. Its
        // stumps array holds the single stumpObj.
        RecordGamePlay replay = manager.replayManager;
        replay.ball_obj = manager.ball;
        replay.mainControl = root;
        replay.mainCamObj = manager.mainCamObject;
        replay.stumps = new[] { manager.stumps };
        manager.hackEyeFn.ball = manager.ball;
        manager.hackEyeFn._gameManager = manager;
        // The wagon wheel is created here with its ball and five line materials. Summaries later
        // fills its view objects, which is one reason MatchPlayers runs before MatchCanvas.
        manager.wagon = Kit.Add<waganwheel>(Kit.Obj("WagonWheel", root));
        manager.wagon.ball = manager.ball;
        manager.wagon.lineMaterial = new[] { new Material(), new Material(), new Material(), new Material(), new Material() };
    }

    /// <summary>
    /// Every character, fielder or batsman, gets an Animator, an AvatarInfo and a BallPossitions.
    /// That BallPossitions holds the shared ball and two child markers, leftHand and rightHand.
    /// </summary>
    static GameObject Player(string name, GameObject parent, GameObject ball)
    {
        GameObject p = Kit.Obj(name, parent);
        Kit.Add<Animator>(p);
        Kit.Add<AvatarInfo>(p);
        BallPossitions hands = Kit.Add<BallPossitions>(p);
        hands.Ball = ball;
        hands.LeftMarker = Kit.Obj("leftHand", p);
        hands.RightMarker = Kit.Obj("rightHand", p);
        return p;
    }

    /// <summary>
    /// Batsman builds on Player. It adds a BatPossition whose bat is a child object named "bat"
    /// carrying BatInfo.
    /// </summary>
    static GameObject Batsman(string name, GameManager manager)
    {
        GameObject p = Player(name, manager._batparent, manager.ball);
        BatPossition bat = Kit.Add<BatPossition>(p);
        bat.bat = Kit.Obj("bat", p);
        Kit.Add<BatInfo>(bat.bat);
        if (name == "striker") Kit.Add<BattingAnimations>(p);
        return p;
    }

    /// <summary>The match canvas: intro card, lineups, squad, toss, in-match scoreboard, simulation window, over end,
    /// pickers, Test breaks, innings break, final summary, scorecard, stats and wagon wheel.</summary>
    static GameObject MatchCanvas(GameManager manager)
    {
        // The canvas is made without a parent. mainCanvas is the Canvas component on it, and the
        // intro card and lineup code enable that component or pass it on.
        GameObject canvas = Kit.Obj("Canvas");
        manager.mainCanvas = Kit.Add<Canvas>(canvas);

        // Intro card: the match, venue and format; it dismisses itself after 5 s and opens the lineups.
        GameObject intro = Kit.Obj("EnvironmentCutScene", canvas);
        // The intro card gets its back reference to the manager and its logo sprites. Its texts
        // all hang under dataObj.
        EnvironmentCutSceneInfo env = Kit.Add<EnvironmentCutSceneInfo>(intro);
        env._gameManager = manager;
        env.logos = Sprites(16); // MatchDetail.logoId runs to 15 (the tours, the selection and tutorial matches)
        env.dataObj = Kit.Obj("introCard", intro, false);
        env.matchTitle = Kit.Part<Text>("matchTitle", env.dataObj);
        env.stadiumInfo = Kit.Part<Text>("stadiumInfo", env.dataObj);
        env.oversInfo = Kit.Part<Text>("oversInfo", env.dataObj);
        env.teamname1 = Kit.Part<Text>("teamname1", env.dataObj);
        env.teamname2 = Kit.Part<Text>("teamname2", env.dataObj);
        env.PlayerStand = Kit.Part<Text>("PlayerStand", env.dataObj);
        // Tapping the card runs exitEnv, then enables mainCanvas, then calls showPlayingXI, in
        // that order. This means the lineups appear on a canvas that has already been enabled.
        Kit.Add<Button>(env.dataObj).onClick.AddListener(() => { env.exitEnv(); manager.mainCanvas.enabled = true; manager.showPlayingXI(); });
        Kit.Button("gotoPreviousMenu", env.dataObj, env.gotoPreviousMenu);

        // Both elevens; a captain may go to the squad screen, then on to the toss.
        manager.playingXISelection = Kit.Obj("PlayingXI", canvas, false);
        // The lineup shows 11 names and 11 roles for each side. The back and continue buttons are
        // attached further down, once the squad screen and the toss exist.
        ShowPlayinXI lineup = Kit.Add<ShowPlayinXI>(manager.playingXISelection);
        lineup.manager = manager;
        lineup.mainCanvas = manager.mainCanvas;
        lineup.bat_PlayerName = Kit.Parts<Text>("myPlayer", manager.playingXISelection, 11);
        lineup.bat_Role = Kit.Parts<Text>("myRole", manager.playingXISelection, 11);
        lineup.bowl_PlayerName = Kit.Parts<Text>("oppPlayer", manager.playingXISelection, 11);
        lineup.bowl_role = Kit.Parts<Text>("oppRole", manager.playingXISelection, 11);
        lineup.teamnametitle = Kit.Part<Text>("myLineup", manager.playingXISelection);
        lineup.teamnametitle_opp = Kit.Part<Text>("oppLineup", manager.playingXISelection);
        lineup.stadiumDetail = Kit.Part<Text>("lineupVenue", manager.playingXISelection);

        manager.squadSelection = Kit.Obj("SquadSelection", canvas, false);
        // The squad screen has 15 player slots, while the lineup has 11. Each slot has a name, a
        // jersey, a role icon, a selection mark and two buttons.
        mySquadSelection squad = Kit.Add<mySquadSelection>(manager.squadSelection);
        squad.manager = manager;
        squad.mainCanvas = manager.mainCanvas;
        squad.btnsound = Sound(manager.squadSelection);
        squad.myTeamName = Kit.Part<Text>("squadTeam", manager.squadSelection);
        squad.selectionCountTxt = Kit.Part<Text>("selectionCount", manager.squadSelection);
        squad.batFieldIcons = Sprites(4);
        squad.selectingSprite = Sprites(2);
        squad.playerList = new GameObject[15];
        squad.playerNames = new Text[15];
        squad.jersy = new Image[15];
        squad.batFieldIcon = new Image[15];
        squad.selectedImg = new Image[15];
        for (int i = 0; i < 15; i++)
        {
            // slot is 1-based and captured per pass. For example, the first row calls sweepItem(1)
            // and changeSelection(1), and the last row calls them with 15.
            int slot = i + 1;
            squad.playerList[i] = Kit.Obj("squadPlayer" + slot, manager.squadSelection);
            squad.playerNames[i] = Kit.Part<Text>("squadName" + slot, squad.playerList[i]);
            squad.jersy[i] = Kit.Part<Image>("squadJersey" + slot, squad.playerList[i]);
            squad.batFieldIcon[i] = Kit.Part<Image>("squadRole" + slot, squad.playerList[i]);
            squad.selectedImg[i] = Kit.Part<Image>("squadMark" + slot, squad.playerList[i]);
            Kit.Button("sweepItem" + slot, squad.playerList[i], () => squad.sweepItem(slot));
            Kit.Button("changeSelection" + slot, squad.playerList[i], () => squad.changeSelection(slot));
        }
        // continue_btn is the notice that covers the continue button while the count is not eleven.
        squad.continue_btn = Kit.Obj("selectEleven", manager.squadSelection, false);
        // The selectEleven notice gets its fixed text here. Whether it is active is what the
        // continue button checks.
        Kit.Part<Text>("selectElevenText", squad.continue_btn).text = "Select 11 players";
        // The continue handler returns at once while the selectEleven notice is active. Otherwise
        // it calls changePlayingXI before hiding the squad screen and calling showPlayingXI, so
        // the lineup is shown after the change.
        squad.continue_btn_obj = Kit.Button("changePlayingXI", manager.squadSelection, () =>
        {
            if (squad.continue_btn.activeSelf) return;
            squad.changePlayingXI();
            manager.squadSelection.SetActive(false);
            manager.showPlayingXI();
        }).gameObject;
        squad.backBtn = Kit.Button("gotoQuickPlay", manager.squadSelection, squad.gotoQuickPlay).gameObject;
        // editSquad hides the lineup and shows the squad screen. The squad's continue button
        // reverses this.
        lineup.back_btn = Kit.Button("editSquad", manager.playingXISelection, () =>
        {
            manager.playingXISelection.SetActive(false);
            manager.squadSelection.SetActive(true);
        }).gameObject;

        // The toss is built before the continueToToss button because that button's handler
        // captures it. The intro card also keeps the toss panel and its manager object.
        TossDetail toss = Toss(manager, canvas);
        env.toss = toss.tossPannel;
        env.tossmanager = toss.gameObject;
        // Continuing to the toss hides the lineup, starts the toss on the cutscene host, then
        // activates the panel and its manager. PlayerInfoShow is set later by Cutscenes, which is
        // fine because it is read only when the button is clicked.
        lineup.continueBtn = Kit.Button("continueToToss", manager.playingXISelection, () =>
        {
            manager.playingXISelection.SetActive(false);
            manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().Start_Toss();
            toss.tossPannel.SetActive(true);
            toss.gameObject.SetActive(true);
        });

        // Scoreboard has to run before Summaries, which adds buttons to ingameScoreObj and gives
        // it to the wagon wheel. Pickers sets select_batsman, which Cutscenes reads later.
        Scoreboard(manager, canvas);
        Notices(manager, canvas);
        Pickers(manager, canvas);
        Summaries(manager, canvas);
        return canvas;
    }

    /// <summary>The toss: the captain calls, the winner bats or bowls; TossTimer calls for whoever waits too long.</summary>
    static TossDetail Toss(GameManager manager, GameObject canvas)
    {
        // TossDetail sits on TossManager and holds the panel parts. TossTimer sits on the
        // selection panel and gets the same four choice buttons.
        GameObject tossManager = Kit.Obj("TossManager", canvas, false);
        TossDetail toss = Kit.Add<TossDetail>(tossManager);
        toss.Manager = manager;
        toss.tossPannel = Kit.Obj("TossPanel", tossManager, false);
        toss.TopText = Kit.Part<Text>("tossInfo", toss.tossPannel);
        toss.infoPannel = Kit.Obj("tossInfoPanel", toss.tossPannel);
        Kit.Add<Animator>(toss.infoPannel);
        toss.selectionPannel = Kit.Obj("tossSelection", toss.tossPannel, false);
        Kit.Add<Animator>(toss.selectionPannel);
        TossTimer timer = Kit.Add<TossTimer>(toss.selectionPannel);
        timer.counterTxt = Kit.Part<Text>("tossTimer", toss.selectionPannel);
        toss.clickBlocker = Kit.Obj("clickBlocker", toss.tossPannel, false);
        // currentSelection is the text on the SelectToss_wait button, and it starts as "Toss".
        toss.currentSelection = Kit.Part<Text>("currentSelection", Kit.Button("SelectToss_wait", toss.selectionPannel, toss.SelectToss_wait).gameObject);
        toss.currentSelection.text = "Toss";
        // The call passes 1 for heads and 2 for tails to tossChk, then starts the check. Bat and
        // Bowl pass 1 and 2 to startMatch.
        toss.head = Kit.Button("Heads", toss.selectionPannel, () => { toss.tossChk(1); toss.tossCheckingStart(); }, false).gameObject;
        toss.tail = Kit.Button("Tails", toss.selectionPannel, () => { toss.tossChk(2); toss.tossCheckingStart(); }, false).gameObject;
        toss.bat = Kit.Button("Bat", toss.selectionPannel, () => toss.startMatch(1), false).gameObject;
        toss.bowl = Kit.Button("Bowl", toss.selectionPannel, () => toss.startMatch(2), false).gameObject;
        // The timer gets the same four button objects that TossDetail holds, so both act on the
        // same buttons.
        timer.heads = toss.head; timer.tails = toss.tail; timer.bat = toss.bat; timer.bowl = toss.bowl;
        // The two captains are plain objects carrying AvatarInfo, made under the toss manager.
        toss.cap1 = Kit.Obj("captain1", tossManager); Kit.Add<AvatarInfo>(toss.cap1);
        toss.cap2 = Kit.Obj("captain2", tossManager); Kit.Add<AvatarInfo>(toss.cap2);
        // The alert of a skipped toss (pro and daily challenges, goal matches): its goal, then continue.
        toss.alortSkiptoss = Kit.Obj("tossAlert", canvas, false);
        // The skip alert's text, goal box and goal text are held by TossDetail. msgskip and
        // hideAlortMenu are its two buttons.
        toss.alortSkipTxt = Kit.Part<Text>("tossAlertInfo", toss.alortSkiptoss);
        toss.tossAlert = Kit.Obj("tossGoal", toss.alortSkiptoss, false);
        toss.dialog = Kit.Part<Text>("tossGoalText", toss.tossAlert);
        Kit.Button("msgskip", toss.alortSkiptoss, toss.msgskip);
        toss.continueBtn = Kit.Button("hideAlortMenu", toss.alortSkiptoss, toss.hideAlortMenu, false).gameObject;
        return toss;
    }

    /// <summary>The in-match scoreboard, the play and skip buttons, and the window that shows simulated balls.</summary>
    static void Scoreboard(GameManager manager, GameObject canvas)
    {
        manager.ingameScoreObj = Kit.Obj("IngameScore", canvas, false);
        // IngameScorecard sits on the same object the manager keeps as ingameScoreObj, and an
        // Animator is added alongside it. Each group of texts sits under its own object, such as
        // crrObj, rrrObj, targetObj and bowlerObj.
        IngameScorecard board = manager.ingameScore = Kit.Add<IngameScorecard>(manager.ingameScoreObj);
        Kit.Add<Animator>(manager.ingameScoreObj);
        board.battingTeamName = Kit.Part<Text>("battingTeam", manager.ingameScoreObj);
        board.bowlingTeamName = Kit.Part<Text>("bowlingTeam", manager.ingameScoreObj);
        board.battingScore = Kit.Part<Text>("battingScore", manager.ingameScoreObj);
        board.bowlingOvers = Kit.Part<Text>("overs", manager.ingameScoreObj);
        board.crrObj = Kit.Obj("crrObj", manager.ingameScoreObj);
        board.crr = Kit.Part<Text>("crr", board.crrObj);
        board.rrrObj = Kit.Obj("rrrObj", manager.ingameScoreObj);
        board.rrr = Kit.Part<Text>("rrr", board.rrrObj);
        board.targetObj = Kit.Obj("targetObj", manager.ingameScoreObj);
        board.target = Kit.Part<Text>("target", board.targetObj);
        board.scrollObj = Kit.Obj("scrollObj", manager.ingameScoreObj);
        board.scrollTxt = Kit.Part<Text>("scroll", board.scrollObj);
        board.runsObj = Kit.Obj("runsObj", manager.ingameScoreObj);
        board.runsTxt = Kit.Part<Text>("thisOverRuns", board.runsObj);
        board.bowlerObj = Kit.Obj("bowlerObj", manager.ingameScoreObj);
        board.BowlerName = Kit.Part<Text>("bowlerName", board.bowlerObj);
        board.bowlerRun = Kit.Part<Text>("bowlerFigures", board.bowlerObj);
        board.bowlerOver = Kit.Part<Text>("bowlerOvers", board.bowlerObj);
        // strikeMark gives two objects, one for each batsman at the crease.
        board.start_obj = Kit.Objs("strikeMark", manager.ingameScoreObj, 2);
        // Element 0 of RunsBallsCount is the "batsman2Score" text and element 1 is
        // "batsman1Score".
        board.RunsBallsCount = new[] { Kit.Part<Text>("batsman2Score", manager.ingameScoreObj), Kit.Part<Text>("batsman1Score", manager.ingameScoreObj) };
        board.batsman1Detail = Kit.Part<Text>("batsman1", manager.ingameScoreObj);
        board.batsman2Detail = Kit.Part<Text>("batsman2", manager.ingameScoreObj);
        board.tossInfo = Kit.Obj("tossInfoObj", manager.ingameScoreObj);
        board.tossInfo_val = Kit.Part<Text>("tossResult", board.tossInfo);

        // playBtn starts the delivery through startBowl. BowlingUI is a separate object with no
        // handler here.
        manager.playBtn = Kit.Button("playBtn", canvas, manager.startBowl, false).gameObject;
        manager.BowlingUIBtn = Kit.Obj("BowlingUI", canvas, false);
        // Each skip button runs its skip first and then resetAllObj.
        Kit.Button("skipcurrentOver", manager.ingameScoreObj, () => { manager.skipcurrentOver(); manager.resetAllObj(); });
        Kit.Button("skipCurrentInn", manager.ingameScoreObj, () => { manager.skipCurrentInn(); manager.resetAllObj(); });
        manager.joystick = Kit.Obj("joystick", canvas, false);
        Joystick stick = Kit.Add<Joystick>(manager.joystick);
        Kit.Add<Image>(manager.joystick);
        stick.Manager = manager;
        stick.handler = Kit.Obj("joystickHandle", manager.joystick);
        Kit.Add<RectTransform>(stick.handler);
        manager.front_foot_btn = Kit.Button("frontFoot", canvas, () => { }, false).gameObject;
        manager.back_foot_btn = Kit.Button("backFoot", canvas, () => { }, false).gameObject;

        // Shown while the balls that are not the player's are simulated.
        manager.scoreCardObj_sim = Kit.Obj("SimulationScore", canvas, false);
        // The simulation window uses TextMeshProUGUI texts, while the other panels here use UI
        // Text. It gets its back reference first.
        scorecardSimulationdisplay sim = Kit.Add<scorecardSimulationdisplay>(manager.scoreCardObj_sim);
        sim._gamemanager = manager;
        GameObject s = manager.scoreCardObj_sim;
        sim.myteamname = Kit.Part<TextMeshProUGUI>("simMyTeam", s);
        sim.oppteamname = Kit.Part<TextMeshProUGUI>("simOppTeam", s);
        sim.myteamscore = Kit.Part<TextMeshProUGUI>("simMyScore", s);
        sim.oppteamscore = Kit.Part<TextMeshProUGUI>("simOppScore", s);
        sim.myteamovers = Kit.Part<TextMeshProUGUI>("simMyOvers", s);
        sim.oppteamovers = Kit.Part<TextMeshProUGUI>("simOppOvers", s);
        sim.targettext = Kit.Part<TextMeshProUGUI>("simTarget", s);
        sim.crrtext = Kit.Part<TextMeshProUGUI>("simCrr", s);
        sim.rrrtext = Kit.Part<TextMeshProUGUI>("simRrr", s);
        sim.bowlername = Kit.Part<TextMeshProUGUI>("simBowler", s);
        sim.batsman1 = Kit.Part<TextMeshProUGUI>("simBatsman1", s);
        sim.batsman2 = Kit.Part<TextMeshProUGUI>("simBatsman2", s);
        sim.pship = Kit.Part<TextMeshProUGUI>("simPartnership", s);
        sim.lastwkt = Kit.Part<TextMeshProUGUI>("simLastWicket", s);
        sim.fow = Kit.Part<TextMeshProUGUI>("simFow", s);
        sim.Readytxt = Kit.Part<TextMeshProUGUI>("simReady", s);
        // The six recent-ball texts and recentBalls point at the same six objects. Each of those
        // objects also gets an Outline.
        sim.recentRuns = Kit.Parts<TextMeshProUGUI>("simBall", s, 6);
        sim.recentBalls = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            sim.recentBalls[i] = sim.recentRuns[i].gameObject;
            Kit.Add<Outline>(sim.recentBalls[i]);
        }
        // The continue button runs simulationContinue. AutoStartGame on the same object gets the
        // manager and its own timer text.
        sim.playbtn = Kit.Button("simulationContinue", s, manager.simulationContinue, false).gameObject;
        AutoStartGame autoStart = Kit.Add<AutoStartGame>(sim.playbtn);
        autoStart._manager = manager;
        autoStart.timerTxt = Kit.Part<Text>("autoStartTimer", sim.playbtn);
        // The pace of the simulated balls (seconds a ball).
        Slider delay = Kit.Slider("simulationDelay", s, manager.changedelay);
        // The pace runs from 0.05 s to 0.5 s a ball and starts at 0.5 s, the slowest end. Moving
        // the slider to the other end makes simulated balls ten times faster.
        delay.minValue = 0.05f;
        delay.maxValue = 0.5f;
        delay.value = 0.5f;
    }

    /// <summary>The notices that pause the game until they are answered: the player's turn, the goal, the goal innings break.</summary>
    static void Notices(GameManager manager, GameObject canvas)
    {
        // These two strings are the texts the manager holds for the player's batting and bowling
        // turns.
        manager.myBatNotification = "Your turn to bat";
        manager.mybowlnotification = "Your turn to bowl";
        manager.noti_Obj = Kit.Obj("Notification", canvas, false);
        manager.notificationBox = Kit.Part<Text>("notification", manager.noti_Obj);
        // OK hides the notice first and then calls PlayTime, so play resumes only after the notice
        // is gone.
        Kit.Button("notificationOk", manager.noti_Obj, () => { manager.noti_Obj.SetActive(false); manager.PlayTime(); });
        // The goal icon and the closeGoal button both call the same showGoal.
        manager.goalIcon = Kit.Button("showGoal", canvas, manager.showGoal, false).gameObject;
        manager.goalAlert = Kit.Obj("GoalAlert", canvas, false);
        manager.goaldialog = Kit.Part<Text>("goal", manager.goalAlert);
        Kit.Button("closeGoal", manager.goalAlert, manager.showGoal);
        manager.innbreaknotiObj = Kit.Obj("GoalInningsBreak", canvas, false);
        // The goal innings break calls PlayTime before continueFinalSummary.
        Kit.Button("continueFinalSummary", manager.innbreaknotiObj, () => { manager.PlayTime(); manager.continueFinalSummary(); });
    }

    /// <summary>Over end, the bowler and batsman pickers, and the Test match break box.</summary>
    static void Pickers(GameManager manager, GameObject canvas)
    {
        // The over-end panel has a single button, which moves play to the next over.
        manager.overEnd = Kit.Obj("OverEnd", canvas, false);
        Kit.Button("ContinuetoNextOver", manager.overEnd, manager.ContinuetoNextOver);

        manager.selectBowler = Kit.Obj("SelectBowler", canvas, false);
        // The bowler picker offers 11 slots with 1-based slot numbers. For example, the first
        // button calls setCurrentBowler(1). Each slot has a name and a style text.
        selectNextBowler bowler = Kit.Add<selectNextBowler>(manager.selectBowler);
        bowler._gameManager = manager;
        bowler.PlayerNames = new Text[11];
        bowler.bowlStyle = new Text[11];
        bowler.playerSelectionImg = new GameObject[11];
        for (int i = 0; i < 11; i++)
        {
            int slot = i + 1;
            Button b = Kit.Button("setCurrentBowler" + slot, manager.selectBowler, () => bowler.setCurrentBowler(slot));
            Kit.Add<Image>(b.gameObject);
            bowler.playerSelectionImg[i] = b.gameObject;
            bowler.PlayerNames[i] = Kit.Part<Text>("bowlerName" + slot, b.gameObject);
            bowler.bowlStyle[i] = Kit.Part<Text>("bowlerStyle" + slot, b.gameObject);
        }
        // lockObj and the continueBowl button sit on the picker itself, not on any slot.
        bowler.lockObj = Kit.Obj("bowlerLock", manager.selectBowler);
        Kit.Button("continueBowl", manager.selectBowler, bowler.continueBowl);

        manager.select_batsman = Kit.Obj("SelectBatsman", canvas, false);
        // The batsman picker has the same 11 slots with 1-based numbers. For example, the first
        // button calls sweepBatsman(1). Each slot also has a strike text.
        SelectNextBatsman batsman = Kit.Add<SelectNextBatsman>(manager.select_batsman);
        batsman._gameManager = manager;
        batsman.PlayerNames = new Text[11];
        batsman.battingStyle = new Text[11];
        batsman.striking = new Text[11];
        batsman.playerSelectionImg = new GameObject[11];
        for (int i = 0; i < 11; i++)
        {
            int slot = i + 1;
            Button b = Kit.Button("sweepBatsman" + slot, manager.select_batsman, () => batsman.sweepBatsman(slot));
            Kit.Add<Image>(b.gameObject);
            batsman.playerSelectionImg[i] = b.gameObject;
            batsman.PlayerNames[i] = Kit.Part<Text>("batsmanName" + slot, b.gameObject);
            batsman.battingStyle[i] = Kit.Part<Text>("batsmanStyle" + slot, b.gameObject);
            batsman.striking[i] = Kit.Part<Text>("batsmanStrike" + slot, b.gameObject);
        }
        // Continuing hides the picker and then calls walkinContinue on the cutscene host.
        // Cutscenes also holds this picker as batsmanSelection.
        Kit.Button("continueBatting", manager.select_batsman, () =>
        {
            manager.select_batsman.SetActive(false);
            manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().walkinContinue();
        });

        // The Test info box holds one text, kept in testInfo_txt.
        manager.testInfoBox = Kit.Obj("TestInfo", canvas, false);
        manager.testInfo_txt = Kit.Part<Text>("testInfo", manager.testInfoBox);
    }

    /// <summary>Innings break and final summary (one card an innings), the full scorecard, the stats panel and the
    /// wagon wheel.</summary>
    static void Summaries(GameManager manager, GameObject canvas)
    {
        // The innings break and the final summary are built by the same Summary helper; only the
        // isfinal flag differs.
        manager.InningsEnd = Kit.Obj("InningsEnd", canvas, false);
        Summary(manager, manager.InningsEnd, false);
        // Continuing from the innings break hides the panel, then calls setScoreCard, then
        // continueInnCutscene, in that order.
        Kit.Button("continueInnings", manager.InningsEnd, () =>
        {
            manager.InningsEnd.SetActive(false);
            manager.setScoreCard();
            manager.continueInnCutscene();
        });
        manager.FinalSummary = Kit.Obj("FinalSummary", canvas, false);
        Summary(manager, manager.FinalSummary, true);
        Kit.Button("nextScreen_matchEnd", manager.FinalSummary, manager.nextScreen_matchEnd);

        // The full scorecard has 11 batsman rows, 6 bowler rows and 10 fall-of-wicket texts.
        GameObject cardPanel = Kit.Obj("ScoreCard", canvas, false);
        showScoreCard card = Kit.Add<showScoreCard>(cardPanel);
        card.total_txt = Kit.Part<Text>("cardTotal", cardPanel);
        card.over_txt = Kit.Part<Text>("cardOvers", cardPanel);
        card.extras = Kit.Part<Text>("cardExtras", cardPanel);
        card.batsmanNam_txt = Kit.Parts<Text>("cardBatsman", cardPanel, 11);
        card.batsmanOutState_txt = Kit.Parts<Text>("cardOut", cardPanel, 11);
        card.batsmanRun_txt = Kit.Parts<Text>("cardRuns", cardPanel, 11);
        card.batsmanBall_txt = Kit.Parts<Text>("cardBalls", cardPanel, 11);
        card.bowlerName_txt = Kit.Parts<Text>("cardBowler", cardPanel, 6);
        card.bowlerBall_txt = Kit.Parts<Text>("cardBowlerOvers", cardPanel, 6);
        card.bowlerRun_txt = Kit.Parts<Text>("cardBowlerRuns", cardPanel, 6);
        card.bowlerWkt_txt = Kit.Parts<Text>("cardBowlerWickets", cardPanel, 6);
        card.fow_txt = Kit.Parts<Text>("cardFow", cardPanel, 10);
        for (int i = 1; i <= 4; i++)
        {
            // inn is copied per pass, so the four buttons call showCurrentScoreCard with 1 to 4.
            int inn = i;
            Kit.Button("scoreCardInnings" + inn, cardPanel, () => card.showCurrentScoreCard(inn));
        }
        Kit.Button("closeScoreCard", cardPanel, () => cardPanel.SetActive(false));
        // The same openCard action is used by two buttons, one on the in-game scoreboard and one
        // on the final summary. It activates the panel and then calls showCurrentScoreCard with no
        // innings number.
        UnityEngine.Events.UnityAction openCard = () => { cardPanel.SetActive(true); card.showCurrentScoreCard(); };
        Kit.Button("showScoreCard", manager.ingameScoreObj, openCard);
        Kit.Button("showFullScoreCard", manager.FinalSummary, openCard);

        GameObject statsPanel = Kit.Obj("Stats", canvas, false);
        // The stats panel reads Detail and its Scores.
        summeryStats stats = Kit.Add<summeryStats>(statsPanel);
        stats._detailobj = Detail;
        stats._scoreCard = Detail.Scores;
        // There are six stats rows, but only rows 0 to 4 get a text here. For example, row 3 holds
        // the cash text and row 4 the man of the match.
        stats.statsallObj = Kit.Objs("statsRow", statsPanel, 6);
        stats.playername = Kit.Part<Text>("statsName", stats.statsallObj[0]);
        stats.playerRun = Kit.Part<Text>("statsRuns", stats.statsallObj[1]);
        stats.playerStrikerate = Kit.Part<Text>("statsStrikeRate", stats.statsallObj[2]);
        stats.cashEarned = Kit.Part<Text>("statsCash", stats.statsallObj[3]);
        stats.mom = Kit.Part<Text>("statsMom", stats.statsallObj[4]);
        Kit.Button("closeStats", statsPanel, stats.closeStats);
        Kit.Button("showStats", manager.FinalSummary, () => statsPanel.SetActive(true));

        // The wagon wheel's view, its line parent and its single DeActivateObj entry, the in-game
        // scoreboard, are set here. This is why Scoreboard and MatchPlayers have to run first.
        manager.wagon.wagonObj = Kit.Obj("WagonView", canvas, false);
        manager.wagon._parent = Kit.Obj("wagonLines", manager.wagon.wagonObj);
        manager.wagon.DeActivateObj = new[] { manager.ingameScoreObj };
        Kit.Button("showWagonWheel", manager.ingameScoreObj, manager.wagon.showWagonWheel);
        Kit.Button("hideWagonWheel", manager.wagon.wagonObj, manager.wagon.hideWagonWheel);
    }

    /// <summary>A summary screen: a card for each innings (sammaryshower shows the current one).</summary>
    static void Summary(GameManager manager, GameObject panel, bool isfinal)
    {
        // Each summary panel gets a sammaryshower, a hider and four innings cards.
        sammaryshower shower = Kit.Add<sammaryshower>(panel);
        shower.manager = manager;
        shower.hider = Kit.Obj("hider", panel, false);
        shower.shownInns = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // innShown counts 1 to 4 while shownInns counts 0 to 3. For example, shownInns[0]
            // holds the card with innShown 1.
            GameObject inn = shower.shownInns[i] = Kit.Obj("innings" + (i + 1), panel, false);
            showInningsSummary card = Kit.Add<showInningsSummary>(inn);
            card.manager = manager;
            card.isfinal = isfinal;
            card.innShown = i + 1;
            card.tossDetail = Kit.Part<Text>("tossDetail", inn);
            card.inningsHeading = Kit.Part<Text>("inningsHeading", inn);
            card.battingTottal = Kit.Part<Text>("battingTotal", inn);
            // Each card lists up to four top batsmen and four top bowlers, together with the
            // total, overs, man of the match and result texts.
            card.battsmanNam = Kit.Parts<Text>("topBatsman", inn, 4);
            card.batsmanRun = Kit.Parts<Text>("topBatsmanRuns", inn, 4);
            card.bowlerName = Kit.Parts<Text>("topBowler", inn, 4);
            card.bowlerRun = Kit.Parts<Text>("topBowlerFigures", inn, 4);
            card.bowlerOver = Kit.Parts<Text>("topBowlerOvers", inn, 4);
            card.Total = Kit.Part<Text>("total", inn);
            card.balls = Kit.Part<Text>("overs", inn);
            card.MOM = Kit.Part<Text>("MOM", inn);
            card.Result_txt = Kit.Part<Text>("result", inn);
            // The next and previous buttons pass +1 and -1 to showOtherInn.
            card.nextBtn = Kit.Button("nextInnings", inn, () => card.showOtherInn(1)).gameObject;
            card.prevBtn = Kit.Button("prevInnings", inn, () => card.showOtherInn(-1)).gameObject;
        }
    }

    /// <summary>playerInfoCutscene with its cutscenes (each a timeline that ends on its own), and the cards shown in
    /// them: partnership, fifty/hundred, bowler and wicket.</summary>
    static void Cutscenes(GameManager manager, GameObject canvas)
    {
        // PlayerInfoShow is made without a parent and holds playerInfoCutscene. The camera, canvas
        // and picker values copied into it must already exist, which MatchPlayers and MatchCanvas
        // ensure.
        manager.PlayerInfoShow = Kit.Obj("PlayerInfoShow");
        playerInfoCutscene cut = Kit.Add<playerInfoCutscene>(manager.PlayerInfoShow);
        cut._gameManager = manager;
        cut.gameCanvas = manager.mainCanvas;
        cut.mainCam = manager.mainCam;
        cut.mainUMPCam = manager.mainUMPCam;
        cut.cutsceneCamObj = Kit.Obj("cutsceneCamera", manager.PlayerInfoShow);
        cut.cutsceneCam = Kit.Add<Camera>(cut.cutsceneCamObj);
        cut.batsmanSelection = manager.select_batsman;
        // animatorObj lists the same four characters as AllCharforRecord.
        cut.animatorObj = new[] { manager.striker, manager.nonstriker, manager.Bowler, manager.keeper };
        // cutscene and animCam are created with a null parent, so they sit apart from root and the
        // canvas.
        manager.cutscene = Kit.Obj("cutscene", null, false);
        manager.animCam = Kit.Obj("animCam", null, false);

        cut._parent_cutscene = Kit.Obj("cutscenes", manager.PlayerInfoShow, false);
        GameObject clips = cut._parent_cutscene;
        // The skip button sits on its own Canvas under the cutscenes object and calls skipallNext.
        cut.SkipCutscene = Kit.Add<Canvas>(Kit.Obj("SkipCanvas", clips));
        cut.skipBtnObj = Kit.Button("skipallNext", cut.SkipCutscene.gameObject, cut.skipallNext).gameObject;
        // Most clips raise "end". The two win clips raise "matchEnd" and the third-umpire clip
        // raises "startDrsReplay". overEndScene, tossScene, drsBatsman and drsBowler pass null, so
        // CutsceneTimeline never starts its wait for them and they raise no marker by themselves.
        cut._teamEntry_cutscene = Clip("teamEntry", clips, cut, "end");
        cut._teamEntry_cutscene_inn2 = Clip("teamEntryInn2", clips, cut, "end");
        cut._haddle_cutscene = Clip("huddle", clips, cut, "end");
        cut._two_BatsmanEntry_cutscene = Clip("twoBatsmanEntry", clips, cut, "end");
        cut._one_BatsmanEntry_cutscene = Clip("oneBatsmanEntry", clips, cut, "end");
        cut._overEnd_cutscene = Clip("overEndScene", clips, cut, null);
        // For the over-end clip, striker, non-striker and keeper are bound, so while it is enabled
        // they are moved to the clip's position every frame.
        cut._overEnd_cutscene.GetComponent<CutsceneTimeline>().bound = new[] { manager.striker, manager.nonstriker, manager.keeper };
        // overEndDup is a plain object under the cutscenes, not a Clip, and it is not in
        // allCutscenes.
        cut.overend_dupObj = Kit.Obj("overEndDup", clips, false);
        cut._toss_cutscene = Clip("tossScene", clips, cut, null);
        cut.partnership_cutscene = Clip("partnershipScene", clips, cut, "end");
        cut.hundred_cutscene = Clip("hundredScene", clips, cut, "end");
        cut.fifty_cutscene = Clip("fiftyScene", clips, cut, "end");
        cut.wicketDetail_cutscene = Clip("wicketScene", clips, cut, "end");
        cut.wicketDetail_cutscene_low = Clip("wicketSceneLow", clips, cut, "end");
        cut._bowlerApple_bold_cutscene = Clip("appealBowled", clips, cut, "end");
        cut._bowlerApple_lbw_cutscene = Clip("appealLbw", clips, cut, "end");
        cut._bowlerApple_lbw_cutscene_countinue = Clip("appealLbwContinue", clips, cut, "end");
        cut._bowlerDisappointment_cutscene = Clip("bowlerDisappointed", clips, cut, "end");
        cut._CaptonDisappointment_cutscene = Clip("captainDisappointed", clips, cut, "end");
        cut._bowlerShiningball_cutscene = Clip("bowlerShiningBall", clips, cut, "end");
        // Only the bowler is bound to the shining-ball clip. The other clips keep the default
        // empty bound list and move nobody.
        cut._bowlerShiningball_cutscene.GetComponent<CutsceneTimeline>().bound = new[] { manager.Bowler };
        cut._drsCall_batsman_cutscene = Clip("drsBatsman", clips, cut, null);
        cut._drsCall_bowler_cutscene = Clip("drsBowler", clips, cut, null);
        cut._drsCall_wicket = Clip("drsWicket", clips, cut, "end");
        cut._drsCall_wicket_correct = Clip("drsWicketCorrect", clips, cut, "end");
        cut._drsCall_notOut = Clip("drsNotOut", clips, cut, "end");
        cut._drsCall_3dUmp = Clip("drsThirdUmpire", clips, cut, "startDrsReplay");
        cut._batwin_cutscene = Clip("batTeamWin", clips, cut, "matchEnd");
        cut._bowlwin_cutscene = Clip("bowlTeamWin", clips, cut, "matchEnd");
        cut._taunting = Clip("taunting", clips, cut, "end");
        cut._discus1 = Clip("fieldTalk1", clips, cut, "end");
        cut._discus2 = Clip("fieldTalk2", clips, cut, "end");
        cut._tourwinner = Clip("tourWinner", clips, cut, "end");
        // allCutscenes lists every one of the 30 clips made above. A new clip made with Clip has
        // to be added here as well as to its own field.
        cut.allCutscenes = new[] { cut._teamEntry_cutscene, cut._teamEntry_cutscene_inn2, cut._haddle_cutscene, cut._two_BatsmanEntry_cutscene,
            cut._one_BatsmanEntry_cutscene, cut._overEnd_cutscene, cut._toss_cutscene, cut.partnership_cutscene, cut.hundred_cutscene, cut.fifty_cutscene,
            cut.wicketDetail_cutscene, cut.wicketDetail_cutscene_low, cut._bowlerApple_bold_cutscene, cut._bowlerApple_lbw_cutscene,
            cut._bowlerApple_lbw_cutscene_countinue, cut._bowlerDisappointment_cutscene, cut._CaptonDisappointment_cutscene, cut._bowlerShiningball_cutscene,
            cut._drsCall_batsman_cutscene, cut._drsCall_bowler_cutscene, cut._drsCall_wicket, cut._drsCall_wicket_correct, cut._drsCall_notOut,
            cut._drsCall_3dUmp, cut._batwin_cutscene, cut._bowlwin_cutscene, cut._taunting, cut._discus1, cut._discus2, cut._tourwinner };

        // The cards the cutscenes show.
        cut.partnership = Kit.Obj("PartnershipCard", canvas, false);
        // Each card is made under the canvas and gets its back reference to the manager, then its
        // texts.
        partnership pship = Kit.Add<partnership>(cut.partnership);
        pship._gameManager = manager;
        pship.info = Kit.Part<Text>("partnershipInfo", cut.partnership);
        pship.scoreDetail = Kit.Part<Text>("partnershipBatsmen", cut.partnership);
        pship.extraDetail = Kit.Part<Text>("partnershipExtras", cut.partnership);
        cut.fiftyhundred = Kit.Obj("MilestoneCard", canvas, false);
        fiftyhundredshow milestone = Kit.Add<fiftyhundredshow>(cut.fiftyhundred);
        milestone._gameManager = manager;
        milestone.Player_name = Kit.Part<Text>("milestoneName", cut.fiftyhundred);
        milestone.runs = Kit.Part<Text>("milestoneRuns", cut.fiftyhundred);
        milestone.balls = Kit.Part<Text>("milestoneBalls", cut.fiftyhundred);
        milestone.srr = Kit.Part<Text>("milestoneStrikeRate", cut.fiftyhundred);
        cut.bowlerInfo = Kit.Obj("BowlerCard", canvas, false);
        // The bowler card also keeps the in-game scoreboard object as ingameUI.
        bowlerInfoShow bowlerCard = Kit.Add<bowlerInfoShow>(cut.bowlerInfo);
        bowlerCard._gameManager = manager;
        bowlerCard.ingameUI = manager.ingameScoreObj;
        bowlerCard.bowlname = Kit.Part<Text>("bowlerCardName", cut.bowlerInfo);
        bowlerCard.bowlstyle = Kit.Part<Text>("bowlerCardStyle", cut.bowlerInfo);
        // The bowler card's view has an AvatarInfo with an arm and a head, each with a
        // MeshRenderer. The head renderer gets two materials, and there is one body and one face
        // skin texture.
        GameObject view = Kit.Obj("bowlerCardView", cut.bowlerInfo);
        bowlerCard.viewPlayer = Kit.Add<AvatarInfo>(view);
        bowlerCard.viewPlayer.arm = Kit.Obj("arm", view);
        Kit.Add<MeshRenderer>(bowlerCard.viewPlayer.arm);
        bowlerCard.viewPlayer.head = Kit.Obj("head", view);
        Kit.Add<MeshRenderer>(bowlerCard.viewPlayer.head).materials = new[] { new Material(), new Material() };
        bowlerCard.viewPlayer.skins_body = Textures(1);
        bowlerCard.viewPlayer.skins_face = Textures(1);
        cut.wicketDetail = Kit.Obj("WicketCard", canvas, false);
        // The wicket card shows the name, the runs and how the batsman was out.
        walkoutInfoShown wicket = Kit.Add<walkoutInfoShown>(cut.wicketDetail);
        wicket._gameManager = manager;
        wicket.playerName = Kit.Part<Text>("wicketName", cut.wicketDetail);
        wicket.runs = Kit.Part<Text>("wicketRuns", cut.wicketDetail);
        wicket.outDetail = Kit.Part<Text>("wicketHow", cut.wicketDetail);
    }

    /// <summary>A cutscene: a timeline whose marker (if any) the host raises when the clip would reach it.</summary>
    static GameObject Clip(string name, GameObject parent, playerInfoCutscene cut, string marker)
    {
        // Each clip gets a PlayableDirector, a timelineEditorPlayback and a CutsceneTimeline. The
        // playback copies cut's object and gameCanvas at this point, so gameCanvas must be set
        // before the first Clip call.
        GameObject clip = Kit.Obj(name, parent, false);
        Kit.Add<UnityEngine.Playables.PlayableDirector>(clip);
        timelineEditorPlayback playback = Kit.Add<timelineEditorPlayback>(clip);
        playback._returnObj = cut.gameObject;
        playback.GameCanvas = cut.gameCanvas;
        Kit.Leave(playback, "resetObjCall");
        // CutsceneTimeline is added last, and its marker is set right after. A null marker means
        // the clip raises nothing on its own.
        Kit.Add<CutsceneTimeline>(clip).marker = marker;
        return clip;
    }

    static ButtonSounds Sound(GameObject owner)
    {
        ButtonSounds sound = Kit.Add<ButtonSounds>(owner);
        // The sound reuses an AudioSource already on the owner and adds one only when GetComponent
        // gives none.
        sound.btnSound = owner.GetComponent<AudioSource>() ?? owner.AddComponent<AudioSource>();
        return sound;
    }

    static Sprite[] Sprites(int count)
    {
        var list = new Sprite[count];
        // Each sprite wraps a new 1x1 texture, covering its one pixel, with its pivot at (0, 0). A
        // count of 0 returns an empty array.
        for (int i = 0; i < count; i++) list[i] = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2());
        return list;
    }

    static Texture[] Textures(int count)
    {
        var list = new Texture[count];
        // Each entry is a separate new 1x1 Texture2D, so no two entries share a texture.
        for (int i = 0; i < count; i++) list[i] = new Texture2D(1, 1);
        return list;
    }
}

/// <summary>
/// The host's part of a cutscene's timeline (Unity plays the asset, its animation and signal tracks): while the clip
/// runs, its animation track holds the bound characters on the clip's spot; after length seconds of game time its
/// marker reaches timelineEditorPlayback.getState.
/// </summary>
public class CutsceneTimeline : MonoBehaviour
{
    /// <summary>
    /// A null or empty marker means no wait is started. length is in seconds, and the default empty
    /// bound array lets Update run with nothing to move.
    /// </summary>
    public string marker = "end";
    public float length = 2f;
    public GameObject[] bound = new GameObject[0];

    /// <summary>
    /// OnEnable calls Update once, so bound characters reach the clip's spot as soon as it is
    /// enabled. It then starts the wait when a marker is set. Each enable starts a fresh wait, and
    /// deactivating the GameObject stops a running coroutine, so its marker is not raised.
    /// </summary>
    void OnEnable()
    {
        Update();
        if (!string.IsNullOrEmpty(marker)) StartCoroutine(Play());
    }

    void Update()
    {
        // Only position is copied, not rotation. A null entry in bound would throw here on every
        // frame.
        foreach (GameObject character in bound) character.transform.position = transform.position;
    }

    IEnumerator Play()
    {
        // WaitForSeconds follows Time.timeScale. With the default length of 2 and a timeScale of
        // 0.5, the marker comes after 4 real seconds. At timeScale 0 it waits indefinitely.
        yield return new WaitForSeconds(length);
        // The playback component is looked up on this same object, which Clip always provides. The
        // marker is passed with false.
        GetComponent<timelineEditorPlayback>().getState(marker, false);
    }
}
