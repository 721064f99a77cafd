// J16: the tutorial match played through the player: the main menu starts it, and Tutorial's steps run in the stadium.
using UnityEngine;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void TutorialMatchStopsTheBallForTheShotAndAFailedStepRollsTheBallBack()
    {
        Game.AsGuest();
        Game.Play("tap startTutorielMatch", "wait 3", "tap Continue", "wait 7");
        MatchDetail detail = Game.Detail;
        Assert.True(detail.isTutorialPlay);
        Assert.Equal(1, detail.getMaxOvers());
        Assert.Equal("EAGLE XI  LINEUP", Game.Text("myLineup"));
        Assert.Equal("FALCON XI  LINEUP", Game.Text("oppLineup"));
        // The captain calls: with seed 1 Eagle XI win the toss and bat.
        Random.InitState(1);
        Game.Play("tap continueToToss", "tap SelectToss_wait", "wait 15", "tap continueBatting", "wait 6");
        Assert.StartsWith("Let's get you off to a good start", Game.Text("tutorialMessage"));
        Game.Play("tap nextScreen");
        Assert.StartsWith("I have a feeling he's going to bowl a ball that can be cover driven", Game.Text("tutorialMessage"));

        // The next step bowls; the ball stops short of the striker until the arrow is swiped.
        Game.Play("tap nextScreen", "wait 4.5");
        Rigidbody ball = GameObject.Find("Ball").GetComponent<Rigidbody>();
        Assert.True(ball.isKinematic);
        Game.Play("tap sweepArrow", "wait 0.1");
        Assert.False(ball.isKinematic);
        Assert.Equal(BattingAnimatorValues.CoverDrive, GameObject.Find("striker").GetComponent<Animator>().GetFloat("shortId"));

        // No four: the retry message, and going on takes the ball back off the card.
        Game.Play("wait 9");
        Assert.StartsWith("It's alright, let's try again", Game.Text("tutorialMessage"));
        Assert.Equal(1, detail.Scores.mytotalBall);
        Game.Play("tap nextScreen");
        Assert.Equal(0, detail.Scores.mytotalBall);
        Game.Play("tap nextScreen", "wait 4.5");
        Assert.StartsWith("I have a feeling", Game.Text("tutorialMessage"));
        Assert.Contains("sweepArrow", Game.Play("screen"));
    }
}
