// A new career, the selection match (simulated and live), the career match (simulated and played),
// the settlement after it and the player's stats screen.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CareerTests : IDisposable
{
    static string Uid => Game.Detail.fbconnect.user_id;
    static object Row(string path) => Game.Db("CCFinalDB/CCFinal/" + Uid + "/1/" + path).Value;
    static string Scene => SceneManager.GetActiveScene().name;
    static GameManager Manager => GameObject.Find("GameManager").GetComponent<GameManager>();
    static ScoreCardManager Card => Game.Detail.Scores;

    /// <summary>Career matches are simulated (the Loader's isSimulateRun) only for the test that asks.</summary>
    public void Dispose() => Environment.SetEnvironmentVariable("CRICKET_SIMULATE", null);

    /// <summary>A guest creates career 1 through the new-career form and opens it.</summary>
    static void NewCareer()
    {
        Game.AsGuest();
        Game.Play("tap Profiles", "wait 3", "tap newProfile1", "type firstName Ravi", "type lastName Kumar", "type nickName RK",
            "type jersyNo 18", "choose country 3", "choose stateTeam 2", "choose bowlingStyle 1", "tap saveProfile", "wait 4",
            "tap openCareer1", "wait 5");
    }

    /// <summary>A new career's selection match, simulated: the scout's two messages lead to the loader.</summary>
    static void SelectionSimulated()
    {
        Environment.SetEnvironmentVariable("CRICKET_SIMULATE", "1");
        NewCareer();
        Game.Play("tap nextMessage", "wait 1", "tap nextMessage", "wait 1", "tap nextMessage", "tap nextMessage", "wait 3");
    }

    /// <summary>Types the four scores and the player's innings, then shows and submits the result.</summary>
    internal static void Simulate(int my, int myWkts, int opp, int oppWkts, int runs, int balls)
    {
        Game.Play("type myTeamScores " + my, "type myTeamWkts " + myWkts, "type oppTeamScores " + opp, "type oppTeamWkts " + oppWkts,
            "type myRuns " + runs, "type myBalls " + balls, "tap featchResult", "tap submitDetail", "wait 1");
    }

    [Fact]
    public void NewCareerWritesTheProfileAndOpensAtSelection()
    {
        Game.AsGuest();
        Game.Play("tap Profiles", "wait 3", "tap newProfile1", "tap saveProfile");
        Assert.Null(Row("profile"));

        NewCareer();
        Assert.Equal("Ravi", Game.Text("name1"));
        Assert.Equal("Age 16", Game.Text("age1"));
        Assert.Equal("Season 2018", Game.Text("season1"));
        Assert.Equal("selection", Game.Text("tour1"));
        Assert.Equal(new[] { "1", "Ravi", "Kumar", "India", "Karnataka", "Right", "Right", "Medium", "", "0", "2018", "0", "18", "RK" }, Game.Detail.selectProfile("1"));
        Assert.Equal("selection", Row("c_tour/tour_id"));
        Assert.Equal("career", Game.Detail.lastClicked);
        Assert.Equal(new[] { "1", "selection", "none", "none" }, Game.Detail.getCurrentTour());
        Assert.Equal("10000", Game.Text("cash_txt"));
        Assert.Equal("100", Row("Inventry/energyMatch"));
    }

    [Fact]
    public void SelectionTrialStartsTheSelectionMatchWithThePlayerInVijayXI()
    {
        Environment.SetEnvironmentVariable("CRICKET_SIMULATE", "1");
        NewCareer();
        Game.Play("wait 10");
        Assert.StartsWith("Are you ready to start your Cricket Career with a bang Ravi?", Game.Text("scoutMessage"));
        Game.Play("tap nextMessage", "wait 1", "tap nextMessage");
        Assert.Equal("MainMenu", Scene);
        Game.Play("wait 1", "tap nextMessage", "tap nextMessage", "wait 3");
        Assert.Equal("Loader", Scene);
        Assert.Equal("Ravi", PlayerPrefs.GetString("1player_Name"));
        Assert.Equal("Medium", PlayerPrefs.GetString("1myBowlingStyle"));
        Assert.Equal("18", PlayerPrefs.GetString("1myJersyNo"));
        MatchDetail detail = Game.Detail;
        Assert.Equal("Vijay XI", detail.getMyteamName());
        Assert.Equal("Kris XI", detail.getOppTeamName());
        Assert.Equal("Ravi", detail.Scores.playerName_myteam[detail.myBat_id]);
        Assert.Equal(20, detail.getMaxOver());
        Assert.Equal("selection", detail.Scores.getTournameforsave());

        Game.Play("tap Continue", "wait 1");
        Assert.Equal("TeamSimulation", Scene);
        Game.Play("type myTeamScores 150", "type myTeamWkts 5", "type oppTeamScores 151", "type oppTeamWkts 4", "type myRuns 40", "type myBalls 30", "tap featchResult");
        Assert.Equal("Kris XI win by 1 runs", Game.Text("results"));
    }

    [Fact]
    public void SelectionMatchPlayedLiveOpensAtTheStadiumWithTheFiftyRunGoal()
    {
        NewCareer();
        Game.Play("tap nextMessage", "wait 1", "tap nextMessage", "wait 1", "tap nextMessage", "tap nextMessage", "wait 3", "tap Continue", "wait 8");
        Assert.Equal("banglore", Scene);
        Assert.Equal("Selection", Game.Text("matchinfo"));
        Assert.Equal("Ravi", Game.Text("myPlayer2"));
        Game.Play("tap continueToToss", "wait 1", "tap SelectToss_wait", "wait 12");
        Assert.Equal("Score 50 runs to Impress Div3 clubs", Game.Text("tossGoalText"));
        Assert.True(Game.Detail.isgoalMatch);
    }

    /// <summary>The player's live ball, put on the stumps' line just after it is bowled: he is bowled. The balls before
    /// it, while he is not on strike, are simulated.</summary>
    static void Bowled()
    {
        for (int i = 0; i < 30 && !(Manager.playBtn.activeSelf && Card.strikerId == Game.Detail.myBat_id && !Manager.overEnd.activeSelf && !Manager.noti_Obj.activeSelf && !Manager.scoreCardObj_sim.activeSelf); i++)
            Game.Play("wait 1", "tap notificationOk", "tap ContinuetoNextOver", "tap simulationContinue");
        Game.Play("wait 1", "tap playBtn");
        for (int i = 0; i < 60 && !Manager._ballScript.isBowling; i++) Game.Play("wait 0.1");
        Engine.Do(() =>
        {
            Manager.ball.transform.position = new Vector3(3.6f, 0.35f, 0f);
            Manager.ball.GetComponent<Rigidbody>().velocity = new Vector3(12f, 0f, 0f);
        });
        Game.Play("wait 16");
    }

    /// <summary>The rest of the match is simulated (the fastest pace the slider offers), up to the final summary.</summary>
    static void SimulateToTheEnd()
    {
        Game.Play("slide simulationDelay 0.05");
        for (int i = 0; i < 60 && !Manager.FinalSummary.activeSelf; i++)
            Game.Play("tap continueInnings", "tap continueFinalSummary", "wait 3");
        Assert.True(Manager.FinalSummary.activeSelf);
    }

    [Fact]
    public void SelectionMatchPlayedLiveEndsInItsResultWithoutCareerBookkeeping()
    {
        NewCareer();
        Game.Play("tap nextMessage", "wait 1", "tap nextMessage", "wait 1", "tap nextMessage", "tap nextMessage", "wait 3", "tap Continue", "wait 8", "tap continueToToss", "wait 1");
        UnityEngine.Random.InitState(1);
        Game.Play("tap SelectToss_wait", "wait 12", "tap msgskip", "wait 11");
        Assert.Equal("Ravi", Card.playerName_myteam[Card.strikerId]);
        Bowled();
        Assert.StartsWith("(b)", Card.WktDetail_myteam[Game.Detail.myBat_id]);
        SimulateToTheEnd();
        Assert.Equal("Kris XI win by 7 Wickets .", Game.Text("result"));
        // No season row, pay or star points for the selection match.
        Assert.Null(Row("season"));
        Assert.Equal("10000", Row("Inventry/Cash"));

        // Its stats screen: a duck in a loss, no pay, and the relationship changes that brings, applied and saved.
        Game.Play("tap nextScreen_matchEnd", "wait 2");
        Assert.Equal("0", Game.Text("playerRuns"));
        Assert.Equal("0", Game.Text("playerCash"));
        Assert.Equal("-5", Game.Text("coachChange"));
        Assert.Equal("-5", Game.Text("fansChange"));
        Assert.Equal("0/10", Game.Text("rating"));
        Assert.Equal("45", Row("relaction/coach"));
        Assert.Equal("45", Row("relaction/fans"));
        // The trial over, the career goes on to the Div3 clubs' offers.
        Game.Play("tap statsMainMenu", "wait 5");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal(new[] { "1", "div3", "none", "" }, Game.Detail.getCurrentTour());
        Assert.Equal("div3", Row("c_tour/tour_id"));
        Assert.Equal("Now you have three offers from DIV3.Choose a team by tapping on it", Game.Text("offerInfo"));
    }

    /// <summary>Career 1 in div3 with the Bears, opened from the profiles; its next match is started.</summary>
    static void Div3Match()
    {
        Game.AsGuest();
        MatchDetail d = Game.Profile();
        d.insertCurrentTour(new[] { "1", "div3", "none", "Bears" });
        Game.Play("tap Profiles", "wait 2", "tap openCareer1");
        gameProgress career = UnityEngine.Object.FindObjectOfType<gameProgress>();
        for (int i = 0; i < 30 && career.loader.activeSelf; i++) Game.Play("wait 1");
        Game.Play("tap startMatch", "tap messangerContinue", "tap continueMatch", "wait 12", "tap Continue", "wait 8");
    }

    [Fact]
    public void PlayedDivisionMatchSettlesPostsTheGoalAndShowsThePlayersStats()
    {
        Div3Match();
        Game.Play("tap continueToToss", "wait 1");
        UnityEngine.Random.InitState(11);
        Game.Play("tap SelectToss_wait", "wait 12", "tap msgskip", "wait 1", "tap hideAlortMenu", "wait 2");
        // The goal match opens at 58-3 after nine overs, Ravi in on 19 (17 balls); his next ball is live.
        Bowled();
        Assert.Equal("Watch an ad to continue your innings?", Game.Text("wicketResetInfo"));
        Game.Play("tap nowatchAds", "wait 2");
        SimulateToTheEnd();
        Assert.Equal("Bears win by 7 runs .", Game.Text("result"));
        // Settled as the final card shows: the season row, pay for div3 (100 + 2 a run), skill runs; no star points under 30.
        Assert.Equal("19", Row("season/2019/div3/runs"));
        Assert.Equal("18", Row("season/2019/div3/balls"));
        Assert.Equal("1", Row("season/2019/div3/m_count"));
        Assert.Equal("10138", Row("Inventry/Cash"));
        Assert.Equal("19", Row("skill/Runs"));
        Assert.Equal("0", Row("starlevel/myPoint"));

        // The goal is met (the team's total), so the post is the success one; then the stats screen.
        Game.Play("tap nextScreen_matchEnd", "wait 2");
        Assert.Equal("Great start Ravi ! You achieved your team's goals and hence helped them to bag a win well done keep it up", Game.Text("postText"));
        Assert.StartsWith("y,", PlayerPrefs.GetString("1goalState"));
        Game.Play("tap nextPost", "wait 2");
        Assert.Equal("19", Game.Text("playerRuns"));
        Assert.Equal("18", Game.Text("playerBalls"));
        Assert.Equal("105.55", Game.Text("playerStrikeRate"));
        Assert.Equal("138", Game.Text("playerCash"));
        // A win with under 20 runs: the changes are shown; a division tour does not apply them.
        Assert.Equal("-2", Game.Text("coachChange"));
        Assert.Equal("50", Row("relaction/coach"));

        Game.Play("tap statsMainMenu", "wait 5");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal("10138", Game.Text("cash_txt"));
        Assert.Equal("Bears shows who's better as they destroy Wolves, Ravi gets out cheaply ", Game.Text("headline"));
        Assert.Equal("Bulls", Game.Text("oppTeam"));
    }

    [Fact]
    public void SimulatedDivisionMatchShowsItsGoalAndPostsTheOutcome()
    {
        // The simulated selection trial leads to the Div3 clubs' offers; the Wolves' first match follows.
        SelectionSimulated();
        Game.Play("tap Continue", "wait 1");
        Simulate(160, 6, 140, 9, 55, 40);
        Game.Play("tap loadNextScene", "wait 5");
        Assert.Equal("div3", Row("c_tour/tour_id"));
        Game.Play("tap offer2", "tap confirmOffer", "wait 8", "tap startMatch", "tap messangerContinue", "tap continueMatch", "wait 12", "tap Continue", "wait 1");
        Assert.Equal("Wolves Won the Toss and Elected to Bat First", Game.Text("tossText"));
        Assert.Contains(" goal team = 121\n goal player = 63\n", Game.Play("screen"));
        Assert.Equal("58", Game.Text("myTeamScores_text"));
        Assert.Equal("121", Game.Text("oppTeamScores_text"));

        Game.Play("tap closeToss", "type myTeamScores 130", "type myRuns 45", "type myBalls 30", "tap featchResult");
        Assert.StartsWith("Bears \t\t\t121", Game.Text("teamRuns"));
        Game.Play("tap showInnings1");
        Assert.Equal("Wolves \t\t\t130\t\t3\t\t120", Game.Text("teamRuns"));
        Game.Play("tap submitDetail", "wait 1");
        Assert.Equal("45", Game.Text("statsRuns"));
        Assert.Equal("150", Game.Text("statsStrikeRate"));

        Game.Play("tap loadNextScene", "wait 1");
        Assert.Equal("Great start Ravi ! You achieved your team's goals and hence helped them to bag a win well done keep it up", Game.Text("postText"));
        Assert.StartsWith("y,none", PlayerPrefs.GetString("1goalState"));
        Game.Play("tap loadmainmenu", "wait 3");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void SimulatedMatchSettlesSeasonCashStarAndSkillPointsAndShowsOnTheCareerScreen()
    {
        Environment.SetEnvironmentVariable("CRICKET_SIMULATE", "1");
        Div3Match();
        // 100 of the side's 160, so the player is the winning side's top scorer: man of the match.
        Game.Play("tap closeToss");
        Simulate(160, 6, 140, 9, 100, 60);
        // Every batter who went in is on the scorecard, the last man in too.
        Assert.Equal(160, System.Linq.Enumerable.Sum(Game.Detail.Scores.Score_myteam));
        Assert.Equal(140, System.Linq.Enumerable.Sum(Game.Detail.Scores.Score_oppteam));
        // Pay for div3: 100 + 2 a run = 300, and a tenth of it for the man of the match.
        Assert.Equal("300", Game.Text("statsCash"));
        Assert.Equal("30", Game.Text("statsBonus"));
        Assert.Equal("YES", Game.Text("statsMom"));
        Assert.Equal("10330", Row("Inventry/Cash"));
        Assert.Equal("60", Row("Inventry/energyMatch"));
        Assert.Equal("100", Row("season/2019/div3/runs"));
        Assert.Equal("1", Row("season/2019/div3/hundred"));
        Assert.Equal("1", Row("season/2019/div3/mom"));
        Assert.Equal("1", Row("lastTen/div3/m_count"));
        Assert.Equal("0", Row("lastTen/div3/over"));
        Assert.Equal("1", Row("capton/div3/cap_count_overall"));
        // A win, out, 75 or more: 10 star points. 100 runs roll over into one batting skill point.
        Assert.Equal("10", Row("starlevel/myPoint"));
        Assert.Equal("1", Row("skill/batskil"));
        Assert.Equal("0", Row("skill/Runs"));
        Assert.Equal("10", Row("skill/lifePoint"));

        Game.Play("tap loadNextScene", "wait 1", "tap loadmainmenu", "wait 5");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal("10330", Game.Text("cash_txt"));
        Assert.Contains("Ravi", Game.Text("headline"));
        Game.Play("tap hideHeadline");
        Assert.Null(Game.Text("headline"));

        // A second match adds to the season: runs and matches sum, the high score stays the best.
        Game.Play("tap startMatch", "tap messangerContinue", "tap continueMatch", "wait 12", "tap Continue", "wait 1", "tap closeToss");
        Simulate(120, 8, 140, 3, 20, 25);
        Assert.Equal("NO", Game.Text("statsMom"));
        Assert.Equal("120", Row("season/2019/div3/runs"));
        Assert.Equal("85", Row("season/2019/div3/balls"));
        Assert.Equal("2", Row("season/2019/div3/m_count"));
        Assert.Equal("100", Row("season/2019/div3/high"));
        Assert.Equal("1", Row("season/2019/div3/mom"));
        Assert.Equal("100,20", Row("lastTen/div3/runs"));
        Assert.Equal("10470", Row("Inventry/Cash"));
        Assert.Equal("10", Row("starlevel/myPoint"));
    }

    [Fact]
    public void MatchPayFollowsTheTourLevel()
    {
        Game.AsGuest();
        gameFinance finance = Game.Detail._finance;
        Assert.Equal(320, finance.getFinanceForMatch(false, "div2", 40, 1));
        Assert.Equal(1500 + 10 * 8, finance.getFinanceForMatch(true, "state_t20", 10, 1));
        Assert.Equal(2 * (1500 + 15 * 30), finance.getFinanceForMatch(false, "ipl", 30, 2));
        Assert.Equal(2000 + 20 * 50, finance.getFinanceForMatch(false, "oneandone1", 50, 1));
        // A division offer's fee is a club fee whatever the tour, once.
        finance.isdivMatch = true;
        Assert.Equal(400 + 5 * 40, finance.getFinanceForMatch(false, "state", 40, 1));
        Assert.Equal(750 + 8 * 40, finance.getFinanceForMatch(false, "state", 40, 1));
    }

    [Fact]
    public void StarPointsPastTheThresholdRaiseOneLevelAndCarryTheRest()
    {
        Game.AsGuest();
        startlevelandSponsor star = Game.Detail.sponsors;
        star.currentLevel = 1;
        star.myPoint = 45;
        star.levelpoint = 50;
        // A win, not out, 50 to 74: 15 points; 60 is past 50, so level 2 with 10 carried.
        Game.Detail.gameObject.AddComponent<starLevelCalculeter>().startSalculate(60, true, false, star);
        Assert.Equal(2, star.currentLevel);
        Assert.Equal(10, star.myPoint);
        Assert.True(star.isLevelup);
        Assert.Equal("2", Row("starlevel/level"));
        // A loss, out, under 30 gives nothing.
        Game.Detail.gameObject.AddComponent<starLevelCalculeter>().startSalculate(25, false, true, star);
        Assert.Equal(10, star.myPoint);
        Assert.False(star.isLevelup);
    }

    [Fact]
    public void SkillPointsRollOverAndLoadBackByColumn()
    {
        Game.AsGuest();
        Game.Detail.profileId = "1";
        skilCalculater skill = Game.Detail.skilCal;
        skill.addSkilsAndUpdate(250, 150, 23);
        Assert.Equal(new[] { 50, 2, 3, 2, 0, 15 }, new[] { skill.score, skill.batSkil, skill.lifeCount, skill.lifeSkil, skill.CashEarning, skill.CashSkil });
        skill.score = skill.batSkil = skill.lifeCount = skill.lifeSkil = skill.CashSkil = 0;
        skill.getSkilFromDB();
        Game.Play("wait 1");
        Assert.Equal(new[] { 50, 2, 3, 2, 0, 15 }, new[] { skill.score, skill.batSkil, skill.lifeCount, skill.lifeSkil, skill.CashEarning, skill.CashSkil });
    }
}
