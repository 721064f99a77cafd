// The batting practice ("Practice", the gameplayController cluster) played through the player.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PracticeTests
{
    [Fact]
    public void SettingsChangeTheSidesAndAShotWithTheKeysToTheBoundaryResetsTheBall()
    {
        Game.AsGuest();
        Game.Play("tap Practice", "wait 4");
        Assert.Equal("Practice", SceneManager.GetActiveScene().name);
        gameplayController practice = GameObject.Find("gameplayController").GetComponent<gameplayController>();
        Random.InitState(4);
        Game.Play("toggle rightHandBat off");
        // He faces his mark from the side he has moved to.
        Assert.True(((new Vector3(4f, 0f, -4f) - practice.striker.transform.position).normalized - practice.striker.transform.forward).magnitude < 0.001f);
        Game.Play("toggle rightArmBowl off", "toggle fastBowl off");
        Assert.Same(practice.left_bat, practice.striker.GetComponent<Animator>().runtimeAnimatorController);
        Assert.Same(practice.spin_anim_left, practice.bowler.GetComponent<Animator>().runtimeAnimatorController);
        Assert.Equal(new Vector3(3.12f, 0f, 0.19f), practice.striker.transform.position);
        Assert.Equal(new Vector3(6f, 0f, -0.3f), practice.wicketkeeper.transform.position);

        // A ball from the left-arm spinner, driven with the down arrow and S, runs along the ground to the rope.
        Game.Play("tap startBowl", "wait 2.75", "key down s", "wait 2.7");
        Transform ball = practice.ball.transform;
        Assert.True(practice.isBatHitBall);
        Assert.Null(ball.parent);
        Assert.True(new Vector2(ball.position.x, ball.position.z).magnitude > 50f);
        Game.Play("wait 1");
        Assert.Same(practice.bowler.GetComponent<BallPossitions>().RightMarker.transform, ball.parent);
        Assert.False(practice.isBatHitBall);
        Assert.Contains("startBowl", Game.Play("screen"));
    }
}
