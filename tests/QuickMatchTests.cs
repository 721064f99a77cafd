// J5-J7, J10-J14: the quick match played through the player (Practice_Match, then the stadium scene), and the scoring
// rules those jobs rest on.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class QuickMatchTests
{
    static string Scene => SceneManager.GetActiveScene().name;
    static GameManager Manager => GameObject.Find("GameManager").GetComponent<GameManager>();
    static ScoreCardManager Card => Game.Detail.Scores;

    /// <summary>Main menu, "Practice_Match" (with the given set-up taps), the stadium, its intro card and lineups, up to the toss.</summary>
    static void ToToss(params string[] setup)
    {
        Game.AsGuest();
        Game.Play("tap QuickPlay", "wait 3");
        Game.Play(setup);
        Game.Play("tap goToGame", "wait 7", "tap continueToToss", "tap SelectToss_wait");
    }

    /// <summary>Wins the toss (the coin's roll is the first draw after seed 3) and bats or bowls, up to the first ball.</summary>
    static void ToFirstBall(string choice, params string[] setup)
    {
        ToToss(setup);
        Random.InitState(3);
        Game.Play("tap Heads", "wait 3", "tap " + choice, "wait 10");
        if (choice == "Bat") Game.Play("tap continueBatting", "wait 6");
    }

    [Fact]
    public void SetUpPicksTeamsOversAndVenueAndReachesTheStadiumWithBothSquads()
    {
        Game.AsGuest();
        Game.Play("tap QuickPlay", "wait 3");
        Assert.Equal("Practice_Match", Scene);
        Assert.Equal("Ind", Game.Text("myTeamName"));
        Game.Play("tap OppnextFlag", "tap overNext", "tap Sydney", "wait 1");
        Assert.Equal("SA", Game.Text("oppTeamName"));
        Assert.Equal("10", Game.Text("maxOver"));
        Assert.Equal("95", Game.Text("oppStatValue1"));
        Assert.Equal("Sydney", Game.Text("currentStadium"));

        Game.Play("tap goToGame", "wait 7");
        Assert.Equal("Sydney", Scene);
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
        ToFirstBall("Bat");
        Assert.Equal(1, Card.myInn);
        Game.Play("tap skipCurrentInn", "wait 20");
        Assert.True(Manager.InningsEnd.activeSelf);
        Assert.True(Card.mytotalBall == 30 || Card.myWkt == 10);
        Assert.Equal(Card.myTotal + "-" + Card.myWkt, Game.Text("battingTotal"));
        Assert.Equal(Card.myTotal, Card.Score_myteam[0] + Card.Score_myteam[1] + Card.Score_myteam[2] + Card.Score_myteam[3] + Card.Score_myteam[4]
            + Card.Score_myteam[5] + Card.Score_myteam[6] + Card.Score_myteam[7] + Card.Score_myteam[8] + Card.Score_myteam[9] + Card.Score_myteam[10] + Card.myextra);
    }
}
