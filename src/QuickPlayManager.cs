/*
 * Drives a quick-play setup screen where the player picks two different teams from either the
 * international list or the league list, a stadium and an over count, then hands every choice to
 * the persistent MatchDetail object and loads the chosen stadium's scene. The arrow-button
 * handlers change the team ids and call setFlags, which redraws flags and names and sets
 * isUpdateRun. Update then steps the six displayed rating counters by one per frame toward the
 * selected teams' ratings and redraws the bars and stars from them. Start wires the screen up
 * once, and goToGame reads all the accumulated state.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuickPlayManager : QuickplayPlayerlist
{
    public GameObject MatchDetailObj;

    public Text tour_txt;
    /// <summary>
    /// International team codes; an international team id runs from 1 to 10 and indexes this array
    /// and the parallel country sprite, texture and colour arrays as id - 1.
    /// </summary>
    public string [] teamList = new string[10] {"Aus", "SA", "Eng", "Ind", "Pak", "SL", "NZ", "WI", "Ban", "Zim"};
    public Sprite[] flags;
    public Texture[] crowdFlags;
    /// <summary>
    /// League team codes; a league id runs from 1 to 8 and indexes this array and the *_ipl assets
    /// as id - 1.
    /// </summary>
    public string [] teamList_ipl = new string[8] {"CHN","DEL","PUN","KOL","MUM","RAJ","BANG","HYD"};
    public Sprite[] flags_square;
    public Sprite[] flags_ipl;
    public Sprite[] flags_square_ipl;
	public Sprite[] flags_state;
	public Sprite[] flags_country_rect;
    public Sprite[] flags_ipl_rect;
	public Color[] color_state;
	public Color[] color_ipl;
	public Color[] color_country;
    public Sprite[] country_stip;
    public Sprite[] ipl_stip;
    public Sprite [] emplom;

    /// <summary>
    /// Tour label text, indexed by currentTourSelect (0 = international ids, 1 = league ids).
    /// </summary>
    private string [] currentTour = new string[2] {"International", "Indian League"};
    private int currentTourSelect = 0;

    /// <summary>
    /// Selectable over counts; overId indexes this array and wraps at both ends in changeOverCount.
    /// </summary>
    private int[] OversCount = new int[] { 5, 10, 15, 20, 50 };
    private int overId = 0;
    public Texture[] jersy;
    public Texture [] jersy_props;
    public Texture [] jersy_ipl;
    public Texture [] jersy_props_ipl;
    public Sprite [] jersy_selection;

    public Texture[] jersy_test;
    public Texture [] jersy_test_props;

    private int stadium_Id=0;

    public Image myFlag;
    public Image myOppFlag;
    public Text myTeamName;
    public Text myOppTeamName;

    public Image myemplom;
    public Image myOppemplom;
    public Image myFlag_small;
    public Image myOppFlag_small;

    public Text maxOver;

    public Image[] stadiumBtns;
    public Image[] stadiumflags;
    public Text[] stadiumText;
    public Text currentStadium;
    public Image currentFlag;
    public ButtonSounds btnSnd;
    public Color selectCol = new Color(224f, 24f, 240f);
    public Color nonselectCol = new Color(231f, 60f, 60f);

    public Image[] myStats;
    public Image[] oppStats;

    public Image[] myStars;
    public Image[] oppStars;

    public Text[] myStats_val;
    public Text[] oppStats_val;

    /// <summary>
    /// Ratings per international team, indexed by team id - 1; league ids 1 to 8 read the first
    /// eight entries of these same three tables.
    /// </summary>
    private int[] BattingCount = new int[] { 84, 95, 79, 91, 68, 75, 80, 62, 61, 50 };
    private int[] BowlingCount = new int[] { 84, 95, 82, 80, 74, 80, 78, 70, 80, 42 };
    private int[] FieldingCount = new int[] { 90, 92, 60, 73, 60, 64, 56, 56, 52, 48 };

    /// <summary>
    /// Displayed counters that Update moves one step per frame toward the target ratings; starting
    /// at 100, they visibly count down on first load.
    /// </summary>
    private int myBatCount = 100;
    private int myBowlCount = 100;
    private int myFieldCount = 100;
    private int oppBatCount = 100;
    private int oppBowlCount = 100;
    private int oppFieldCount = 100;
    /// <summary>
    /// Default pairing is id 4 ("Ind") against id 1 ("Aus"), and league ids 1 ("CHN") against 3
    /// ("PUN"); the arrow handlers keep each pair unequal.
    /// </summary>
    private int myId = 4;
    private int oppId = 1;
    private int myId_ipl = 1;
    private int oppId_ipl = 3;

    /// <summary>
    /// Gates the per-frame counter animation; setFlags sets it to true after every team or tour
    /// change.
    /// </summary>
    bool isUpdateRun = true;
    public Sprite[] stadiumImages;
    public Image currentStadiums;

    /// <summary>
    /// Both arrays have 15 entries and are indexed by stadium_Id, together with stadiumsObj,
    /// stadiumBtns, stadiumText, stadiumflags and stadiumImages.
    /// </summary>
    private string[] stadium_countryName = new string[] {"India","Australia","England","Srilanka","India","England","Australia","England","Bangaladesh","India" ,"India","Australia","England","Australia","India " };
	private string[] scenename = new string[]{"kollkata","Sydney","lords","colombo","Mumbai","oval","Melbourne","tenbridge","dhaka","Hyderabad","banglore","AdelaideOval","oldtrafford","WACA","Chennai"};
    public GameObject[] stadiumsObj;

    void Start()
    {
        // The match settings object is looked up by name, so a GameObject called "MatchDetail"
        // with a MatchDetail component must exist when this screen starts.
        MatchDetailObj = GameObject.Find("MatchDetail");
        MatchDetailObj.GetComponent<MatchDetail>().BgSound.changeSound(0);
        MatchDetailObj.GetComponent<MatchDetail>().isTutorialPlay = false;

        // Draws the default teams and arms the rating animation before the first Update.
        setFlags();
        showOverDetail();
        // unlock_Venue calls stadiumSelection for each available venue, so the explicit call after
        // it is what decides the stadium selected on entry (index 10).
        unlock_Venue();
        stadiumSelection(10);
    }

	public GameObject[] Venue_Screen;
    public bool[] avil_screen;

    /// <summary>
    /// For every venue flagged in avil_screen, hides its Venue_Screen object; avil_screen must be
    /// at least as long as Venue_Screen. Each hit also runs stadiumSelection, which moves the
    /// highlight and plays a button sound, so the last available index stays selected until Start
    /// overrides it.
    /// </summary>
    public void unlock_Venue()
    {

		for (int a = 0; a < Venue_Screen.Length; a++) {
		        
				if (avil_screen [a]) {
				stadiumSelection (a);
				Venue_Screen [a].SetActive (false);
				}
		}
    }

    private int starValue=0;
    private int mytotalStarVal=0;
    private int opptotalStarVal=0;
    private int mystarFullShown=0;
    private int oppstarFullShown=0;
    private int myStarRemain=0;
    private int oppStarRemain=0;

    int i = 0;
    /// <summary>
    /// Animates the bars: each counter moves by exactly 1 toward its team's target rating per
    /// frame, so a gap of 30 points takes 30 frames to close.
    /// </summary>
    void Update()
    {
        if (isUpdateRun)
        {
            if (currentTourSelect == 0)
            {
                // Ids are 1-based, hence the -1 when indexing the rating tables.
                if (myBatCount < BattingCount[myId - 1])
                {
                    myBatCount += 1;
                }
                else if (myBatCount > BattingCount[myId - 1])
                {
                    myBatCount -= 1;
                }
                if (myBowlCount < BowlingCount[myId - 1])
                {
                    myBowlCount += 1;
                }
                else if (myBowlCount > BowlingCount[myId - 1])
                {
                    myBowlCount -= 1;
                }
                if (myFieldCount < FieldingCount[myId - 1])
                {
                    myFieldCount += 1;
                }
                else if (myFieldCount > FieldingCount[myId - 1])
                {
                    myFieldCount -= 1;
                }
                if (oppBatCount < BattingCount[oppId - 1])
                {
                    oppBatCount += 1;
                }
                else if (oppBatCount > BattingCount[oppId - 1])
                {
                    oppBatCount -= 1;
                }
                if (oppBowlCount < BowlingCount[oppId - 1])
                {
                    oppBowlCount += 1;
                }
                else if (oppBowlCount > BowlingCount[oppId - 1])
                {
                    oppBowlCount -= 1;
                }
                if (oppFieldCount < FieldingCount[oppId - 1])
                {
                    oppFieldCount += 1;
                }
                else if (oppFieldCount > FieldingCount[oppId - 1])
                {
                    oppFieldCount -= 1;
                }
            }
            else
            {
                if (myBatCount < BattingCount[myId_ipl - 1])
                {
                    myBatCount += 1;
                }
                else if (myBatCount > BattingCount[myId_ipl - 1])
                {
                    myBatCount -= 1;
                }
                if (myBowlCount < BowlingCount[myId_ipl - 1])
                {
                    myBowlCount += 1;
                }
                else if (myBowlCount > BowlingCount[myId_ipl - 1])
                {
                    myBowlCount -= 1;
                }
                if (myFieldCount < FieldingCount[myId_ipl - 1])
                {
                    myFieldCount += 1;
                }
                else if (myFieldCount > FieldingCount[myId_ipl - 1])
                {
                    myFieldCount -= 1;
                }
                if (oppBatCount < BattingCount[oppId_ipl - 1])
                {
                    oppBatCount += 1;
                }
                else if (oppBatCount > BattingCount[oppId_ipl - 1])
                {
                    oppBatCount -= 1;
                }
                if (oppBowlCount < BowlingCount[oppId_ipl - 1])
                {
                    oppBowlCount += 1;
                }
                else if (oppBowlCount > BowlingCount[oppId_ipl - 1])
                {
                    oppBowlCount -= 1;
                }
                if (oppFieldCount < FieldingCount[oppId_ipl - 1])
                {
                    oppFieldCount += 1;
                }
                else if (oppFieldCount > FieldingCount[oppId_ipl - 1])
                {
                    oppFieldCount -= 1;
                }
            }
            // Bar fill is rating / 100, so a counter of 84 fills 0.84 of the bar.
            myStats[0].fillAmount = (myBatCount * 1.0f) / 100.0f;
            myStats[1].fillAmount = (myBowlCount * 1.0f) / 100.0f;
            myStats[2].fillAmount = (myFieldCount * 1.0f) / 100.0f;

            oppStats[0].fillAmount = (oppBatCount * 1.0f) / 100.0f;
            oppStats[1].fillAmount = (oppBowlCount * 1.0f) / 100.0f;
            oppStats[2].fillAmount = (oppFieldCount * 1.0f) / 100.0f;
            // Uses myStats_val's length for both sides, so oppStats_val needs at least as many
            // entries.
            for (i = 0; i < myStats_val.Length; i++)
            {
                myStats_val[i].text = (myStats[i].fillAmount * 100).ToString();
                oppStats_val[i].text = (oppStats[i].fillAmount * 100).ToString();
            }
            // Each of the four stars is worth 75 points of the combined rating (maximum 300).
            // Example for id 4: 91 + 80 + 73 = 244 gives 3 full stars and a remainder of 19, which
            // is divided by 100 below, so the fourth star fills 0.19.
            starValue = 75;
            mytotalStarVal = myBatCount + myBowlCount + myFieldCount;
            opptotalStarVal = oppBatCount + oppBowlCount + oppFieldCount;
            mystarFullShown = (int)(mytotalStarVal / starValue);
            oppstarFullShown = (int)(opptotalStarVal / starValue);
            myStarRemain = mytotalStarVal % starValue;
            oppStarRemain = opptotalStarVal % starValue;
            // Stars before the full count fill completely, the star at the full count takes the
            // partial remainder, and any later ones are emptied.
            for (i = 0; i < 4; i++)
            {
                if (mystarFullShown > i)
                {
                    myStars[i].fillAmount = 1;
                }
                else if (mystarFullShown == i)
                {
                    myStars[i].fillAmount = (myStarRemain * 1f) / 100;
                }
                else
                {
                    myStars[i].fillAmount = 0f;
                }
                if (oppstarFullShown > i)
                {
                    oppStars[i].fillAmount = 1;
                }
                else if (oppstarFullShown == i)
                {
                    oppStars[i].fillAmount = (oppStarRemain * 1.0f) / 100;
                }
                else
                {
                    oppStars[i].fillAmount = 0f;
                }
            }
            // Turning isUpdateRun off ends the animation until setFlags sets it again.
            if (currentTourSelect == 0)
            {
                if (oppFieldCount == FieldingCount[oppId - 1])
                {
                    if (oppBowlCount == BowlingCount[oppId - 1])
                    {
                        if (oppBatCount > BattingCount[oppId - 1])
                        {
                            if (myFieldCount == FieldingCount[myId - 1])
                            {
                                if (myBowlCount == BowlingCount[myId - 1])
                                {
                                    if (myBatCount > BattingCount[myId - 1])
                                    {
                                        isUpdateRun = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (oppFieldCount == FieldingCount[oppId_ipl - 1])
                {
                    if (oppBowlCount == BowlingCount[oppId_ipl - 1])
                    {
                        if (oppBatCount > BattingCount[oppId_ipl - 1])
                        {
                            if (myFieldCount == FieldingCount[myId_ipl - 1])
                            {
                                if (myBowlCount == BowlingCount[myId_ipl - 1])
                                {
                                    if (myBatCount > BattingCount[myId_ipl - 1])
                                    {
                                        isUpdateRun = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// DontDestroyOnLoad keeps the match settings object alive through the scene change; the target
    /// scene is set before loadStart begins the load.
    /// </summary>
    public void gotoMainMenu()
    {
        btnSnd.playBtnSound();
        DontDestroyOnLoad(MatchDetailObj);
        MatchDetailObj.GetComponent<MatchDetail>().setNextScene("MainMenu");
        MatchDetailObj.GetComponent<MatchDetail>().loadStart();

    }

    /// <summary>
    /// Copies every choice into MatchDetail, resets the scorecard and loads the scene of the
    /// selected stadium. All team assets are indexed with the current tour's ids, so the asset
    /// arrays for that tour must be at least as long as its team list.
    /// </summary>
    public void goToGame()
    {
        MatchDetailObj.GetComponent<MatchDetail>().isAllPlay = true;
        MatchDetailObj.GetComponent<MatchDetail>().ishomePlay = true;
        MatchDetailObj.GetComponent<MatchDetail>().isCap = true;
        MatchDetailObj.GetComponent<MatchDetail>().isLeague = false;
        MatchDetailObj.GetComponent<MatchDetail>().isfinal = false;
        MatchDetailObj.GetComponent<MatchDetail>().issemifinal = false;
        MatchDetailObj.GetComponent<MatchDetail>().isquickplay = true;
        MatchDetailObj.GetComponent<MatchDetail>().isproCricket = false;
        // The stadium object, scene name and country label all come from the same stadium_Id, so
        // those arrays must stay in the same order.
        MatchDetailObj.GetComponent<MatchDetail>().setStadium(stadiumsObj[stadium_Id]);
        if (OversCount[overId] < 2)
        {
            MatchDetailObj.GetComponent<MatchDetail>().isTestMatch = true;
            MatchDetailObj.GetComponent<MatchDetail>().isAllPlay = false;
        }
        else
        {
            MatchDetailObj.GetComponent<MatchDetail>().isTestMatch = false;
        }

        // The player's side is always given batting id 1 here.
        MatchDetailObj.GetComponent<MatchDetail>().myBat_id = 1;

        if (currentTourSelect == 0)
        {
            MatchDetailObj.GetComponent<MatchDetail>().myteamColor = color_country[myId -1];
            MatchDetailObj.GetComponent<MatchDetail>().oppteamColor = color_country[oppId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().myFlag_new = flags_country_rect[myId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().OppFlag_new = flags_country_rect[oppId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().myteamStrip = country_stip[myId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().oppteamStrip = country_stip[oppId - 1];
            // getPlayerList and getCapton come from the base class; the player list call takes the
            // 1-based id, while getCapton receives the 0-based index.
            MatchDetailObj.GetComponent<MatchDetail>().myPlayerList = getPlayerList(myId);
            MatchDetailObj.GetComponent<MatchDetail>().oppPlayerList = getPlayerList(oppId);
            MatchDetailObj.GetComponent<MatchDetail>().setmyFlag(flags[myId - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setOppFlag(flags[oppId - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setMyteamName(teamList[myId - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setOppTeamName(teamList[oppId - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setMyOppteamName_short(teamList[oppId - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setMyteamName_short(teamList[myId - 1]);
            // The test-match flag was set just above from the over count, so it picks between the
            // test and limited-over jersey textures.
            if (MatchDetailObj.GetComponent<MatchDetail>().isTestMatch)
            {
                MatchDetailObj.GetComponent<MatchDetail>().setMyTexture(jersy_test[myId - 1]);
                MatchDetailObj.GetComponent<MatchDetail>().setMyTexture_props(jersy_test_props[myId - 1]);
                MatchDetailObj.GetComponent<MatchDetail>().setOppTexture(jersy_test[oppId - 1]);
                MatchDetailObj.GetComponent<MatchDetail>().setOppTexture_props(jersy_test_props[oppId - 1]);
            }
            else
            {
                MatchDetailObj.GetComponent<MatchDetail>().setMyTexture(jersy[myId - 1]);
                MatchDetailObj.GetComponent<MatchDetail>().setMyTexture_props(jersy_props[myId - 1]);
                MatchDetailObj.GetComponent<MatchDetail>().setOppTexture(jersy[oppId - 1]);
                MatchDetailObj.GetComponent<MatchDetail>().setOppTexture_props(jersy_props[oppId - 1]);
            }
            MatchDetailObj.GetComponent<MatchDetail>().myTexture_selection = jersy_selection[myId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().OppTexture_selection = jersy_selection[oppId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().stadiummyflag = crowdFlags[myId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().stadiumoppflag = crowdFlags[oppId - 1];
            MatchDetailObj.GetComponent<MatchDetail>().myCapton = getCapton("", myId - 1);
            MatchDetailObj.GetComponent<MatchDetail>().oppCapton = getCapton("", oppId - 1);
        }
        else
        {
            // The league branch sets no crowd flags (null for both sides), and it always uses the
            // limited-over jerseys regardless of the test-match flag.
            MatchDetailObj.GetComponent<MatchDetail>().setMyOppteamName_short(teamList_ipl[oppId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setMyteamName_short(teamList_ipl[myId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().myteamColor = color_ipl[myId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().oppteamColor = color_ipl[oppId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().myFlag_new = flags_ipl_rect[myId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().OppFlag_new = flags_ipl_rect[oppId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().myteamStrip = ipl_stip[myId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().oppteamStrip = ipl_stip[oppId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().myPlayerList = getPlayerList_ipl(myId_ipl);
            MatchDetailObj.GetComponent<MatchDetail>().oppPlayerList = getPlayerList_ipl(oppId_ipl);
            MatchDetailObj.GetComponent<MatchDetail>().setmyFlag(flags_ipl[myId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setOppFlag(flags_ipl[oppId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setMyteamName(teamList_ipl[myId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setOppTeamName(teamList_ipl[oppId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setMyTexture(jersy_ipl[myId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setMyTexture_props(jersy_props_ipl[myId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setOppTexture(jersy_ipl[oppId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().setOppTexture_props(jersy_props_ipl[oppId_ipl - 1]);
            MatchDetailObj.GetComponent<MatchDetail>().myTexture_selection = jersy_selection[myId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().OppTexture_selection = jersy_selection[oppId_ipl - 1];
            MatchDetailObj.GetComponent<MatchDetail>().stadiummyflag = null;
            MatchDetailObj.GetComponent<MatchDetail>().stadiumoppflag = null;
            MatchDetailObj.GetComponent<MatchDetail>().myCapton = getCapton("", myId_ipl - 1);
            MatchDetailObj.GetComponent<MatchDetail>().oppCapton = getCapton("", oppId_ipl - 1);
        }
        // The over value comes from the current overId, for example 20 when overId is 3.
        MatchDetailObj.GetComponent<MatchDetail>().setMaxOver(OversCount[overId]);
        // The team list is refreshed and then the scorecard is reset, after all team data has been
        // written above.
        MatchDetailObj.GetComponent<ScoreCardManager>().UpdateTeamList();
        MatchDetailObj.GetComponent<ScoreCardManager>().resetAll();
        MatchDetailObj.GetComponent<MatchDetail>().matchTitle = "Practice Match";
        MatchDetailObj.GetComponent<MatchDetail>().matchInfo = "";
        // Quick play always carries the same title, logo id and tour info, whatever teams are
        // chosen.
        MatchDetailObj.GetComponent<MatchDetail>().logoId = 7;
        MatchDetailObj.GetComponent<MatchDetail>().setCurrentTourInfo("Practice Match");
        // Builds text such as "<stadium name>, India" from the selected button's label and the
        // country entry at the same index.
        MatchDetailObj.GetComponent<MatchDetail>().stadiumDetail = currentStadium.text + ", "+ stadium_countryName[stadium_Id];
        DontDestroyOnLoad(MatchDetailObj);
        MatchDetailObj.GetComponent<MatchDetail>().setNextScene(scenename[stadium_Id]);
        MatchDetailObj.GetComponent<MatchDetail>().loadStart();
    }

    /// <summary>
    /// Refreshes the flags, emblems and team names for the current tour's pair of ids. The small
    /// flag, emblem and name widgets are optional and skipped when unassigned, but myFlag and
    /// myOppFlag must be set. It ends by re-arming the Update animation so the rating bars slide to
    /// the new teams.
    /// </summary>
    public void setFlags()
    {
        if (currentTourSelect == 0)
        {
            myFlag.sprite = flags_square[myId - 1];
            myOppFlag.sprite = flags_square[oppId - 1];
            if (myFlag_small)
            {
                myFlag_small.sprite = flags[myId - 1];
            }
            if (myOppFlag_small)
            {
                myOppFlag_small.sprite = flags[oppId - 1];
            }
            if (myemplom)
            {
                myemplom.sprite = emplom[myId - 1] ;
            }
            if (myOppemplom)
            {
                myOppemplom.sprite = emplom[oppId - 1];
            }
            if (myTeamName)
            {
                myTeamName.text = teamList[myId - 1];
            }
            if (myOppTeamName)
            {
                myOppTeamName.text = teamList[oppId - 1];
            }
        }
        else
        {
            // The large and small flags and the names switch to league assets and league ids in
            // this branch.
            myFlag.sprite = flags_square_ipl[myId_ipl - 1];
            myOppFlag.sprite = flags_square_ipl[oppId_ipl - 1];
            if (myFlag_small)
            {
                myFlag_small.sprite = flags_ipl[myId_ipl - 1];
            }
            if (myOppFlag_small)
            {
                myOppFlag_small.sprite = flags_ipl[oppId_ipl - 1];
            }
            if (myemplom)
            {
                myemplom.sprite = emplom[myId - 1];
            }
            if (myOppemplom)
            {
                myOppemplom.sprite = emplom[oppId - 1];
            }
            if (myTeamName)
            {
                myTeamName.text = teamList_ipl[myId_ipl - 1];
            }
            if (myOppTeamName)
            {
                myOppTeamName.text = teamList_ipl[oppId_ipl - 1];
            }
        }
        isUpdateRun = true;
    }

    /// <summary>
    /// Moves the player's team forward one id, skipping the opponent's id and wrapping from 10 (or
    /// 8 for league) back to 1. Example with myId 9 and oppId 10: it steps to 10, matches the
    /// opponent, steps to 11, wraps to 1, and 1 is free. With myId 10 and oppId 1 it wraps to 1,
    /// collides and ends on 2.
    /// </summary>
    public void nextFlag()
    {
        btnSnd.playBtnSound();
        if (currentTourSelect == 0)
        {
            myId++;
            if (myId == oppId)
            {
                myId++;
            }
            if (myId > 10)
            {
                myId = 1;
                if (myId == oppId)
                {
                    myId++;
                }
            }
        }
        else
        {
            myId_ipl++;
            if (myId_ipl == oppId_ipl)
            {
                myId_ipl++;
            }
            if (myId_ipl > 8)
            {
                myId_ipl = 1;
                if (myId_ipl == oppId_ipl)
                {
                    myId_ipl++;
                }
            }
        }
        setFlags();
    }

    /// <summary>
    /// Mirror of nextFlag going backward: it skips the opponent's id and wraps from below 1 to the
    /// top id. Example with myId 2 and oppId 1: 1 collides, becomes 0, wraps to 10.
    /// </summary>
    public void prevFlag()
    {
        btnSnd.playBtnSound();
        if (currentTourSelect == 0)
        {
            myId--;
            if (myId == oppId)
            {
                myId--;
            }
            if (myId < 1)
            {
                myId = 10;
                if (myId == oppId)
                {
                    myId--;
                }
            }
        }
        else
        {
            myId_ipl--;
            if (myId_ipl == oppId_ipl)
            {
                myId_ipl--;
            }
            if (myId_ipl < 1)
            {
                myId_ipl = 8;
                if (myId_ipl == oppId_ipl)
                {
                    myId_ipl--;
                }
            }
        }
        setFlags();
    }

    /// <summary>
    /// Same stepping as nextFlag for the player's team, kept as a separate button handler.
    /// </summary>
    public void mynextFlag()
    {
        btnSnd.playBtnSound();
        if (currentTourSelect == 0)
        {
            myId++;
            if (myId == oppId)
            {
                myId++;
            }
            if (myId > 10)
            {
                myId = 1;
                if (myId == oppId)
                {
                    myId++;
                }
            }
        }
        else
        {
            myId_ipl++;
            if (myId_ipl == oppId_ipl)
            {
                myId_ipl++;
            }
            if (myId_ipl > 8)
            {
                myId_ipl = 1;
                if (myId_ipl == oppId_ipl)
                {
                    myId_ipl++;
                }
            }
        }
        setFlags();
    }

    /// <summary>
    /// Steps the opponent forward, skipping the player's id and wrapping past 10 (or 8) to 1, so
    /// the two ids never end up equal.
    /// </summary>
    public void OppnextFlag()
    {
        btnSnd.playBtnSound();
        if (currentTourSelect == 0)
        {
            oppId++;
            if (myId == oppId)
            {
                oppId++;
            }
            if (oppId > 10)
            {
                oppId = 1;
                if (myId == oppId)
                {
                    oppId++;
                }
            }
        }
        else
        {
            oppId_ipl++;
            if (myId_ipl == oppId_ipl)
            {
                oppId_ipl++;
            }
            if (oppId_ipl > 8)
            {
                oppId_ipl = 1;
                if (myId_ipl == oppId_ipl)
                {
                    oppId_ipl++;
                }
            }
        }
        setFlags();
    }

    /// <summary>
    /// Same stepping as prevFlag for the player's team, kept as a separate button handler.
    /// </summary>
    public void myPrevFlag()
    {
        btnSnd.playBtnSound();
        if (currentTourSelect == 0)
        {
            myId--;
            if (myId == oppId)
            {
                myId--;
            }
            if (myId < 1)
            {
                myId = 10;
                if (myId == oppId)
                {
                    myId--;
                }
            }
        }
        else
        {
            myId_ipl--;
            if (myId_ipl == oppId_ipl)
            {
                myId_ipl--;
            }
            if (myId_ipl < 1)
            {
                myId_ipl = 8;
                if (myId_ipl == oppId_ipl)
                {
                    myId_ipl--;
                }
            }
        }
        setFlags();
    }

    /// <summary>
    /// Steps the opponent backward, skipping the player's id and wrapping below 1 to 10 (or 8).
    /// </summary>
    public void OppPrevFlag()
    {
        btnSnd.playBtnSound();
        if (currentTourSelect == 0)
        {
            oppId--;
            if (myId == oppId)
            {
                oppId--;
            }
            if (oppId < 1)
            {
                oppId = 10;
                if (myId == oppId)
                {
                    oppId--;
                }
            }
        }
        else
        {
            oppId_ipl--;
            if (myId_ipl == oppId_ipl)
            {
                oppId_ipl--;
            }
            if (oppId_ipl < 1)
            {
                oppId_ipl = 8;
                if (myId_ipl == oppId_ipl)
                {
                    oppId_ipl--;
                }
            }
        }
        setFlags();
    }

    void showOverDetail()
    {
        maxOver.text = OversCount[overId].ToString();
    }

    /// <summary>
    /// val is a step, normally +1 or -1. Out-of-range results wrap: overId 0 with -1 becomes 4 (50
    /// overs), and overId 4 with +1 becomes 0 (5 overs). A step larger than one past either end
    /// still lands only on the first or last entry.
    /// </summary>
    public void changeOverCount(int val)
    {
        btnSnd.playBtnSound();
        overId = overId + val;

        if (overId < 0)
        {
            overId = OversCount.Length - 1;
        }
        if (overId >= OversCount.Length)
        {
            overId = 0;
        }
        showOverDetail();
    }

    int id;

    /// <summary>
    /// val must be a valid index into all the stadium arrays. Resets every button to the unselected
    /// colours, highlights the chosen one and copies its label, flag and image to the preview.
    /// stadium_Id stored here is what goToGame later reads.
    /// </summary>
    public void stadiumSelection(int val)
    {
        id = val;

		stadium_Id = val;

        for (int a = 0; a < stadiumBtns.Length; a++)
        {
            stadiumBtns[a].color = nonselectCol;
            stadiumText[a].color = Color.white;
        }
        // The highlight is applied after the reset loop; reversing the order would leave every
        // button unselected.
        stadiumBtns[id].color = selectCol;
        stadiumText[id].color = Color.black;
        currentStadium.text = stadiumText[id].text;
        currentFlag.sprite = stadiumflags[id].sprite;
        currentStadiums.sprite = stadiumImages[id];
        btnSnd.playBtnSound();
    }

    /// <summary>
    /// Toggles between the two team lists. Each list keeps its own pair of ids, so switching back
    /// restores the earlier choice. setFlags redraws the screen and restarts the bar animation
    /// toward the other list's ratings.
    /// </summary>
    public void changeCurrentTour()
    {
        if (currentTourSelect == 0)
        {
            currentTourSelect = 1;
        }
        else
        {
            currentTourSelect = 0;
        }
        tour_txt.text = currentTour[currentTourSelect];
        setFlags();
    }
}
