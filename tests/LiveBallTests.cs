// The live ball played through the player (bowling, batting, running, boundaries, wickets, the retry
// offer, the review and the replay), and the rules the results rest on.
using System.Reflection;
using UnityEngine;
using Xunit;

public class LiveBallTests
{
    /// <summary>
    /// Looked up on each access, so it finds the GameManager of whichever match scene is loaded.
    /// </summary>
    static GameManager Manager => GameObject.Find("GameManager").GetComponent<GameManager>();
    static ScoreCardManager Card => Game.Detail.Scores;
    /// <summary>
    /// Reads GameManager's private _wicketType by reflection; if the field name string doesn't
    /// match, GetField returns null and GetValue throws.
    /// </summary>
    static string WicketType => (string)typeof(GameManager).GetField("_wicketType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Manager);
    /// <summary>
    /// The screen command returns the visible screen text, which is used to check which buttons
    /// show.
    /// </summary>
    static string Screen => Game.Play("screen");

    /// <summary>A quick match up to the first ball, the toss won (seed 3) and the choice made.</summary>
    static void ToFirstBall(string choice)
    {
        Game.AsGuest();
        Game.Play("tap QuickPlay", "wait 3", "tap goToGame", "wait 7", "tap continueToToss", "tap SelectToss_wait");
        // Seeded just before Heads, so the toss result is the same each run.
        Random.InitState(3);
        Game.Play("tap Heads", "wait 3", "tap " + choice, "wait 10");
        // Batting has one more continue screen before the first ball.
        if (choice == "Bat") Game.Play("tap continueBatting", "wait 6");
    }

    /// <summary>An IPL career (a tour with reviews), or the tour given, on its first match day, played live: Ravi opens
    /// and is on strike.</summary>
    static void ToMyCareerBall(string tour = "ipl", string team = "Mumbai", string age = "0")
    {
        Game.AsGuest();
        MatchDetail d = Game.Profile(age);
        // Stores a current-tour row for career 1: the profile id, the tour, "none" and the team.
        d.insertCurrentTour(new[] { "1", tour, "none", team });
        Game.Play("tap Profiles", "wait 2", "tap openCareer1");
        gameProgress career = Object.FindObjectOfType<gameProgress>();
        // Waits for the career loader to hide, at most 30 one-second waits; the loop stops as soon
        // as it hides.
        for (int i = 0; i < 30 && career.loader.activeSelf; i++) Game.Play("wait 1");
        Game.Play("tap startMatch", "tap messangerContinue", "tap continueMatch", "wait 12", "tap Continue", "wait 8", "tap continueToToss", "wait 1");
        // Seeded before the toss, so the start is repeatable; the assert confirms the career
        // player is on strike.
        Random.InitState(1);
        Game.Play("tap SelectToss_wait", "wait 12", "tap skipallNext", "wait 5");
        Assert.Equal("Ravi", Card.playerName_myteam[Card.strikerId]);
    }

    /// <summary>The ball just bowled is put on a line of the test's choosing, at (x, y, z) coming on at 12 m/s, so it
    /// meets the collider the test means (where it pitched is the bowler's lottery).</summary>
    static void BallAt(float x, float y, float z)
    {
        // Only a ball in flight can be moved, so this fails if the wait before it was too short or
        // too long.
        Assert.True(Manager._ballScript.isBowling);
        Engine.Do(() =>
        {
            // Position and velocity are set inside Engine.Do, so they change on the engine's side
            // before the next step of play.
            Manager.ball.transform.position = new Vector3(x, y, z);
            Manager.ball.GetComponent<Rigidbody>().velocity = new Vector3(12f, 0f, 0f);
        });
    }

    /// <summary>
    /// On the z = 0 line, the same line OntoThePad measures its wide offset from.
    /// </summary>
    static void IntoTheStumps() => BallAt(3.6f, 0.35f, 0f);

    /// <summary>Onto the striker's front pad, a little wide of the stumps' line (in line for the umpire, missing
    /// for Hawk-Eye), the pitch marker in line.</summary>
    static void OntoThePad()
    {
        // With the pitch marker at the origin, the place where the ball pitched is in line, so
        // only the impact decides the lbw.
        Manager.bowlmarker.transform.position = new Vector3(0f, 0f, 0f);
        // 0.7 of the striker's z puts the ball between the stumps' line and the striker: a striker
        // at z = 0.5 gives z = 0.35.
        BallAt(2.5f, 0.4f, 0.7f * Manager.striker.transform.position.z);
    }

    [Fact]
    public void ABallPushedAndRunIsScored()
    {
        ToFirstBall("Bat");
        // Seed 10 fixes the delivery, so the upward swipe after 4.4 seconds is timed perfect.
        Random.InitState(10);
        Game.Play("tap playBtn", "wait 4.4", "swipe up", "wait 1");
        Assert.True(Manager._ballScript.isHit);
        Assert.Equal("perfect", Manager.striker.GetComponent<BattingAnimations>().bathittime);
        Game.Play("tap startRun", "wait 10");
        // One run is scored off one ball: the score reads 1-0 after 0.1 overs.
        Assert.Equal(1, Card.myTotal);
        Assert.Equal("1-0", Game.Text("battingScore"));
        Assert.Equal("0.1", Game.Text("overs"));
        Assert.Contains("playBtn", Screen);
    }

    [Fact]
    public void OverTheRopeOnTheFullIsSixAfterTheGroundFourAndTheReplayShowsIt()
    {
        ToFirstBall("Bat");
        Random.InitState(5);
        // Seed 5 with accorNormal and a downleft swipe sends the ball over the boundary without
        // touching the ground.
        Game.Play("tap playBtn", "tap accorNormal", "wait 4.4", "swipe downleft", "wait 3");
        Assert.True(Manager._ballScript.ishitBountry);
        Assert.False(Manager._ballScript.isHitGround);
        Game.Play("wait 4");
        Assert.Equal("SIX", Game.Text("sixCallText"));
        Game.Play("wait 2");
        Assert.Equal("REPLAY", Game.Text("replayTitle"));
        Game.Play("wait 12");
        Assert.Equal("6-0", Game.Text("battingScore"));
        Assert.Contains("playBtn", Screen);

        // A straight swipe that lands before the rope is a four: 6 + 4 = 10, with one six and one
        // four counted.
        Game.Play("tap playBtn", "wait 4.4", "swipe down", "wait 5");
        Assert.True(Manager._ballScript.isHitGround);
        Game.Play("wait 21");
        Assert.Equal(1, Card.myInn_totsix);
        Assert.Equal(1, Card.myInn_totfour);
        Assert.Equal("10-0", Game.Text("battingScore"));
    }

    [Fact]
    public void TheStumpsGiveBowledAndThePadInLineLbw()
    {
        ToFirstBall("Bat");
        // No swipe is made; the ball is moved in flight, so the batter plays no shot.
        Game.Play("tap playBtn", "wait 4.1");
        IntoTheStumps();
        Game.Play("wait 18");
        Assert.Equal("bowled", WicketType);
        Assert.Equal(1, Card.myWkt);
        // The dismissal text is "(b)" followed by the bowler's name.
        Assert.Contains("(b)" + Card.playerName_oppteam[Card.currentBowlerId], Card.WktDetail_myteam);
        Game.Play("tap continueBatting", "wait 8");
        Assert.Equal("0-1", Game.Text("battingScore"));

        Game.Play("tap playBtn", "wait 4.1");
        OntoThePad();
        Game.Play("wait 20");
        Assert.Equal("lbw", WicketType);
        Assert.Equal(2, Card.myWkt);
    }

    [Theory]
    [InlineData(13, "downleft", "catch", "(c)")]
    [InlineData(19, "downleft", "runOut", "(R/O)")]
    public void AFielderHoldsTheCatchOrTheThrowRunsOutTheRunner(int seed, string shot, string wicket, string detail)
    {
        ToFirstBall("Bat");
        Random.InitState(seed);
        Game.Play("tap playBtn", "wait 4.4", "swipe " + shot, "wait 1");
        // The runner sets off four times, so he is out of his ground when the throw comes in; seed
        // 13 ends in a catch and seed 19 in a run-out.
        for (int i = 0; i < 4; i++) Game.Play("tap startRun", "wait 1.6");
        Game.Play("wait 12");
        Assert.Equal(wicket, WicketType);
        Assert.Equal(1, Card.myWkt);
        // Any dismissal text with the given prefix passes, because which batter's slot holds it
        // isn't fixed here.
        Assert.Contains(Card.WktDetail_myteam, d => d != null && d.StartsWith(detail));
    }

    [Fact]
    public void IBowlRoundTheWicketAndAnOverstepIsANoBallWhoseFreeHitCannotBeBowled()
    {
        ToFirstBall("Bowl");
        Random.InitState(5);
        // Choosing round the wicket sets isOverSide false and puts the bowler at negative z; the
        // over-the-wicket button is then offered to switch back.
        Game.Play("tap setCurrentBowler2", "tap continueBowl", "wait 1", "tap bowlRoundTheWicket", "wait 1");
        Assert.False(Manager.isOverSide);
        Assert.True(Manager.Bowler.transform.position.z < 0f);
        Assert.Contains("bowlOverTheWicket", Screen);

        // The meter is past 0.65 (fast, over the line) when the speed is locked.
        Game.Play("wait 2.2", "tap BowlingUI", "wait 1", "tap BowlingUI", "wait 30");
        // The no-ball adds one extra but no legal ball, and the next ball is a free hit.
        Assert.Equal(1, Card.oppextra);
        Assert.Equal(0, Card.opptotalBall);
        Assert.True(Manager.isFreehit);
        Assert.Equal(Card.oppTotal + "-0", Game.Text("battingScore"));

        Game.Play("wait 1.2", "tap BowlingUI", "wait 1", "tap BowlingUI", "wait 4.1");
        IntoTheStumps();
        Game.Play("wait 25");
        // On the free hit the ball into the stumps takes no wicket, yet it counts as a legal ball
        // and the free hit ends.
        Assert.Equal(0, Card.oppWkt);
        Assert.Equal(1, Card.opptotalBall);
        Assert.False(Manager.isFreehit);
    }

    [Fact]
    public void MyCareerWicketIsUndoneByWatchingAnAdOrKept()
    {
        ToMyCareerBall();
        Game.Play("tap playBtn", "wait 4.1");
        IntoTheStumps();
        Game.Play("wait 16");
        // In a career match a wicket offers a retry by watching an ad.
        Assert.Equal("Watch an ad to continue your innings?", Game.Text("wicketResetInfo"));
        Assert.Equal(1, Card.myWkt);
        Game.Play("tap watchAdsToSkip", "wait 2");
        // Watching undoes the wicket everywhere it was recorded: the wicket count, the first fall
        // of wicket and the bowler's tally, and the career player is back on strike.
        Assert.Equal(0, Card.myWkt);
        Assert.Null(Card.fow_myteam[0]);
        Assert.Equal(0, Card.WktCount_oppteam[Card.currentBowlerId]);
        Assert.Equal("Ravi", Card.playerName_myteam[Card.strikerId]);

        Game.Play("tap playBtn", "wait 4.1");
        IntoTheStumps();
        Game.Play("wait 16", "tap nowatchAds", "wait 2");
        // Declining keeps the wicket, credits the bowler and records "(b)" for the player.
        Assert.Equal(1, Card.myWkt);
        Assert.Equal(1, Card.WktCount_oppteam[Card.currentBowlerId]);
        Assert.StartsWith("(b)", Card.WktDetail_myteam[Game.Detail.myBat_id]);
    }

    [Fact]
    public void MyWicketUndoneInMySecondTestInningsComesOffThatInnings()
    {
        // India's Test in Afghanistan (season 6): Ravi is bowled in India's first innings and keeps it, the rest of it
        // and Afghanistan's innings are simulated, and he is bowled again in India's second innings.
        ToMyCareerBall("oneandone1", "IND", "5");
        Game.Play("tap playBtn", "wait 4.1");
        IntoTheStumps();
        // The simulation delay is lowered, so the simulated innings pass quickly.
        Game.Play("wait 16", "tap nowatchAds", "wait 2", "slide simulationDelay 0.05");
        // Up to 150 rounds to reach innings 3, the side's second innings; continueInnings is
        // tapped each round, and skipCurrentInn is tapped in innings 2 only while isSkipInn is
        // false.
        for (int i = 0; i < 150 && Card.currentInn < 3; i++)
            Game.Play("wait 2", "tap continueInnings", Card.currentInn == 2 && !Manager.isSkipInn ? "tap skipCurrentInn" : "wait 0");
        Game.Play("tap skipallNext", "wait 5", "tap playBtn", "wait 4.1");
        IntoTheStumps();
        Game.Play("wait 16");
        // The first-innings figures are kept before the retry, so they can be compared afterwards.
        int firstInnings = Card.myWkt, bowler = Card.currentBowlerId, bowlersFirst = Card.WktCount_oppteam[bowler];
        Assert.Equal(1, Card.myWkt_inn2);
        Game.Play("tap watchAdsToSkip", "wait 2");
        // The undo touches only the innings-2 arrays; the first innings' wicket count, its last
        // fall of wicket and the bowler's first-innings tally stay as they were.
        Assert.Equal(0, Card.myWkt_inn2);
        Assert.Null(Card.fow_myteam_inn2[0]);
        Assert.Equal(0, Card.WktCount_oppteam_inn2[bowler]);
        Assert.Equal(firstInnings, Card.myWkt);
        Assert.NotNull(Card.fow_myteam[firstInnings - 1]);
        Assert.Equal(bowlersFirst, Card.WktCount_oppteam[bowler]);
    }

    [Fact]
    public void AnLbwInAReviewTourGoesToHawkEyeWhichOverturnsIt()
    {
        ToMyCareerBall();
        Game.Play("tap playBtn", "wait 4.1");
        OntoThePad();
        Game.Play("wait 9.5");
        Assert.Equal("lbw", WicketType);
        Assert.Equal(1, Card.myWkt);
        // The review plays a replay first, then the ball-tracking view.
        Game.Play("tap DRS3rdUmp", "wait 3");
        Assert.Equal("REPLAY", Game.Text("replayTitle"));
        Game.Play("wait 10");
        Assert.Equal("HAWK-EYE", Game.Text("hawkEyeText"));
        Game.Play("wait 20");
        // The tracking shows the ball missing the stumps, so the lbw is overturned: the wicket and
        // the bowler's tally go back to 0 and the player stays on strike.
        Assert.False(Manager.hackEyeFn.hitWicket);
        Assert.Equal(0, Card.myWkt);
        Assert.Equal(0, Card.WktCount_oppteam[Card.currentBowlerId]);
        Assert.Equal("Ravi", Card.playerName_myteam[Card.strikerId]);
        Assert.Contains("playBtn", Screen);
    }
}
