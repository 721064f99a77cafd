// The quick match played through the player (Practice_Match, then the stadium scene), and the scoring
// rules those jobs rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each test starts a new guest install through Game.AsGuest and drives the match with typed
/// commands. Where an outcome depends on random draws, Random.InitState is called with a fixed seed
/// just before the taps that draw. This gives the same toss, simulated balls and totals on every
/// run.
/// </summary>
public class QuickMatchTests
{
    /// <summary>
    /// These three properties look their objects up again on each read, so they follow whatever
    /// scene is active at that moment rather than one captured earlier.
    /// </summary>
    static string Scene => SceneManager.GetActiveScene().name;
    static GameManager Manager => GameObject.Find("GameManager").GetComponent<GameManager>();
    static ScoreCardManager Card => Game.Detail.Scores;

    /// <summary>Main menu, "Practice_Match" (with the given set-up taps), the stadium and its intro card, up to the lineups.</summary>
    static void ToLineups(params string[] setup)
    {
        Game.AsGuest();
        Game.Play("tap QuickPlay", "wait 3");
        Game.Play(setup);
        // The seven-second wait covers the stadium scene's load and its intro card, ending at the
        // lineups that ToToss and the squad tests continue from.
        Game.Play("tap goToGame", "wait 7");
    }

    /// <summary>On from the lineups to the toss, the captain ready to call.</summary>
    static void ToToss(params string[] setup)
    {
        ToLineups(setup);
        Game.Play("tap continueToToss", "tap SelectToss_wait");
    }

    /// <summary>Wins the toss (the coin's roll is the first draw after seed 3) and bats or bowls, up to the first ball.</summary>
    static void ToFirstBall(string choice, params string[] setup)
    {
        ToToss(setup);
        // Seeding just before Heads fixes the coin's roll, so the player wins the toss in every
        // test that goes through this helper.
        Random.InitState(3);
        Game.Play("tap Heads", "wait 3", "tap " + choice, "wait 10");
        // Only the batting choice stops at a screen that needs continueBatting. On the bowling
        // path the tests tap through the bowler selection themselves.
        if (choice == "Bat") Game.Play("tap continueBatting", "wait 6");
    }

    /// <summary>A quick match made a Test (as a Test fixture of the career sets it), the toss won and batting, up to the
    /// first ball.</summary>
    static void ToTestFirstBall()
    {
        Game.AsGuest();
        Game.Play("tap QuickPlay", "wait 3", "tap goToGame");
        // The flag is set between goToGame and the seven-second wait, so it is already in place
        // while the stadium scene loads and the match is built.
        Game.Detail.isTestMatch = true;
        Game.Play("wait 7", "tap continueToToss", "tap SelectToss_wait");
        Random.InitState(3);
        Game.Play("tap Heads", "wait 3", "tap Bat", "wait 10", "tap continueBatting", "wait 6");
    }

    /// <summary>The end of a ball the player bats live: its ball and runs are counted, then the scene is reset for the next.</summary>
    static void PlayedBall(int runs)
    {
        // The ball is counted before its runs, and the scene objects are then reset through
        // Engine.Do so that the next ball can be played.
        Card.addBall();
        Card.addScore(runs);
        Engine.Do(Manager.resetAllObj);
    }

    [Fact]
    public void SetUpPicksTeamsOversAndVenueAndReachesTheStadiumWithBothSquads()
    {
        Game.AsGuest();
        Game.Play("tap QuickPlay", "wait 3");
        Assert.Equal("Practice_Match", Scene);
        Assert.Equal("Ind", Game.Text("myTeamName"));
        // One overNext tap moves the overs from the default five to ten, and OppnextFlag moves the
        // opposition to the next side, SA.
        Game.Play("tap OppnextFlag", "tap overNext", "tap Sydney", "wait 1");
        Assert.Equal("SA", Game.Text("oppTeamName"));
        Assert.Equal("10", Game.Text("maxOver"));
        Assert.Equal("95", Game.Text("oppStatValue1"));
        Assert.Equal("Sydney", Game.Text("currentStadium"));

        Game.Play("tap goToGame", "wait 7");
        Assert.Equal("Sydney", Scene);
        // The set-up's choices reach the stadium: the overs through MatchDetail's getter and the
        // venue as its full name for the cards.
        Assert.Equal(10, Game.Detail.getMaxOvers());
        Assert.Equal("Sydney, Australia", Game.Detail.stadiumDetail);
        Assert.Equal("MS Dhoni", Game.Text("myPlayer1"));
        Assert.Equal("FD Plessis", Game.Text("oppPlayer1"));
        Assert.Equal("Q Botha", Card.playerName_oppteam[0]);
        Assert.Equal("SA  LINEUP", Game.Text("oppLineup"));
    }

    [Fact]
    public void SkippingTheInningsSimulatesItToTheInningsBreak()
    {
        // Three overNext taps make a twenty-over match, so the innings holds 120 balls.
        ToFirstBall("Bat", "tap overNext", "tap overNext", "tap overNext");
        Assert.Equal(1, Card.myInn);
        Random.InitState(3);
        Game.Play("tap skipCurrentInn", "slide simulationDelay 0.05", "wait 10");
        Assert.True(Manager.InningsEnd.activeSelf);
        // A simulated innings ends either when all 120 balls are bowled or at the tenth wicket.
        Assert.True(Card.mytotalBall == 120 || Card.myWkt == 10);
        Assert.Equal(Card.myTotal + "-" + Card.myWkt, Game.Text("battingTotal"));
        // The card must add up: extras plus the eleven batsmen's runs give the total, and the
        // balls they faced give the innings' balls.
        int runs = Card.myextra, balls = 0;
        for (int i = 0; i < 11; i++)
        {
            runs += Card.Score_myteam[i];
            balls += Card.BallCount_myteam[i];
            // Each batsman's runs came off balls he faced.
            Assert.True(Card.Score_myteam[i] <= 6 * Card.BallCount_myteam[i], Card.Score_myteam[i] + "(" + Card.BallCount_myteam[i] + ")");
        }
        Assert.Equal(Card.myTotal, runs);
        Assert.Equal(Card.mytotalBall, balls);
        // The card names the bowler for the wickets he is credited with; a run-out names the fielder.
        Assert.Equal(Card.WktCount_oppteam.Sum(), Card.WktDetail_myteam.Count(d => d != null && d.StartsWith("(b)")));
        Assert.Contains(Card.WktDetail_myteam, d => d != null && d.StartsWith("(R/O)"));
        // The simulation window showed the last wicket and its fall.
        scorecardSimulationdisplay sim = Manager.scoreCardObj_sim.GetComponent<scorecardSimulationdisplay>();
        // fow_myteam is indexed from zero by wicket, so the last wicket's fall is stored at myWkt
        // - 1.
        Assert.Equal("Fow : " + Card.fow_myteam[Card.myWkt - 1], sim.fow.text);
        Assert.StartsWith("Last Wkt \t" + Card.playerName_myteam[Card.lastWkt], sim.lastwkt.text);
    }

    [Fact]
    public void SkippingTheInningsAfterASkippedOverThatEndedOnASimulatedBoundary()
    {
        ToFirstBall("Bat", "tap overNext");
        // Under seed 5 the skipped over's last simulated ball is a boundary.
        Random.InitState(5);
        // notificationOk closes the notice left after the simulated over. The card then holds that
        // over's six balls, with exactly one four or six among them.
        Game.Play("tap skipcurrentOver", "wait 5", "tap simulationContinue", "wait 1", "tap notificationOk");
        Assert.Equal(6, Card.mytotalBall);
        Assert.Equal(1, Card.fourCount_myteam.Sum() + Card.sixCount_myteam.Sum());
        // The rest of the innings is skipped from there, so the simulation is seen to carry on
        // from an over that ended on a boundary.
        Game.Play("tap skipCurrentInn", "slide simulationDelay 0.05", "wait 10");
        Assert.True(Manager.InningsEnd.activeSelf);
        Assert.Equal(Card.myTotal + "-" + Card.myWkt, Game.Text("battingTotal"));
    }

    [Fact]
    public void WinningTheTossAndBowlingPutsThePlayerInTheSecondInnings()
    {
        ToToss();
        Random.InitState(3);
        Game.Play("tap Heads", "wait 3");
        Assert.Equal("You Won the Toss Select Bat or Bowl", Game.Text("tossInfo"));
        // After Bowl, the toss line names the side and its choice, and the player's side is set to
        // bat second.
        Game.Play("tap Bowl");
        Assert.Equal("Ind Won the Toss and Elected to Bowl First", Game.Text("tossInfo"));
        Assert.Equal(2, Game.Detail.myInnings);
        Game.Play("wait 10");
        // currentInn is 1 while myInn is 2: the first innings is under way with the opposition
        // batting.
        Assert.Equal(1, Card.currentInn);
        Assert.Equal(2, Card.myInn);
        // The first over is the player's side's: the captain picks the bowler.
        Assert.True(Manager.selectBowler.activeSelf);
        Assert.Equal("Ind Won the Toss and Elected to Bowl First", Game.Text("tossResult"));
    }

    [Fact]
    public void TossTimerCallsTheCoinAndTheChoiceForACaptainWhoWaits()
    {
        ToToss();
        Game.Play("wait 3");
        // Three seconds into the toss the timer shows 8. The thirty-second wait runs it out, so
        // the game calls the coin and makes the choice by itself.
        Assert.Equal("8", Game.Text("tossTimer"));
        Game.Play("wait 30");
        string toss = Game.Detail.toosInfo;
        Assert.Matches("^(Ind|Aus) Won the Toss and Elected to (Bat|Bowl) First$", toss);
        // indBatsFirst is true when Ind won and chose to bat, or when Aus won and chose to bowl.
        // For example, "Aus … Bowl First" gives false == false, so Ind bats first and myInn must
        // be 1.
        bool indBatsFirst = toss.StartsWith("Ind") == toss.EndsWith("Bat First");
        Assert.Equal(indBatsFirst ? 1 : 2, Card.myInn);
    }

    [Fact]
    public void SquadReselectionAndBattingOrderSetTheEleven()
    {
        ToLineups();
        Game.Play("tap editSquad", "wait 3");
        Assert.Equal("R Kulkarni", Game.Text("squadName1"));
        // The full eleven is picked at first. Dropping the first player leaves 10/11, and
        // changePlayingXI with ten picked leaves the selection panel open.
        Assert.Equal("11/11", Game.Text("selectionCount"));
        Game.Play("tap changeSelection1");
        Assert.Equal("10/11", Game.Text("selectionCount"));
        Game.Play("tap changePlayingXI");
        Assert.True(Manager.squadSelection.activeSelf);
        // These taps pick the twelfth player and complete the change, and the confirm closes the
        // panel.
        Game.Play("tap changeSelection12", "tap sweepItem11", "tap sweepItem12", "tap changePlayingXI", "wait 3");
        Assert.False(Manager.squadSelection.activeSelf);
        // The picked players are packed to the front in their order: the twelfth man replaces the dropped opener.
        Assert.Equal("S Iyer", Card.playerName_myteam[0]);
        Assert.Equal("D Pillai", Card.playerName_myteam[9]);
        Assert.Equal("R Kulkarni", Card.playerName_myteam[11]);
        Assert.Equal("D Pillai", Game.Text("myPlayer10"));

        // The batting order before the first ball: a pick swaps with the second opener, an opener swaps the openers.
        Game.Play("tap continueToToss", "tap SelectToss_wait");
        Random.InitState(3);
        // With seed 3 the toss is won and the player bats. sweepBatsman5 swaps the fifth batsman
        // with the second opener, moving H Chauhan to second and A Deshpande to fifth.
        Game.Play("tap Heads", "wait 3", "tap Bat", "wait 10", "tap sweepBatsman5");
        Assert.Equal("H Chauhan", Game.Text("batsmanName2"));
        Assert.Equal("A Deshpande", Game.Text("batsmanName5"));
        Game.Play("tap sweepBatsman2");
        Assert.Equal("H Chauhan", Game.Text("batsmanName1"));
        Assert.Equal("Striker", Game.Text("batsmanStrike1"));
        // He still bowls when the side is in the field.
        Assert.Equal("H Chauhan", Card.playerName_myteam[Card.myBowlerIds[0]]);
        Game.Play("tap continueBatting", "wait 6");
        // The name labels on the play screen carry three trailing spaces.
        Assert.Equal("H Chauhan   ", Game.Text("batsman1"));
        Assert.Equal("S Iyer   ", Game.Text("batsman2"));
        // The innings' scorecard lists the opposition's bowlers, whatever slots the player's bowlers moved to.
        Game.Play("tap showScoreCard");
        Assert.Equal("H Chauhan", Game.Text("cardBatsman1"));
        Assert.Equal("M Dawson", Game.Text("cardBowler1"));
    }

    [Fact]
    public void CaptainPicksTheBowlerAtEachOverEndWithinHisQuota()
    {
        ToFirstBall("Bowl");
        // In the field, the second bowler button is H Chauhan, who sits at index 5 of the card's
        // arrays: his six balls are counted there after the one skipped over.
        Assert.Equal("H Chauhan", Game.Text("bowlerName2"));
        Game.Play("tap setCurrentBowler2", "tap continueBowl", "wait 4", "tap skipcurrentOver", "wait 5");
        Assert.Equal(6, Card.opptotalBall);
        Assert.Equal(6, Card.Bowl_BallCount_myteam[5]);
        // A fifth of the five overs is one over: he may not bowl again, and the default pick moves off him.
        Assert.True(Manager.selectBowler.activeSelf);
        // The second tap on his button does not choose him. continueBowl closes the panel with
        // another bowler from the player's bowling list.
        Game.Play("tap setCurrentBowler2", "tap continueBowl", "wait 1");
        Assert.False(Manager.selectBowler.activeSelf);
        Assert.NotEqual(5, Card.currentBowlerId);
        Assert.Contains(Card.currentBowlerId, Card.myBowlerIds);
    }

    [Fact]
    public void LastOversBowlerIsNotTheDefaultPickThoughHeHasOversLeft()
    {
        // One overNext tap makes ten overs, so each bowler may bowl two.
        ToFirstBall("Bowl", "tap overNext");
        // K Menon (the first in the list) bowls the fourth over; the ten-over order names him for the fifth as well.
        foreach (int slot in new[] { 2, 3, 4, 1 })
            Game.Play("tap setCurrentBowler" + slot, "tap continueBowl", "wait 1", "tap simulationContinue", "wait 1", "tap notificationOk", "tap skipcurrentOver", "wait 5");
        Assert.True(Manager.selectBowler.activeSelf);
        Assert.Equal(24, Card.opptotalBall);
        // The first bowler in the list has bowled one of his two overs. Only having bowled the
        // last over keeps him from being the default pick.
        Assert.Equal(6, Card.Bowl_BallCount_myteam[Card.myBowlerIds[0]]);
        // His button is off, so the tap does nothing and the default bowls the fifth over: not him again.
        Game.Play("tap setCurrentBowler1", "tap continueBowl");
        Assert.NotEqual(Card.myBowlerIds[0], Card.currentBowlerId);
    }

    [Fact]
    public void ScoreboardFollowsTheChase()
    {
        Game.AsGuest();
        // Totals a Test match left in its second innings do not carry into this match.
        Card.myTotal_inn2 = 250;
        Card.oppTotal_inn2 = 180;
        Game.Play("tap QuickPlay", "wait 3", "tap overNext", "tap overNext", "tap overNext", "tap goToGame", "wait 7", "tap continueToToss", "tap SelectToss_wait");
        Random.InitState(3);
        Game.Play("tap Heads", "wait 3", "tap Bat", "wait 10", "tap continueBatting", "wait 6");
        Random.InitState(3);
        Game.Play("tap skipCurrentInn", "slide simulationDelay 0.05", "wait 10");
        Assert.Equal(Card.myTotal + "-" + Card.myWkt, Game.Text("battingScore"));
        Game.Play("tap continueInnings", "wait 8", "tap setCurrentBowler1", "tap continueBowl", "wait 4", "tap skipcurrentOver", "wait 5");
        Assert.Equal(Card.oppTotal + "-" + Card.oppWkt, Game.Text("battingScore"));
        // After one skipped over of the chase the overs read 1.0, and 6 of the 120 balls are gone,
        // leaving 114.
        Assert.Equal("1.0", Game.Text("overs"));
        // The rates are worked in integers scaled by 600 and then divided by 100 as a float, which
        // truncates to two decimals. For example, 9 runs off 6 balls give 5400 / 6 = 900, so 9. A
        // need of 151 off 114 balls gives 90600 / 114 = 794, so 7.94.
        Assert.Equal((Card.oppTotal * 600 / 6 / 100f).ToString(), Game.Text("crr"));
        int need = Card.myTotal + 1 - Card.oppTotal;
        Assert.Equal((need * 600 / 114 / 100f).ToString(), Game.Text("rrr"));
        Assert.Equal("RRR : " + (need * 600 / 114 / 100f), Game.Text("simRrr"));
        Assert.Equal("Need " + need + " Runs in 114 Balls", Game.Text("scroll"));
        Assert.Equal("Target " + (Card.myTotal + 1), Game.Text("target"));

        // The first innings' card, read during the second: every batsman who came in keeps his figures.
        Assert.True(Card.myWkt >= 3);
        Game.Play("tap showScoreCard", "tap scoreCardInnings1");
        Assert.Equal(Card.myTotal + "-" + Card.myWkt, Game.Text("cardTotal"));
        Assert.Equal(Card.Score_myteam[Card.myWkt + 1].ToString(), Game.Text("cardRuns" + (Card.myWkt + 2)));
        Assert.Null(Game.Text("cardRuns" + (Card.myWkt + 3)));
    }

    [Fact]
    public void MatchGoesThroughTheInningsBreakToTheResultAndBackToTheSetUp()
    {
        ToFirstBall("Bat");
        Game.Play("tap skipCurrentInn", "slide simulationDelay 0.05", "wait 10");
        int[] runs = Card.Score_myteam;
        // Array.IndexOf returns the first batsman holding the highest score, so a tie goes to the
        // one earlier in the order.
        int top = System.Array.IndexOf(runs, System.Linq.Enumerable.Max(runs));
        Assert.Equal(Card.playerName_myteam[top], Game.Text("topBatsman1"));
        Assert.Equal(runs[top] + "(" + Card.BallCount_myteam[top] + ")", Game.Text("topBatsmanRuns1"));

        Game.Play("tap continueInnings", "wait 8", "tap setCurrentBowler1", "tap continueBowl", "wait 4", "tap skipCurrentInn", "slide simulationDelay 0.05", "wait 10");
        Assert.True(Manager.FinalSummary.activeSelf);
        // Ind batted first. A chase that passes the total wins by the wickets left out of ten;
        // otherwise Ind wins by the run difference.
        string result = Card.oppTotal > Card.myTotal ? "Aus win by " + (10 - Card.oppWkt) + " Wickets ." : "Ind win by " + (Card.myTotal - Card.oppTotal) + " runs .";
        Assert.Equal(result, Game.Text("result"));
        Assert.StartsWith("MOM : ", Game.Text("MOM"));

        Game.Play("wait 3", "tap showFullScoreCard");
        Assert.Equal(Card.oppTotal + "-" + Card.oppWkt, Game.Text("cardTotal"));
        Assert.Equal(Card.playerName_oppteam[0], Game.Text("cardBatsman1"));
        // The full card opens on the second innings. scoreCardInnings1 turns to the first, whose
        // bowlers are the opposition's, listed through oppBowlerIds.
        Game.Play("tap scoreCardInnings1");
        Assert.Equal(Card.myTotal + "-" + Card.myWkt, Game.Text("cardTotal"));
        Assert.Equal(Card.playerName_oppteam[Card.oppBowlerIds[0]], Game.Text("cardBowler1"));
        Game.Play("tap closeScoreCard", "tap showStats", "wait 4");
        Assert.Equal(Card.Score_myteam[1].ToString(), Game.Text("statsRuns"));
        // nextScreen_matchEnd leads back to the quick-play set-up scene.
        Game.Play("tap closeStats", "tap nextScreen_matchEnd", "wait 4");
        Assert.Equal("Practice_Match", Scene);
    }

    [Fact]
    public void TestMatchBreaksForLunchAndPlayResumes()
    {
        ToTestFirstBall();
        // The innings is simulated fast with no fixed wait. The loop polls half a second at a
        // time, up to thirty seconds, until the break's box appears.
        Game.Play("tap skipCurrentInn", "slide simulationDelay 0.05");
        for (int i = 0; i < 60 && !Manager.testInfoBox.activeSelf; i++) Game.Play("wait 0.5");
        Assert.Equal("Day 1 - Lunch Break", Game.Text("testInfo"));
        // The lunch break comes at 180 balls, thirty overs. No ball is bowled while the box is up,
        // and after about four seconds it closes and play resumes.
        Assert.Equal(180, Card.mytotalBall);
        Game.Play("wait 2");
        Assert.Equal(180, Card.mytotalBall);
        Game.Play("wait 2");
        Assert.False(Manager.testInfoBox.activeSelf);
        Assert.True(Card.mytotalBall > 180);
    }

    [Fact]
    public void TestInningsIsDeclaredOnceNoBatsmanIsNearHisMilestone()
    {
        ToTestFirstBall();
        // Worked: the total is set four short of the declaration value and the striker to 44. A
        // four reaches the value with him on 48, so the innings goes on. A two takes the total to
        // declare + 2 and him to 50, and the innings is declared with no wicket down.
        int declare = Manager.getDeclareVal();
        Card.myTotal = declare - 4;
        Card.Score_myteam[Card.strikerId] = 44;
        Card.addScore(4);
        // The striker on 48: the innings goes on for his fifty.
        Assert.False(Manager.isInnEnd);
        Card.addScore(2);
        Assert.True(Manager.isInnEnd);
        Assert.Equal("First Innings End", Game.Text("testInfo"));
        Game.Play("wait 4");
        Assert.Equal((declare + 2) + "-0(Dec)", Game.Text("battingTotal"));
    }

    [Fact]
    public void InningsEndsAllOutAndTheChaseEndsOnPassingTheTarget()
    {
        ToFirstBall("Bat");
        for (int w = 0; w < 10; w++)
        {
            // Each loop adds a four and then a wicket, so the wickets fall at 4, 8 and so on, the
            // tenth at 40 for 10, which ends the innings all out.
            Card.addScore(4);
            Card.addWicket(true, false, false, true);
        }
        Assert.True(Manager.InningsEnd.activeSelf);
        Assert.Equal("40/10", Card.fow_myteam[9]);
        Assert.Equal("40-10", Game.Text("battingTotal"));
        Game.Play("wait 3", "tap continueInnings", "wait 8", "tap setCurrentBowler1", "tap continueBowl", "wait 4");
        // Ten fours in the chase level the scores at 40 with no result. The single makes 41,
        // passes the total with no wicket lost, and wins by 10 wickets.
        for (int i = 0; i < 10; i++) Card.addScore(4);
        Assert.False(Manager.FinalSummary.activeSelf);
        Card.addScore(1);
        Assert.True(Manager.FinalSummary.activeSelf);
        Assert.Equal("Aus win by 10 Wickets .", Game.Text("result"));
        // All the chase runs went to whichever opener was on strike, so the one who reached 41 is
        // man of the match.
        Assert.Equal("MOM : " + Card.playerName_oppteam[Card.Score_oppteam[0] == 41 ? 0 : 1], Game.Text("MOM"));
    }

    [Fact]
    public void TheSimulatedBallThatWinsTheChaseIsCountedInTheOvers()
    {
        ToFirstBall("Bowl");
        Game.Play("tap setCurrentBowler1", "tap continueBowl", "wait 4", "tap skipCurrentInn", "slide simulationDelay 0.05", "wait 10");
        Game.Play("tap continueInnings", "wait 12", "tap continueBatting", "wait 6");
        // One run wins it: the simulated balls (seed 2) are a dot, then a six.
        Card.oppTotal = 0;
        Random.InitState(2);
        Game.Play("tap skipCurrentInn", "wait 2");
        Assert.True(Manager.FinalSummary.activeSelf);
        Assert.Equal(6, Card.myTotal);
        Assert.Equal(2, Card.mytotalBall);
        Assert.Equal("0.2", Game.Text("overs"));
    }

    [Fact]
    public void LevelScoresAfterTheLastBallDrawTheMatch()
    {
        ToFirstBall("Bowl");
        Game.Play("tap setCurrentBowler1", "tap continueBowl", "wait 4", "tap skipCurrentInn", "slide simulationDelay 0.05", "wait 10");
        Game.Play("tap continueInnings", "wait 12", "tap continueBatting", "wait 6");
        // The scores are level with 29 balls gone. addBall makes the thirtieth, the last of a
        // five-over chase, so the match is drawn and not won.
        Card.myTotal = Card.oppTotal;
        Card.mytotalBall = 29;
        Card.addBall();
        Assert.True(Manager.FinalSummary.activeSelf);
        Assert.Equal("Match Drawn", Game.Text("tossDetail"));
        Assert.False(Game.Detail.isMyteamWin);
    }

    [Fact]
    public void InningsCardListsBatsmenByRunsAndBowlersByWicketsHighestFirst()
    {
        ToFirstBall("Bat");
        // Worked: runs of 10, 30 and 20 off 11, 31 and 21 balls, with bowlers credited with 1, 3
        // and 2 wickets. The batsmen therefore list as indexes 1, 2, 0, and the bowlers as
        // oppBowlerIds[1], [2], [0].
        int[] runs = { 10, 30, 20 };
        for (int i = 0; i < 3; i++)
        {
            Card.Score_myteam[i] = runs[i];
            Card.BallCount_myteam[i] = runs[i] + 1;
            Card.WktCount_oppteam[Card.oppBowlerIds[i]] = runs[i] / 10;
            Card.Bowl_BallCount_oppteam[Card.oppBowlerIds[i]] = 6;
        }
        Manager.showInningsSummary();
        Assert.Equal(Card.playerName_myteam[1], Game.Text("topBatsman1"));
        Assert.Equal(Card.playerName_myteam[2], Game.Text("topBatsman2"));
        Assert.Equal(Card.playerName_myteam[0], Game.Text("topBatsman3"));
        Assert.Equal(Card.playerName_oppteam[Card.oppBowlerIds[1]], Game.Text("topBowler1"));
        Assert.Equal(Card.playerName_oppteam[Card.oppBowlerIds[2]], Game.Text("topBowler2"));
        Assert.Equal(Card.playerName_oppteam[Card.oppBowlerIds[0]], Game.Text("topBowler3"));
    }

    [Fact]
    public void PlayersOverShowsMilestonePartnershipAndOverEndCards()
    {
        ToFirstBall("Bat");
        int striker = Card.strikerId;
        // Four balls of ten runs leave the striker on 40 with no milestone card. The fifth takes
        // him to 50 off 5 balls, a strike rate of 50 * 100 / 5 = 1000.
        for (int i = 0; i < 4; i++) PlayedBall(10);
        Assert.False(Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().fiftyhundred.activeSelf);
        PlayedBall(10);
        Assert.Equal(Card.playerName_myteam[striker], Game.Text("milestoneName"));
        Assert.Equal("50", Game.Text("milestoneRuns"));
        Assert.Equal("5", Game.Text("milestoneBalls"));
        Assert.Equal("1000", Game.Text("milestoneStrikeRate"));
        Game.Play("wait 2.5");
        Assert.Equal("50  in 5  Balls", Game.Text("partnershipInfo"));
        Game.Play("wait 2.5", "tap showWagonWheel");
        Assert.True(Manager.wagon.wagonObj.activeSelf);
        Assert.False(Manager.ingameScoreObj.activeSelf);
        Game.Play("tap hideWagonWheel");
        Assert.Equal("50-0", Game.Text("battingScore"));

        // The over's last ball: the over end screen, then the opposition's next bowler from its order.
        PlayedBall(1);
        Assert.True(Manager.overEnd.activeSelf);
        Game.Play("tap ContinuetoNextOver", "wait 1");
        Assert.False(Manager.overEnd.activeSelf);
        Assert.Equal("2", Card.Bowl_order_oppteam[Card.currentBowlerId]);
        Assert.Equal(striker, Card.strikerId);
    }

    [Fact]
    public void TestWonInTheFourthInningsCountsItsWicketsInHand()
    {
        ToTestFirstBall();
        // Three innings all out (200, 150, 100): the opposition bats fourth, needing 151.
        Card.myTotal = 200; Card.myWkt = 10;
        Card.oppTotal = 150; Card.oppWkt = 10;
        Card.myTotal_inn2 = 100; Card.myWkt_inn2 = 10;
        Game.Detail.myLastInnings = 1;
        Game.Detail.myInnings = Card.myInn = 3;
        Engine.Do(() => Card.setCurrentInnings(4, Manager));
        Card.oppWkt_inn2 = 3;
        Card.addScore(150);
        Assert.False(Manager.FinalSummary.activeSelf);
        Card.addScore(1);
        Assert.True(Manager.FinalSummary.activeSelf);
        Assert.Equal("Aus win by 7 Wickets .", Game.Text("result"));
    }

    [Fact]
    public void LeagueTourSetsUpTheLeagueSidesAfterAnInternationalMatch()
    {
        ToLineups();
        // The international sides set stadium flags; after the switch to the league tour, both
        // flags are cleared.
        Assert.NotNull(Game.Detail.stadiumoppflag);
        // Back from the squad screen to the set-up, then the league sides.
        Game.Play("tap editSquad", "wait 3", "tap gotoQuickPlay", "wait 1");
        Assert.Equal("Practice_Match", Scene);
        Game.Play("tap changeCurrentTour", "wait 1");
        Assert.Equal("Indian League", Game.Text("tour"));
        Assert.Equal("CHN", Game.Text("myTeamName"));
        Assert.Equal("PUN", Game.Text("oppTeamName"));
        Game.Play("tap goToGame", "wait 7");
        Assert.Equal("PUN", Game.Detail.getOppTeamName());
        // The league side's captain is its third player, G Bailey.
        Assert.Equal("G Bailey", Card.playerName_oppteam[2]);
        Assert.Equal("G Bailey", Game.Detail.oppCapton);
        Assert.Null(Game.Detail.stadiummyflag);
        Assert.Null(Game.Detail.stadiumoppflag);
    }
}
