// J8, J9, J15: the live ball played through the player (bowling, batting, running, boundaries, wickets, the retry
// offer, the review and the replay), and the rules the results rest on.
using UnityEngine;
using Xunit;

public class LiveBallTests
{
    static GameManager Manager => GameObject.Find("GameManager").GetComponent<GameManager>();
    static ScoreCardManager Card => Game.Detail.Scores;

    /// <summary>A quick match up to the first ball, the toss won (seed 3) and the choice made.</summary>
    static void ToFirstBall(string choice)
    {
        Game.AsGuest();
        Game.Play("tap QuickPlay", "wait 3", "tap goToGame", "wait 7", "tap continueToToss", "tap SelectToss_wait");
        Random.InitState(3);
        Game.Play("tap Heads", "wait 3", "tap " + choice, "wait 10");
        if (choice == "Bat") Game.Play("tap continueBatting", "wait 6");
    }

    [Fact]
    public void ABallDrivenAndRunIsScored()
    {
        ToFirstBall("Bat");
        Random.InitState(5);
        Game.Play("tap playBtn", "wait 4.2", "swipe down", "wait 1");
        Assert.True(Manager._ballScript.isHit);
        Assert.Equal("perfect", Manager.striker.GetComponent<BattingAnimations>().bathittime);
        Game.Play("tap startRun", "wait 10");
        Assert.Equal(1, Card.myTotal);
        Assert.Equal("1-0", Game.Text("battingScore"));
        Assert.Equal("0.1", Game.Text("overs"));
        Assert.Contains("playBtn", Game.Play("screen"));
    }
}
