// The career tours from the career screen: fixtures and results, the points table, match day,
// the end of a tour and the next one, and the team offers, played through the player. A career is set up behind
// its start (profile and current tour rows, as the game writes them); the player's own match ends the way the
// match end writes it, and the career screen opens again, as it does when the game comes back from a match.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TourTests : IDisposable
{
    static string Scene => SceneManager.GetActiveScene().name;
    static string Path(string table) => "CCFinalDB/CCFinal/" + Game.Detail.fbconnect.user_id + "/1/" + table;

    static void OpenCareer(string tour, string team, string country = "IND", string age = "0")
    {
        Game.AsGuest();
        MatchDetail detail = Game.Profile(age, country);
        detail.insertCurrentTour(new[] { "1", tour, "none", team });
        Game.Play("tap Profiles", "wait 2", "tap openCareer1");
        Settle();
    }

    /// <summary>Lets the career screen's chain of reads finish: the loader hides when the last one answers.</summary>
    static void Settle()
    {
        gameProgress progress = UnityEngine.Object.FindObjectOfType<gameProgress>();
        Game.Play("wait 1");
        for (int i = 0; i < 30 && progress.loader.activeSelf && !GameObject.Find("WinnerPanel") && !GameObject.Find("TeamOffer"); i++) Game.Play("wait 1");
    }

    /// <summary>Career matches are simulated (the Loader's isSimulateRun) only for the test that asks.</summary>
    public void Dispose() => Environment.SetEnvironmentVariable("CRICKET_SIMULATE", null);

    /// <summary>My next match from match day, simulated with these scores, settled, and the career screen again.</summary>
    static void SimulateMyMatch(int my, int opp, int runs, int balls)
    {
        Environment.SetEnvironmentVariable("CRICKET_SIMULATE", "1");
        Game.Play("tap startMatch", "tap messangerContinue", "tap continueMatch", "wait 12", "tap Continue", "wait 1", "tap closeToss");
        CareerTests.Simulate(my, 6, opp, 9, runs, balls);
        Game.Play("tap loadNextScene", "wait 1", "tap loadmainmenu", "wait 5");
        Settle();
    }

    static void Reopen()
    {
        GameObject career = UnityEngine.Object.FindObjectOfType<mainmenuActions>().careerPanel;
        career.SetActive(false);
        career.SetActive(true);
        Settle();
    }

    /// <summary>The player's match ends in a win, written as the match end writes it; the career screen opens again.</summary>
    static void WinMyMatch()
    {
        MatchDetail d = Game.Detail;
        fixtureandCallender f = d.fixtureObj;
        if (d.isLeague) { f.updateValues("won", d.getMyteamName(), "Ravi", f.NxtFixtureId); f.updateFixture(); }
        else if (d.issemifinal) { f.updateValues_semiFinal("won", d.getMyteamName(), "Ravi", f.NxtFixtureId); f.updateFixture_semifinal(); }
        else if (d.isfinal) { f.updateValues_Final("won", d.getMyteamName(), "Ravi", f.NxtFixtureId); f.updateFixture_final(); }
        Reopen();
    }

    /// <summary>Wins every match of the player's until the winner panel shows; returns the league and knockout matches played.</summary>
    static (int league, int knockout) PlayToTheEnd()
    {
        int league = 0, knockout = 0;
        for (int i = 0; i < 40 && !GameObject.Find("WinnerPanel"); i++)
        {
            if (Game.Detail.isLeague) league++; else knockout++;
            WinMyMatch();
        }
        Assert.NotNull(GameObject.Find("WinnerPanel"));
        return (league, knockout);
    }

    static string Name(string group, int id) => GameObject.Find("teamDetail").GetComponent<TeamSelection>().getTeamNames(group, id, 1);

    [Theory]
    [InlineData("div3", "Bears", "IND", "0", "Wolves", 45, "20 Overs", "DIV III", 9, 1)]
    [InlineData("div2", "Foxes", "IND", "0", "Goats", 45, "20 Overs", "DIV II", 9, 1)]
    [InlineData("state_t20", "Karnataka", "IND", "0", "Delhi", 30, "20 Overs", "STATE_T20", 10, 1)]
    [InlineData("state_test", "Karnataka", "IND", "0", "Delhi", 30, "90 Overs", "", 10, 1)]
    [InlineData("ipl", "Mumbai", "IND", "0", "Rajasthan", 56, "20 Overs", "IPL", 14, 2)]
    [InlineData("bbl", "Perth", "AUS", "0", "Adelaide", 56, "20 Overs", "BBL", 14, 2)]
    // A country is stored by its full name (the career form) or its short one: the tours take either.
    [InlineData("championsleague", "India", "India", "0", "England", 12, "20 Overs", "CHAMPIONSLEAGUE", 3, 2)]
    [InlineData("triserius", "IND", "IND", "0", "Pakistan", 6, "20 Overs", "", 4, 1)]
    [InlineData("WC-20", "IND", "IND", "0", "England", 45, "20 Overs", "World Cup", 9, 2)]
    // Season 6 of India's series schedule opens with Afghanistan (country id 10).
    [InlineData("oneandone1", "IND", "IND", "5", "Afghanistan", 3, "Test Match", "IndiaTour of Afghanistan", 3, 0)]
    public void TourSettlesOtherMatchesStopsAtMineAndRunsToTheFinal(string tour, string team, string country, string age,
        string opponent, int fixtures, string length, string title, int myLeagueMatches, int knockouts)
    {
        OpenCareer(tour, team, country, age);
        MatchDetail d = Game.Detail;
        fixtureandCallender f = d.fixtureObj;
        Assert.Equal(fixtures, f.team1.Length);
        Assert.Equal(fixtures, ((string)Game.Db(Path("fixture")).Child("team1").Value).Split(',').Length);
        Assert.Equal(opponent, d.getOppTeamName());
        Assert.Equal(opponent, Game.Text("oppTeam"));
        Assert.Equal(length, Game.Text("matchLength"));
        Assert.Equal(title, d.matchTitle);
        Assert.True(d.isLeague);
        // Every match before the player's next one has a result, none after it.
        Assert.All(f.winner.Take(f.NxtFixtureId), w => Assert.NotEqual("none", w));
        Assert.All(f.winner.Skip(f.NxtFixtureId), w => Assert.Equal("none", w));
        string me = d.getMyteamName();

        var (league, knockout) = PlayToTheEnd();
        Assert.Equal(myLeagueMatches, league);
        Assert.Equal(knockouts, knockout);
        if (knockouts > 0)
            Assert.Equal(me, f.winner_final[0]);
        Assert.DoesNotContain("none", f.winner);
    }

    [Fact]
    public void StateT20FixturesShowMyTeamAndItsMatchAtHomeIsHomeAndAwayIsAway()
    {
        // Karnataka (2) plays Delhi (1) at home first, then Madhya Pradesh (0) away.
        OpenCareer("state_t20", "Karnataka");
        Game.Play("tap Fixtures");
        Assert.Equal(new[] { "KA", "DEL" }, new[] { Game.Text("fixTeam1_1"), Game.Text("fixTeam2_1") });
        Assert.Equal(new[] { "MP", "KA" }, new[] { Game.Text("fixTeam1_2"), Game.Text("fixTeam2_2") });
        Game.Play("tap CloseFixtures");
        Assert.True(Game.Detail.ishomePlay);
        WinMyMatch();
        Assert.Equal("MadhyaPradesh", Game.Detail.getOppTeamName());
        Assert.False(Game.Detail.ishomePlay);
    }

    [Fact]
    public void TriSeriesOpensItsMatchDayAndSettlesMySimulatedMatch()
    {
        OpenCareer("triserius", "IND");
        // The season and the career details load: the standing card and the cash show.
        Assert.False(UnityEngine.Object.FindObjectOfType<gameProgress>().loader.activeSelf);
        Assert.Equal("1st", Game.Text("standPos"));
        Assert.Equal("10000", Game.Text("cash_txt"));
        // 55 runs and the match award: 2000 + 20 a run at country level, and a tenth more.
        SimulateMyMatch(160, 140, 55, 40);
        Assert.Equal("13410", Game.Db(Path("Inventry/Cash")).Value);
        Assert.Equal("55", Game.Db(Path("season/2019/triserius/runs")).Value);
        Assert.Equal("Sri Lanka", Game.Text("oppTeam"));
    }

    [Fact]
    public void CareerTotalsKeepEveryMatchAcrossARelaunch()
    {
        OpenCareer("div3", "Bears");
        SimulateMyMatch(160, 140, 55, 40);
        // The game is closed and started again (the sign-in is kept) and the career opened from its card.
        Engine.Reset();
        Scenes.Start();
        Game.Play("wait 3", "tap Profiles", "wait 2", "tap openCareer1");
        Settle();
        Assert.Equal("55", Game.Text("standRuns"));
        SimulateMyMatch(120, 140, 20, 25);
        Assert.Equal("75", Game.Db(Path("overAll/div3/runs")).Value);
        Assert.Equal("2", Game.Db(Path("overAll/div3/m_count")).Value);
        Assert.Equal("75", Game.Text("standRuns"));
    }

    [Fact]
    public void PointsTableCountsWinsAndTiesAndPutsMyTeamFirstOnEqualPoints()
    {
        OpenCareer("div3", "Bears");
        fixtureandCallender f = Game.Detail.fixtureObj;
        // Bulls-Elephants tie, Bears beat Wolves, Cobras beat Boars, Eagles beat Cheetahs, Bees beat Matadors.
        string[] winners = { "tie", "Bears", "Cobras", "Eagles", "Bees" };
        for (int i = 0; i < winners.Length; i++) f.updateValues("result", winners[i], "no", i);
        f.updateFixture();
        Reopen();
        Game.Play("tap Points");

        Assert.Equal("DIV 3", Game.Text("tableTour"));
        Assert.Equal(new[] { "Bears", "1", "1", "0", "0", "2" }, Row(1));
        Assert.Equal(new[] { "Bees", "Cobras", "Eagles" }, new[] { Row(2)[0], Row(3)[0], Row(4)[0] }.OrderBy(n => n));
        Assert.All(new[] { 2, 3, 4 }, r => Assert.Equal("2", Row(r)[5]));
        Assert.Equal(new[] { "Bulls", "Elephants" }, new[] { Row(5)[0], Row(6)[0] }.OrderBy(n => n));
        Assert.All(new[] { 5, 6 }, r => Assert.Equal(new[] { "1", "0", "0", "1", "1" }, Row(r).Skip(1)));
        Assert.Equal(new[] { "Boars", "Cheetahs", "Matadors", "Wolves" }, Enumerable.Range(7, 4).Select(r => Row(r)[0]).OrderBy(n => n));
        Assert.All(Enumerable.Range(7, 4), r => Assert.Equal(new[] { "1", "0", "1", "0", "0" }, Row(r).Skip(1)));
    }

    [Fact]
    public void MyTiedMatchGivesBothTeamsATieAndAPoint()
    {
        OpenCareer("div3", "Bears");
        Environment.SetEnvironmentVariable("CRICKET_SIMULATE", "1");
        try
        {
            Game.Play("tap startMatch", "tap messangerContinue", "tap continueMatch", "wait 1", "tap Continue", "wait 1", "tap closeToss",
                "type myTeamScores 140", "type myTeamWkts 5", "type oppTeamScores 140", "type oppTeamWkts 6", "type myRuns 40", "type myBalls 30",
                "tap featchResult", "tap submitDetail", "wait 1", "tap loadNextScene", "wait 1", "tap loadmainmenu", "wait 3");
        }
        finally { Environment.SetEnvironmentVariable("CRICKET_SIMULATE", null); }
        Settle();
        Assert.Equal("tie", Game.Detail.fixtureObj.winner[1]);
        Game.Play("tap Points");
        string[][] rows = Enumerable.Range(1, 10).Select(Row).Where(r => r[0] == "Bears" || r[0] == "Wolves").ToArray();
        Assert.All(rows, r => Assert.Equal(new[] { "1", "0", "0", "1", "1" }, r.Skip(1)));
    }

    [Fact]
    public void MyTiedLiveMatchIsStoredAsATie()
    {
        OpenCareer("div3", "Bears");
        Game.Play("tap startMatch", "tap messangerContinue", "tap continueMatch", "wait 1", "tap Continue", "wait 8",
            "tap continueToToss", "wait 1", "tap SelectToss_wait", "wait 12", "tap msgskip", "wait 2", "tap hideAlortMenu", "wait 10");
        // The player's side made 150 in its 20 overs; the chase is level after its last ball.
        ScoreCardManager card = Game.Detail.Scores;
        card.myTotal = 150; card.myWkt = 5; card.mytotalBall = 120;
        Engine.Do(() => card.setCurrentInnings(2, GameObject.Find("GameManager").GetComponent<GameManager>()));
        card.oppTotal = 150; card.opptotalBall = 119;
        Engine.Do(card.addBall);
        Assert.Equal("Match Drawn", Game.Text("tossDetail"));
        Assert.Equal("tie", ((string)Game.Db(Path("fixture")).Child("winner").Value).Split(',')[1]);
    }

    static string[] Row(int r) =>
        new[] { "rowTeam", "rowPlayed", "rowWon", "rowLost", "rowTied", "rowPoints" }.Select(c => Game.Text(c + r)).ToArray();

    /// <summary>Settles the whole league: of two teams the one earlier in the ranking wins, so the table follows the ranking.</summary>
    static void SettleLeague(string group, int[] ranking)
    {
        fixtureandCallender f = Game.Detail.fixtureObj;
        for (int i = 0; i < f.team1.Length; i++)
        {
            int a = int.Parse(f.team1[i]), b = int.Parse(f.team2[i]);
            f.updateValues("result", Name(group, Array.IndexOf(ranking, a) < Array.IndexOf(ranking, b) ? a : b), "no", i);
        }
        f.updateFixture();
        Reopen();
    }

    [Theory]
    // The league's first plays its third and the second its fourth.
    [InlineData("ipl", "Mumbai", "ipl", new[] { 4, 0, 1, 2, 3, 5, 6, 7 }, new[] { 4, 1, 0, 2 })]
    [InlineData("WC-20", "IND", "country", new[] { 3, 0, 1, 2, 4, 5, 6, 7, 8, 9 }, new[] { 3, 1, 0, 2 })]
    // The champions league's groups (0, 1, 4, 6 and 2, 3, 5, 8): the group winners meet, and the runners-up.
    [InlineData("championsleague", "IND", "country", new[] { 3, 0, 2, 1, 4, 5, 6, 8 }, new[] { 0, 3, 1, 2 })]
    public void SemiFinalistsComeFromTheTable(string tour, string team, string group, int[] ranking, int[] semis)
    {
        OpenCareer(tour, team);
        SettleLeague(group, ranking);
        fixtureandCallender f = Game.Detail.fixtureObj;
        Assert.Equal(new[] { semis[0], semis[2] }, f.team1_semi.Select(int.Parse));
        Assert.Equal(new[] { semis[1], semis[3] }, f.team2_semi.Select(int.Parse));
        Assert.True(Game.Detail.issemifinal);
        Assert.Equal(Name(group, semis[0] == ranking[0] ? semis[1] : semis[0]), Game.Detail.getOppTeamName());
    }

    [Fact]
    public void MatchDayChecksBatsAndEnergyAndStartsTheMatch()
    {
        OpenCareer("div3", "Bears");
        MatchDetail d = Game.Detail;
        Assert.Equal("Bears", Game.Text("myTeam"));
        Assert.Equal("Wolves", Game.Text("oppTeam"));
        Assert.Equal("20 Overs", Game.Text("matchLength"));
        // The standing card: second behind the winner of the first match, on the date of match 2.
        Assert.Equal("2nd", Game.Text("standPos"));
        Assert.Equal("2/6/2018", Game.Text("standDate"));
        Game.Play("tap Fixtures");
        Assert.Equal(new[] { "WLS", "BEA" }, new[] { Game.Text("fixTeam1_1"), Game.Text("fixTeam2_1") });
        Assert.Equal(new[] { "BEA", "BUL" }, new[] { Game.Text("fixTeam1_2"), Game.Text("fixTeam2_2") });
        Game.Play("tap CloseFixtures");

        // Skipping drops the saved match in progress; home goes back to the menu, which reopens the career.
        d.InsertInto("currentMatch", new[] { "over" }, new[] { "3" });
        Game.Play("tap skipMatch", "wait 1");
        Assert.False(Game.Db(Path("currentMatch")).Exists);
        Game.Play("tap gotoHome", "wait 4");
        Assert.Equal("MainMenu", Scene);
        Settle();
        Assert.Equal("Wolves", Game.Text("oppTeam"));

        myInventryList inv = Game.Detail.myInventry;
        inv.energyCount = 30;
        inv.energyMatchBending = 0;
        Game.Play("tap startMatch", "tap messangerContinue", "tap continueMatch");
        Assert.NotNull(GameObject.Find("alertEnergy"));
        Game.Play("tap closeMatchAlert");
        inv.energyCount = 100;
        int bats = inv.batCount[inv.myCurrentBat];
        inv.batCount[inv.myCurrentBat] = 0;
        inv.batCount_common[inv.myCurrentBat] = 0;
        Game.Play("tap continueMatch");
        Assert.NotNull(GameObject.Find("alertBat"));
        Assert.Null(GameObject.Find("alertEnergy"));
        Game.Play("tap closeMatchAlert", "wait 1");
        Assert.Equal("MainMenu", Scene);

        // Low energy with a match energy bending still plays.
        inv.batCount[inv.myCurrentBat] = bats;
        inv.energyCount = 10;
        inv.energyMatchBending = 1;
        Game.Play("tap continueMatch", "wait 1");
        Assert.Equal("Loader", Scene);
        d = Game.Detail;
        Assert.Equal("Game", d.getNextLoader());
        Assert.True(d.ismatchstart);
        Assert.Equal(8, d.myPlayerList.Count);
        Assert.Equal(8, d.oppPlayerList.Count);
        Assert.Equal("Bears", PlayerPrefs.GetString("myTeam"));
    }

    [Theory]
    [InlineData("div3", "Bears", "winnerLeague", "div", "div2", "", true, "1")]
    [InlineData("state_t20", "Karnataka", "winnerState", "state", "state_test", "Karnataka", true, "1")]
    [InlineData("ipl", "Mumbai", "winnerIpl", "ipl", "state_test", "Karnataka", true, "1")]
    [InlineData("WC-20", "IND", "winnerCup", "country", "ipl", "", false, "0")]
    public void TourEndShowsTheWinnersAndMovesToTheNextTour(string tour, string team, string panel, string trophy, string next, string nextTeam, bool newSeason, string age)
    {
        OpenCareer(tour, team);
        string me = Game.Detail.getMyteamName();
        PlayToTheEnd();
        Assert.Equal(me, Game.Text(panel + "Team1"));
        string[] finalists = { Game.Text(panel + "Final1"), Game.Text(panel + "Final2") };
        Assert.Contains(me, finalists);
        if (Game.Text(panel + "Semi1") != null)
        {
            string[] semis = Enumerable.Range(1, 4).Select(i => Game.Text(panel + "Semi" + i)).ToArray();
            Assert.Contains(me, semis);
            Assert.All(finalists, n => Assert.Contains(n, semis));
        }

        Game.Play("tap continueWithNextTour", "wait 4");
        var summary = Game.Db(Path("finalsummary"));
        Assert.Equal(trophy, (string)summary.Child("traphy").Value);
        Assert.Equal(team, (string)summary.Child("teamsplay").Value);
        var current = Game.Db(Path("c_tour"));
        Assert.Equal(new[] { next, nextTeam }, new[] { (string)current.Child("tour_id").Value, (string)current.Child("offerName").Value });
        Assert.Equal(next, Game.Detail.getCurrentTour()[1]);
        Assert.Equal(age, (string)Game.Db(Path("profile")).Child("age").Value);
        if (newSeason)
        {
            Assert.NotNull(GameObject.Find(panel + "NewSeason"));
            Game.Play("tap newSeasonContinue", "wait 2");
        }
        Assert.Equal("MainMenu", Scene);
        Settle();
        if (nextTeam == "")
            Assert.NotNull(GameObject.Find("TeamOffer"));
        else
            Assert.Equal(nextTeam, Game.Text("myTeam"));
    }

    /// <summary>An Australian U19 second division ended without the U19 World Cup and with a season average over 40
    /// leads to the league's offers, not to Div I.</summary>
    [Fact]
    public void U19SecondDivisionWithAnAverageOverFortyGoesToTheLeague()
    {
        Game.AsGuest();
        MatchDetail detail = Game.Profile("0", "AUS");
        detail.insertCurrentTour(new[] { "1", "div2_u19", "none", "Tasmania" });
        // 90 runs in two innings, out in both: an average of 45.
        detail.UpdateTable("season", "2019", "div2_u19",
            new[] { "Profile_id", "tour_id", "runs", "balls", "fours", "sixs", "thirty", "fifty", "hundred", "wkt", "over", "m_count", "notout", "offers", "seasoncount", "mom", "high", "innings" },
            new[] { "1", "div2_u19", "90", "80", "8", "1", "1", "1", "0", "0", "0", "2", "0", "0", "0", "0", "52", "2" });
        Game.Play("tap Profiles", "wait 2", "tap openCareer1");
        Settle();
        PlayToTheEnd();
        Game.Play("tap continueWithNextTour", "wait 4");
        Assert.Equal("bbl_div2", Game.Detail.getCurrentTour()[1]);
        Settle();
        Assert.NotNull(GameObject.Find("TeamOffer"));
    }

    /// <summary>In New Zealand's sixth schedule the tri-series is followed by the Tests against England.</summary>
    [Fact]
    public void NewZealandsSixthScheduleGoesFromTheTriSeriesToTheEnglandTests()
    {
        Game.AsGuest();
        MatchDetail detail = Game.Profile("5", "NZ");
        Game.Play("tap Profiles", "wait 2");
        // The tri-series' T20 slot is over: winneroneandone has moved the saved slot past it.
        PlayerPrefs.SetInt(detail.profileId + "oneandoneId", 3);
        teamlist list = detail.gameObject.AddComponent<teamlist>();
        Assert.Equal("oneandone7", list.nextOneAndOneTourName("New Zealand", 6, "oneandone6", new[] { "no", "no", "no" }));
        Assert.Equal(0, PlayerPrefs.GetInt(detail.profileId + "oneandoneId"));
        Assert.Equal(2, PlayerPrefs.GetInt(detail.profileId + "oneandoneMCount"));
    }

    [Theory]
    [InlineData("div2", "Now you have three offers from DIV2.Choose a team by tapping on it", "Foxes", "Goats", "Gorillas", "Gorillas")]
    // The leagues after a division (ipl_div1, bbl_div2...) keep their tour id, which the winners' next-tour rules read.
    [InlineData("ipl_div1", "Now you have three offers from IPL.Choose a team by tapping on it", "Delhi", "Punjab", "Bangalore", "Kolkata")]
    [InlineData("bbl_div2", "Now you have three offers from BPL.Choose a team by tapping on it", "Perth", "Adelaide", "Sydney", "Sydney")]
    public void TeamOfferSignsTheChosenTeamForTheTour(string tour, string info, string first, string second, string third, string browsed)
    {
        OpenCareer(tour, "");
        Assert.NotNull(GameObject.Find("TeamOffer"));
        Assert.Equal(info, Game.Text("offerInfo"));
        Assert.Equal(new[] { first, second, third }, new[] { Game.Text("offerPrevTeam"), Game.Text("offerTeam"), Game.Text("offerNextTeam") });
        Game.Play("tap nextOffer");
        Assert.Equal(browsed, Game.Text("offerTeam"));
        Game.Play("tap offer3");
        Assert.Equal("Do you want to Accept this offer with " + third, Game.Text("acceptText"));
        Game.Play("tap confirmOffer", "wait 4");
        Assert.Equal("MainMenu", Scene);
        Settle();
        Assert.Equal(new[] { tour, third }, new[] { Game.Detail.getCurrentTour()[1], Game.Detail.getCurrentTour()[3] });
        Assert.Equal(third, (string)Game.Db(Path("c_tour")).Child("offerName").Value);
        Assert.Equal(third, Game.Text("myTeam"));
        Assert.True(Game.Detail.isLeague);
    }
}
