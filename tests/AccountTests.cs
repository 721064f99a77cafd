// Start and sign-in, the profile card, settings and the gameplay report, played through the player.
using System.Globalization;
using System.Linq;
using Firebase.Auth;
using FMODUnity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AccountTests
{
    /// <summary>
    /// Read afresh on each use, so every assert sees the scene left by the most recent Game.Play
    /// step.
    /// </summary>
    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void GuestSignInReachesMainMenuWithGreetingAndCoins()
    {
        Game.Start();
        Assert.Contains("signInAnonymously", Game.Play("screen"));
        // The wait gives the sign-in and main-menu load time to finish before the scene and texts
        // are read.
        Game.Play("tap signInAnonymously", "wait 3");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal("Hi, Gust", Game.Text("PlayerName"));
        Assert.Equal("0", Game.Text("Coins"));
        Assert.True(Game.Detail.istimeFeach);
        Assert.True(Game.Detail.isAnonymousUser);
        string uid = Game.Detail.fbconnect.user_id;
        // A new guest account starts with an energyMatch of "100", stored under the
        // Inventry_Common node of its uid.
        Assert.Equal("100", Game.Db("CCFinalDB/CCFinal/" + uid + "/Inventry_Common/energyMatch").Value);
    }

    [Fact]
    public void FacebookLoginGreetsByTheGraphName()
    {
        // The name passed to Game.Start is the one the greeting must show, so the assert ties the
        // greeting to that argument.
        Game.Start("Asha Rao");
        Game.Play("tap CallFBLogin", "wait 3");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal("Hi, Asha Rao", Game.Text("PlayerName"));
        Assert.False(Game.Detail.isAnonymousUser);
        Assert.False(FirebaseAuth.DefaultInstance.CurrentUser.IsAnonymous);
    }

    [Fact]
    public void LinkingFacebookKeepsTheGuestAccount()
    {
        Game.AsGuest();
        string uid = Game.Detail.fbconnect.user_id;
        Game.Play("tap LinkFBLogin", "wait 1");
        Assert.False(Game.Detail.isAnonymousUser);
        // Linking changes only the anonymous flag: the uid taken before the tap must still be the
        // signed-in user's.
        Assert.Equal(uid, FirebaseAuth.DefaultInstance.CurrentUser.UserId);
        Assert.False(FirebaseAuth.DefaultInstance.CurrentUser.IsAnonymous);
    }

    [Fact]
    public void ProfileCardShowsSlotOneAndDeleteDropsIt()
    {
        Game.AsGuest();
        MatchDetail detail = Game.Profile("3");
        string uid = detail.fbconnect.user_id;
        // The 2500 cash written here is what the card's coins1 field must show.
        detail.InsertInto("Inventry", new[] { "Cash" }, new[] { "2500" });

        Game.Play("tap Profiles", "wait 5");
        Assert.Equal("Ravi", Game.Text("name1"));
        Assert.Equal("Age 19", Game.Text("age1"));
        Assert.Equal("Season 2019", Game.Text("season1"));
        Assert.Equal("2500", Game.Text("coins1"));
        Assert.Equal("1", Game.Text("level1"));
        Assert.Equal("selection", Game.Text("tour1"));
        // Index 1 of the returned profile row holds the first name.
        Assert.Equal("Ravi", detail.selectProfile("1")[1]);

        Game.Play("tap deleteProfile1", "wait 3");
        // Deleting slot 1 removes its whole database node, resets creepyPersonUnlocked to "no" and
        // returns to MainMenu.
        Assert.False(Game.Db("CCFinalDB/CCFinal/" + uid + "/1").Exists);
        Assert.Equal("no", PlayerPrefs.GetString("creepyPersonUnlocked"));
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void EmptyProfileSlotOffersCreate()
    {
        Game.AsGuest();
        Game.Play("tap Profiles", "wait 3");
        Assert.Equal("Create profile 1", Game.Text("create1"));
        // An empty slot shows only its create button; Game.Text gives null for the absent name1
        // field.
        Assert.Null(Game.Text("name1"));
    }

    [Fact]
    public void SettingsHandlersSavePrefsAndBusVolume()
    {
        Game.AsGuest();
        // A fresh install: JoystrickControl was never saved, so opening the panel reads its default (off).
        Game.Play("tap Settings");
        SettingsSound panel = GameObject.Find("SettingsPanel").GetComponent<SettingsSound>();
        // With no saved preference, the second joystick button (index 1) carries the active sprite
        // and the preference is written as "false".
        Assert.Same(panel.activeSprite, panel.Joystrick_type[1].GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.Equal("false", PlayerPrefs.GetString("JoystrickControl"));
        Game.Play("tap soundOff", "tap musicOff", "tap vibrateOff", "tap quality1", "tap joystickOn", "slide volume 0.4");
        // Sound, music and vibrate are saved as "True"/"False", while JoystrickControl uses
        // lowercase "true"/"false".
        Assert.Equal("False", PlayerPrefs.GetString("soundSetting"));
        Assert.Equal("False", PlayerPrefs.GetString("musicSetting"));
        Assert.Equal("False", PlayerPrefs.GetString("vibrateSetting"));
        // The quality buttons are off by one from the saved value: quality1 saves 0 and
        // gameQuality3 saves 2.
        Assert.Equal(0, PlayerPrefs.GetInt("currentQuality"));
        Assert.Equal("true", PlayerPrefs.GetString("JoystrickControl"));
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("volume"), 3);
        // The slider sets the FMOD master bus ("Bus:/") as well as the volume preference; both are
        // compared to 3 decimal places.
        RuntimeManager.GetBus("Bus:/").getVolume(out float bus);
        Assert.Equal(0.4f, bus, 3);
        Assert.False(Game.Detail.getmusic());

        // Turning vibrate off and then on must end with "True", so the handler saves on every
        // change.
        Game.Play("tap CloseSettings", "tap GameSettings", "toggle soundToggle on", "toggle vibrateToggle off", "toggle vibrateToggle on", "tap gameQuality3", "slide gameVolume 0.7");
        Assert.Equal("True", PlayerPrefs.GetString("soundSetting"));
        Assert.Equal("True", PlayerPrefs.GetString("vibrateSetting"));
        Assert.Equal(2, PlayerPrefs.GetInt("currentQuality"));
        RuntimeManager.GetBus("Bus:/").getVolume(out bus);
        Assert.Equal(0.7f, bus, 3);

        Game.Play("tap CloseGameSettings", "tap Sound", "tap musicIconOn");
        Assert.True(Game.Detail.getmusic());
    }

    [Fact]
    public void TypedReportReachesTheDatabaseAndEmptyOneDoesNot()
    {
        Game.AsGuest();
        Game.Play("tap Report", "tap submitreport");
        // Submitting an empty report writes nothing, so the Report node does not exist.
        Assert.False(Game.Db("CCFinalDB/Report").Exists);

        Game.Play("tap Report", "type report Ball went through the bat", "tap submitreport");
        // Reports are grouped under a dd-MM-yyyy key for the day, each kept as a child entry with
        // a "report" field.
        var day = Game.Db("CCFinalDB/Report").Children.Single();
        Assert.Equal(System.DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), day.Key);
        Assert.Equal("Ball went through the bat", day.Children.Single().Child("report").Value);
    }
}
