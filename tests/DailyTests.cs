// The daily reward streak and sign-in bonus, the daily challenge screen, its winners and creating a
// challenge, played through the player's main menu.
using System;
using System.Collections.Generic;
using System.Linq;
using Firebase.Database;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DailyTests
{
    /// <summary>
    /// The signed-in user's id, read from fbconnect on every access, so it only holds a value once
    /// a sign-in has finished; every per-player path below is built as
    /// CCFinalDB/CCFinal/&lt;Uid&gt;/...
    /// </summary>
    static string Uid => Game.Detail.fbconnect.user_id;

    /// <summary>Writes a node as the server (or another player) holds it.</summary>
    static void Server(string path, object value) =>
        FirebaseDatabase.DefaultInstance.GetReference("CCFinalDB/" + path).SetValueAsync(value).Wait();

    /// <summary>
    /// Builds one leaderboard row with the score stored as a string, so reads compare against
    /// strings such as "58".
    /// </summary>
    static Dictionary<string, object> Row(string score, string fbId, string name) =>
        new Dictionary<string, object> { { "score", score }, { "fb_user_Id", fbId }, { "name", name } };

    /// <summary>
    /// Reloads MainMenu without calling Game.Start, so the same data folder, database and
    /// PlayerPrefs stay in use; tests use it to check what a second visit in the same install
    /// offers.
    /// </summary>
    static void ReopenMainMenu()
    {
        // The scene load goes through Engine.Do so it runs on the engine's side, and the
        // one-second wait lets the menu come up before it is read.
        Engine.Do(() => SceneManager.LoadScene("MainMenu"));
        Game.Play("wait 1");
    }

    [Fact]
    public void GuestCollectsDayOneAndHalfTheSigninBonusOnce()
    {
        Game.AsGuest();
        // The long wait lets the main menu bring up the reward and sign-in panels before their
        // texts are read.
        Game.Play("wait 10");
        Assert.Equal("100  Coins", Game.Text("RewardInfo"));
        Assert.Equal("Day 1", Game.Text("dayText1"));
        Assert.Equal("Locked", Game.Text("locked2"));
        Assert.Equal("500  Coins", Game.Text("SigninRewardCoins"));
        // 600 is day 1's 100 coins plus the shown 500 sign-in coins.
        Game.Play("tap collectDay1", "tap collectSigninReward", "wait 1");
        Assert.Equal("600", Game.Db("CCFinalDB/CCFinal/" + Uid + "/Inventry_Common/Cash").Value);
        // dayCount is stored zero-based: collecting day 1 saves 0, so day n is saved as n - 1.
        Assert.Equal("0", Game.Db("CCFinalDB/CCFinal/" + Uid + "/UserData/dayCount").Value);
        Assert.Equal("True", Game.Db("CCFinalDB/CCFinal/" + Uid + "/UserData/isSigninCoinColl").Value);
        Assert.Null(Game.Text("RewardInfo"));

        // A second visit offers neither panel and Cash stays 600, so each bonus is paid once only.
        ReopenMainMenu();
        Game.Play("wait 11");
        Assert.Null(Game.Text("SigninRewardCoins"));
        Assert.Null(Game.Text("RewardInfo"));
        Assert.Equal("600", Game.Db("CCFinalDB/CCFinal/" + Uid + "/Inventry_Common/Cash").Value);
    }

    [Fact]
    public void FacebookUserGetsTheFullSigninBonus()
    {
        Game.Start("Asha Rao");
        // The CallFBLogin sign-in shows 1000 sign-in coins, against the guest's 500.
        Game.Play("tap CallFBLogin", "wait 13");
        Assert.Equal("1000  Coins", Game.Text("SigninRewardCoins"));
    }

    /// <summary>The streak: the day after the last claim continues it (wrapping after day 7), a longer gap
    /// restarts it, and a claim made today offers nothing.</summary>
    [Theory]
    [InlineData(1, 2, "collectDay4", "300  Coins")]
    [InlineData(1, 6, "collectDay1", "100  Coins")]
    [InlineData(2, 3, "collectDay1", "100  Coins")]
    [InlineData(0, 3, null, null)]
    public void StreakDayFollowsTheLastClaim(int daysAgo, int storedDay, string button, string reward)
    {
        Game.AsGuest();
        MatchDetail detail = Game.Detail;
        // Rewrites the stored user data as if a claim had been made daysAgo days ago with
        // storedDay as the saved zero-based day; the tutorial and sign-in bonus are marked done so
        // only the streak panel is in play.
        detail.updateUserDeatils(
            new[] { "dayCount", "isRewadsCollected", "LastClaimDateTime", "noOfdays", "isTutorialCompelete", "isSigninCoinColl", "tutorialStage" },
            new[] { storedDay.ToString(), "True", detail.getCurrentTime().AddDays(-daysAgo).ToString(), "5", "True", "True", "" });
        Game.Play("wait 10");
        Assert.Equal(reward, Game.Text("RewardInfo"));
        string shown = Game.Play("screen");
        // Exactly the named collect button shows and no other, and with a null button none shows.
        // For example, stored 2 claimed a day ago means day 3 was last, so only collectDay4
        // appears; stored 6 (day 7) wraps round to collectDay1.
        for (int d = 1; d <= 7; d++)
            Assert.Equal("collectDay" + d == button, shown.Contains("collectDay" + d));
    }

    [Theory]
    [InlineData(1, "U Can  Energy", "energyList", "1,0,0,0")]
    [InlineData(3, "Collect K-Willow  Bat", "batList", "1,0,0,0,0")]
    public void ItemDaysCreditTheShownItem(int storedDay, string shown, string column, string credited)
    {
        Game.AsGuest();
        MatchDetail detail = Game.Detail;
        detail.updateUserDeatils(
            new[] { "dayCount", "isRewadsCollected", "LastClaimDateTime", "noOfdays", "isTutorialCompelete", "isSigninCoinColl", "tutorialStage" },
            new[] { storedDay.ToString(), "True", detail.getCurrentTime().AddDays(-1).ToString(), "5", "True", "True", "" });
        Game.Play("wait 10");
        Assert.Equal(shown, Game.Text("RewardInfo"));
        // The button is storedDay + 2 because the saved count is zero-based and the claim comes a
        // day later: stored 1 means day 2 was collected, so day 3 is offered, and stored 3 offers
        // day 5.
        Game.Play("tap collectDay" + (storedDay + 2), "wait 1");
        Assert.Equal(credited, Game.Db("CCFinalDB/CCFinal/" + Uid + "/Inventry_Common/" + column).Value);
        // The saved count moves on to storedDay + 1, the claimed day in zero-based form: claiming
        // day 3 saves 2.
        Assert.Equal((storedDay + 1).ToString(), Game.Db("CCFinalDB/CCFinal/" + Uid + "/UserData/dayCount").Value);
    }

    [Fact]
    public void ChallengeScreenShowsTheChallengeAndLeaderboardWithMyRank()
    {
        Game.Start("Asha Rao");
        Game.Play("tap CallFBLogin", "wait 3");
        // Two other players' rows, then the player's own 30; ranked by score that is 58, 30, 12,
        // so the player is second and the 12 row is third.
        Server("DailyChallenge/LeaderBoard/u1", Row("58", "f1", "Meera Iyer"));
        Server("DailyChallenge/LeaderBoard/u2", Row("12", "f2", "Tom Price"));
        Game.Detail.UpdateLeaderboard_dailychallenge(30);

        Game.Play("tap DailyChallenge", "wait 1");
        MatchDetail detail = Game.Detail;
        Assert.Equal("dailyChallenge", detail.lastClicked);
        // These are challenge 1's values in a fresh data folder, the challenge a new install
        // loads.
        Assert.Equal("Score 25 runs in 2 overs", Game.Text("challengeInfo"));
        Assert.Equal(25, detail.challengeTargetRun);
        Assert.Equal(2, detail.dailychallenge.maxovers);
        Assert.Equal(3, detail.dailychallenge.maxwicket);
        Assert.Equal("coin,400", detail.challengeReward);
        // The team is one of two, so either name is accepted.
        Assert.Contains(Game.Text("team1"), new[] { "Ind", "Aus" });
        Assert.Equal("Meera Iyer", Game.Text("leader1Name"));
        Assert.Equal("Asha Rao", Game.Text("leader2Name"));
        Assert.Equal("12", Game.Text("leader3Score"));
        Assert.Equal("2", Game.Text("myRank"));
        Assert.Equal("30", Game.Text("myScore"));
        Assert.Equal(30, detail.dailychallenge.myScore);
    }

    /// <summary>A completed challenge offers the next one; challenge 5 is skipped, and the one after it follows 6.</summary>
    [Fact]
    public void NextChallengeFollowsACompletedOne()
    {
        Game.AsGuest();
        // PlayerPrefs is set before the screen opens, so the screen starts from challenge 4.
        PlayerPrefs.SetInt("currentchallengeid", 4);
        Game.Detail.isChallengeCompelete = true;
        Game.Play("tap DailyChallenge", "wait 1");
        Assert.Equal("Challenge completed", Game.Text("challengeCompletedText"));
        Game.Play("tap nextChallenge", "wait 1");
        // The next challenge after 4 is 6, not 5, with a target of 50.
        Assert.Equal(6, Game.Detail.currentchallengeid);
        Assert.Equal(50, Game.Detail.challengeTargetRun);
        Assert.Null(Game.Text("challengeCompletedText"));

        // Completing again and reopening the menu moves from 6 to 7 with a target of 55, so only 5
        // is passed over.
        Game.Detail.isChallengeCompelete = true;
        ReopenMainMenu();
        Game.Play("tap DailyChallenge", "tap nextChallenge", "wait 1");
        Assert.Equal(7, Game.Detail.currentchallengeid);
        Assert.Equal(55, Game.Detail.challengeTargetRun);
    }

    /// <summary>From the main menu: the challenge screen, its match (toss skipped, the innings simulated with the given seed) up to the result.</summary>
    static void PlayChallenge(int seed)
    {
        Game.Play("tap DailyChallenge", "wait 1", "tap startGame", "wait 3", "tap Continue", "wait 7", "tap msgskip", "wait 11");
        // Seeded just before the skip, so the simulated innings draws the same random values each
        // run.
        UnityEngine.Random.InitState(seed);
        Game.Play("tap skipCurrentInn", "wait 20");
    }

    /// <summary>
    /// The scorecard on MatchDetail, looked up again on each access.
    /// </summary>
    static ScoreCardManager Card => Game.Detail.Scores;

    [Fact]
    public void PassedChallengeCreditsTheRewardAndItsScoreReachesTheLeaderboard()
    {
        Game.Start("Asha Rao");
        Game.Play("tap CallFBLogin", "wait 3");
        // Lowers challenge 1's target to 4 so seed 3's innings passes it, and sets a bat reward;
        // reward strings are comma-separated with the type first.
        Server("DailyChallenge/dailyChallenge/1/runTarget", "4");
        Server("DailyChallenge/dailyChallenge/1/reward", "bat,2,1");
        PlayChallenge(3);
        Assert.Equal("banglore", SceneManager.GetActiveScene().name);
        Assert.Equal("dailyChallenge", Game.Detail.lastClicked);
        Assert.Equal("Successfully Completed the Challenge", Game.Text("dailyResult"));
        Assert.Equal("Total : " + Card.myTotal, Game.Text("dailyTotal"));
        Assert.Equal("Amazor", Game.Text("dailyReward"));
        // With reward bat,2,1 the bat list gains one in its second slot.
        Assert.Equal("0,1,0,0,0", Game.Db("CCFinalDB/CCFinal/" + Uid + "/Inventry_Common/batList").Value);
        Assert.True(Game.Detail.isChallengeCompelete);
        // The total is kept before submitting, so the comparison after the move to MainMenu
        // doesn't read the scorecard again.
        int total = Card.myTotal;

        Game.Play("tap submitScore", "wait 3");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal(total.ToString(), Game.Db("CCFinalDB/DailyChallenge/LeaderBoard/" + Uid + "/score").Value);
    }

    /// <summary>A target challenge that starts after a collapse (20 for 5 after 1 over) shares those runs and balls out.</summary>
    [Fact]
    public void TargetChallengeAfterACollapseStartsWithItsRunsAndBallsOnTheCard()
    {
        Game.AsGuest();
        Server("DailyChallenge/dailyChallenge/1/isTarget", "True");
        Server("DailyChallenge/dailyChallenge/1/entry", "1,1,20,5");
        Game.Play("tap DailyChallenge", "wait 1", "tap startGame", "wait 3", "tap Continue", "wait 7", "tap msgskip", "wait 11");
        // Runs and balls are summed over the per-batter arrays: 20 runs and 6 balls, one over, are
        // already on the card when play starts.
        Assert.Equal(20, Card.Score_myteam.Sum());
        Assert.Equal(6, Card.BallCount_myteam.Sum());
    }

    /// <summary>A missed target gives no reward, and a score below my best leaves my leaderboard row.</summary>
    [Fact]
    public void FailedChallengeBelowMyBestChangesNothing()
    {
        Game.Start("Asha Rao");
        Game.Play("tap CallFBLogin", "wait 3");
        // A best of 60 is stored first, so seed 3's score lands below it.
        Game.Detail.UpdateLeaderboard_dailychallenge(60);
        PlayChallenge(3);
        Assert.Equal(60, Game.Detail.dailychallenge.myScore);
        Assert.Equal("Challenge :UnSuccessfull", Game.Text("dailyResult"));
        Assert.Null(Game.Text("dailyReward"));
        Assert.False(Game.Detail.isChallengeCompelete);
        // Against challenge 1's 25-run target, seed 3 gives a total of 0 to 24, a miss.
        Assert.InRange(Card.myTotal, 0, 24);

        Game.Play("tap submitScore", "wait 3");
        // The row keeps 60, because the submitted total is lower.
        Assert.Equal("60", Game.Db("CCFinalDB/DailyChallenge/LeaderBoard/" + Uid + "/score").Value);
    }

    [Fact]
    public void WinnersAreGeneratedFromTheLeaderboardAndShownOnceADay()
    {
        Game.Start();
        // With Generatewinner set to True, signing in builds the winners from the leaderboard
        // rows.
        Server("DailyChallenge/Generatewinner", "True");
        Server("DailyChallenge/LeaderBoard/u1", Row("31", "f1", "Ravi Kumar"));
        Server("DailyChallenge/LeaderBoard/u2", Row("58", "f2", "Meera Iyer"));
        Game.Play("tap signInAnonymously", "wait 6");
        // Winners are ordered by score, 58 then 31, and with only two rows the third slot stays
        // empty.
        Assert.Equal("Meera Iyer", Game.Text("winner1Name"));
        Assert.Equal("31", Game.Text("winner2Score"));
        Assert.Null(Game.Text("winner3Name"));
        // The winner names are stored joined, each followed by a comma, the last one included.
        Assert.Equal("Meera Iyer,Ravi Kumar,", Game.Db("CCFinalDB/DailyChallenge/DailychallengeWinner/name").Value);
        // Generating removes the leaderboard and sets the flag back to False, so the winners are
        // built once.
        Assert.False(Game.Db("CCFinalDB/DailyChallenge/LeaderBoard").Exists);
        Assert.Equal("False", Game.Db("CCFinalDB/DailyChallenge/Generatewinner").Value);

        ReopenMainMenu();
        // On a second visit the winners panel is not shown again.
        Assert.Null(Game.Text("winner1Name"));
    }

    [Fact]
    public void CreatedChallengeIsTheOneTheScreenLoads()
    {
        Game.AsGuest();
        // levelCount 1 overwrites challenge 1, the challenge a fresh install loads; each typed
        // field goes into that node.
        Game.Play("tap CreateChallenge", "type levelCount 1", "type sixCount 2", "type fourCount 3", "type totalOvers 4",
            "type totalWkts 2", "type runTarget 48", "type levelInfo Score 48 runs in 4 overs", "type reward energy,4,1",
            "type isTarget False", "type entry 0,0,0,0", "tap submitdata", "tap CloseCreateChallenge");
        Assert.Equal("48", Game.Db("CCFinalDB/DailyChallenge/dailyChallenge/1/runTarget").Value);

        Game.Play("tap DailyChallenge", "wait 1");
        Assert.Equal("Score 48 runs in 4 overs", Game.Text("challengeInfo"));
        MatchDetail detail = Game.Detail;
        Assert.Equal(48, detail.challengeTargetRun);
        // fourCount 3 lands in challenge4count and sixCount 2 in challenge6count.
        Assert.Equal(3, detail.challenge4count);
        Assert.Equal(2, detail.challenge6count);
        Assert.Equal(4, detail.dailychallenge.maxovers);
        Assert.Equal("energy,4,1", detail.challengeReward);
        // An energy reward shows the sprite with this name.
        Assert.Equal("Bio Fuel", detail.rewardSprite.name);
    }
}
