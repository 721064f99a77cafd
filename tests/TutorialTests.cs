// The tutorial match played through the player: the main menu starts it, Tutorial's steps run in the stadium, and
// the match ends with EndFinalTutorial's result.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void TutorialMatchGoesThroughItsStepsToTheResultAndTheMatchEnd()
    {
        Game.AsGuest();
        Game.Play("tap startTutorielMatch", "wait 3", "tap Continue", "wait 7");
        MatchDetail detail = Game.Detail;
        Assert.True(detail.isTutorialPlay);
        Assert.Equal(1, detail.getMaxOvers());
        Assert.Equal("EAGLE XI  LINEUP", Game.Text("myLineup"));
        Assert.Equal("FALCON XI  LINEUP", Game.Text("oppLineup"));
        // The captain calls: with seed 2 Falcon XI win the toss, and put Eagle XI in to bat.
        Random.InitState(2);
        Game.Play("tap continueToToss", "tap SelectToss_wait", "wait 15", "tap continueBatting", "wait 6");
        Assert.StartsWith("Let's get you off to a good start", Game.Text("tutorialMessage"));
        Game.Play("tap nextScreen");
        Assert.StartsWith("I have a feeling he's going to bowl a ball that can be cover driven", Game.Text("tutorialMessage"));

        // The next step bowls; the ball stops short of the striker until the arrow is swiped, and the cover drive
        // runs to the rope.
        Game.Play("tap nextScreen", "wait 4.5");
        Rigidbody ball = GameObject.Find("Ball").GetComponent<Rigidbody>();
        Assert.True(ball.isKinematic);
        Game.Play("tap sweepArrow", "wait 0.1");
        Assert.False(ball.isKinematic);
        Assert.Equal(BattingAnimatorValues.CoverDrive, GameObject.Find("striker").GetComponent<Animator>().GetFloat("shortId"));
        Game.Play("wait 20");
        Assert.StartsWith("Awesome", Game.Text("tutorialMessage"));
        Assert.True(detail.Scores.myTotal >= 4);

        // The lofted shot (the hand on its button, then the arrow) goes for six; the last step's push is run.
        Game.Play("tap nextScreen", "tap nextScreen", "tap nextScreen", "wait 3", "tap tutorialHand", "wait 2", "tap sweepArrow", "wait 20");
        Assert.StartsWith("Whoa", Game.Text("tutorialMessage"));
        Game.Play("tap nextScreen", "tap nextScreen", "wait 4.5", "tap sweepArrow", "wait 1", "tap runHand", "wait 12");
        Assert.StartsWith("Wonderful", Game.Text("tutorialMessage"));
        Assert.Equal(3, detail.Scores.mytotalBall);

        // The rest of the over is played as in any match; at its end the tutorial gives its result.
        Game.Play("tap nextScreen", "tap nextScreen", "wait 3");
        for (int i = 0; i < 3; i++) Game.Play("tap playBtn", "wait 3.85", "swipe down", "wait 20");
        Assert.Equal(6, detail.Scores.mytotalBall);
        Assert.EndsWith("win by 10 Wickets .", Game.Text("result"));
        Assert.StartsWith("That was a good opportunity", Game.Text("tutorialMessage"));
        Game.Play("tap nextScreen", "wait 3");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}
