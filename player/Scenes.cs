// The player's scene builders: each creates the objects a scene of the game holds (the names that
// GameObject.Find looks up, the components on them, the inspector references between them and each
// button's onClick handler), as Unity's scene files would.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// One constant names the boot scene both when it is registered and when it is loaded, keeping
    /// the two in step.
    /// </summary>
    public const string First = "Start";

    /// <summary>Registers every scene and loads the first one (Unity's start).</summary>
    public static void Start()
    {
        // Every scene name is paired with its builder before LoadScene runs, so the first load and
        // any later load by name find a builder.
        Engine.RegisterScene(First, Boot);
        Engine.RegisterScene("Loader", Loader);
        Engine.RegisterScene("MainMenu", MainMenu);
        Engine.RegisterScene("Practice_Match", PracticeMatch);
        // Each stadium name maps to the same GameScene builder.
        foreach (string stadium in Stadiums) Engine.RegisterScene(stadium, GameScene);
        Engine.RegisterScene("TeamSimulation", TeamSimulation);
        Engine.RegisterScene("Practice", Practice);
        SceneManager.LoadScene(First);
        Engine.Frame();
    }

    /// <summary>
    /// Detail searches for "MatchDetail" on every access and caches nothing. It works only while
    /// Boot's object still exists; if it is gone, Find returns null and GetComponent throws.
    /// </summary>
    static MatchDetail Detail => GameObject.Find("MatchDetail").GetComponent<MatchDetail>();

    /// <summary>The boot scene: the object "MatchDetail" that lives through every scene, and the sign-in buttons.</summary>
    static void Boot()
    {
        // Boot puts all the match services on the one root object, and MatchDetail holds a field
        // for each of them.
        GameObject root = Kit.Obj("MatchDetail");
        MatchDetail detail = Kit.Add<MatchDetail>(root);
        FBScript fb = Kit.Add<FBScript>(root);
        myInventryList inventry = Kit.Add<myInventryList>(root);
        detail.fbconnect = fb;
        // The same myInventryList is stored in two MatchDetail fields, and both it and FBScript
        // point back to detail through detailObj.
        detail.inventry_list = inventry;
        detail.myInventry = inventry;
        inventry.detailObj = detail;
        fb.detailObj = detail;
        detail.Scores = Kit.Add<ScoreCardManager>(root);
        detail.fixtureObj = Kit.Add<fixtureandCallender>(root);
        detail.seasonObj = Kit.Add<seasonSummary>(root);
        detail.seasonObj.last10tablename = "lastTen";
        detail.skilCal = Kit.Add<skilCalculater>(root);
        detail.sponsors = Kit.Add<startlevelandSponsor>(root);
        // The 12 sponsor sprite slots start empty; this line only sets the array length.
        detail.sponsors.sponsorSprite = new Sprite[12];
        detail._relaction = Kit.Add<relactionshipCal>(root);
        detail._goalObj = Kit.Add<goals>(root);
        detail._finance = Kit.Add<gameFinance>(root);
        detail._market = Kit.Add<marketLogin>(root);
        detail.adsApi = Kit.Add<UnityAds>(root);
        detail._notification = Kit.Add<CustomNotification>(root);
        detail.dailychallenge = Kit.Add<getdailChallenge>(root);
        detail.BgSound = Kit.Add<menuSounds>(root);
        Kit.Leave(detail, "CallBackObj", "retunSeasonObj", "returnObj_profile", "_auth");
        Kit.Leave(fb, "returnObj");

        GameObject login = Kit.Obj("LoginCanvas");
        // startUpLogin holds the two sign-in buttons' GameObjects, with the anonymous sign-in at
        // index 0 and the Facebook login at index 1.
        fb.startUpLogin = new[]
        {
            Kit.Button("signInAnonymously", login, fb.signInAnonymously).gameObject,
            Kit.Button("CallFBLogin", login, fb.CallFBLogin).gameObject,
        };
        fb.LoadObj = Kit.Obj("Loading", login, false);
        Kit.Part<Text>("LoadingText", fb.LoadObj).text = "Signing in...";
        fb.internetObj = Kit.Obj("NoInternet", login, false);
        Kit.Part<Text>("NoInternetText", fb.internetObj).text = "Please check your internet connection";
        fb.loginFaild = Kit.Obj("LoginFailed", login, false);
        fb.loginFaild_info = Kit.Part<Text>("LoginFailedInfo", fb.loginFaild);
        // Kit.Done is the builder's last call, after every object, link and handler above is in
        // place; Loader and MainMenu end the same way.
        Kit.Done();
    }

    /// <summary>The loading screen between scenes.</summary>
    static void Loader()
    {
        GameObject root = Kit.Obj("Loader");
        LoaderScreen loader = Kit.Add<LoaderScreen>(root);
        loader.isSimulateRun = SimulateMatches;
        loader.LoadBar = Kit.Part<Image>("LoadBar", root);
        loader.LoadObj = Kit.Obj("LoadingCircle", root);
        Kit.Part<Text>("LoadingText", loader.LoadObj).text = "Loading...";
        loader.ContinueText = Kit.Obj("ContinueText", root, false);
        Kit.Part<Text>("ContinueLabel", loader.ContinueText).text = "Tap to continue";
        loader.ContinueBtn = Kit.Button("Continue", root, loader.continuetoNextScreen);
        Kit.Done();
    }

    /// <summary>The main menu: greeting and coins, profile cards, settings panels, the report form and the career hub.</summary>
    static void MainMenu()
    {
        FBScript fb = Detail.fbconnect;
        GameObject root = Kit.Obj("MainMenu");
        mainmenuActions menu = Kit.Add<mainmenuActions>(root);
        menu.circleLoader = Kit.Obj("circleLoader", root, false);
        menu.careerPanel = Kit.Obj("careerPanel", root, false);
        Kit.Add<gameProgress>(Kit.Obj("gameprogress", menu.careerPanel));

        FBAuth auth = Kit.Add<FBAuth>(Kit.Obj("FBAuth", root));
        auth.mainMenu = menu;
        // These handlers read Detail.fbconnect when clicked instead of using a reference taken at
        // build time, so they look up "MatchDetail" again on each click.
        auth.fbBtn = Kit.Button("CallFBLogin", root, () => Detail.fbconnect.CallFBLogin()).gameObject;
        auth.fbLink = new[] { Kit.Button("LinkFBLogin", root, () => Detail.fbconnect.LinkFBLogin()).gameObject };
        auth.fbBtn_logout = new[] { Kit.Button("CallLogOut", root, () => Detail.fbconnect.CallLogOut()).gameObject };
        auth.fbName = new[] { Kit.Part<Text>("PlayerName", root) };
        auth.fbavatar = new[] { Kit.Part<Image>("PlayerAvatar", root) };
        auth.cashbtn = Kit.Obj("cashbtn", root);
        auth.cash_common_txt = Kit.Part<Text>("Coins", auth.cashbtn);

        GameObject profiles = Kit.Obj("ProfilePanel", root, false);
        ProfileDisplayScreen cards = Kit.Add<ProfileDisplayScreen>(profiles);
        Kit.Button("Profiles", root, () => { profiles.SetActive(true); cards.ProfileLoadStart(); });
        cards.mainmenuScript = menu;
        // The nested assignment first stores the loading object in cards.Loading, then looks up
        // LoadingInfo inside it.
        cards.LoadingInfo = Kit.Part<Text>("LoadingInfo", cards.Loading = Kit.Obj("ProfileLoading", profiles, false));
        cards.createProfile = Kit.Objs("createProfile", profiles, 3, false);
        cards.loadProfile = Kit.Objs("loadProfile", profiles, 3, false);
        cards.names = new TextMeshProUGUI[3];
        cards.age = new TextMeshProUGUI[3];
        cards.season = new TextMeshProUGUI[3];
        cards.coins = new TextMeshProUGUI[3];
        cards.level = new TextMeshProUGUI[3];
        cards.currentTour = new TextMeshProUGUI[3];
        cards.flag = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            // slot is a 1-based copy made on each pass, so each card's lambdas keep their own
            // number. For i = 0 it reads name1 to flag1, and openCareer1 calls openCareer(1).
            int slot = i + 1;
            GameObject card = cards.loadProfile[i];
            cards.names[i] = Kit.Part<TextMeshProUGUI>("name" + slot, card);
            cards.age[i] = Kit.Part<TextMeshProUGUI>("age" + slot, card);
            cards.season[i] = Kit.Part<TextMeshProUGUI>("season" + slot, card);
            cards.coins[i] = Kit.Part<TextMeshProUGUI>("coins" + slot, card);
            cards.level[i] = Kit.Part<TextMeshProUGUI>("level" + slot, card);
            cards.currentTour[i] = Kit.Part<TextMeshProUGUI>("tour" + slot, card);
            cards.flag[i] = Kit.Part<Image>("flag" + slot, card);
            Kit.Button("openCareer" + slot, card, () => menu.openCareer(slot));
            // currentProfile_delete receives the slot first, and only then does the argument-less
            // deleteCurrentProfile run; the two calls must stay in this order.
            Kit.Button("deleteProfile" + slot, card, () => { cards.currentProfile_delete(slot); cards.deleteCurrentProfile(); });
            Kit.Part<Text>("create" + slot, cards.createProfile[i]).text = "Create profile " + slot;
        }
        // countryFlag is sized from cards.country at build time, so country must already hold an
        // array on the fresh component.
        cards.countryFlag = new Sprite[cards.country.Length];

        GameObject soundPanel = Kit.Obj("SettingsPanel", root, false);
        SettingsSound sound = Kit.Add<SettingsSound>(soundPanel);
        Kit.Button("Settings", root, () => soundPanel.SetActive(true));
        Kit.Button("CloseSettings", soundPanel, () => soundPanel.SetActive(false));
        // The slider's new value v is dropped, and changeVolume is called with no argument.
        sound.volumeSlider = Kit.Slider("volume", soundPanel, v => sound.changeVolume());
        // Index 0 of soundCtrl is the on button and index 1 the off button; Joystrick_type uses
        // the same order.
        sound.soundCtrl = new[] { Kit.Button("soundOn", soundPanel, () => sound.soundState(true)).gameObject, Kit.Button("soundOff", soundPanel, () => sound.soundState(false)).gameObject };
        Kit.Button("musicOn", soundPanel, () => sound.musicState(true));
        Kit.Button("musicOff", soundPanel, () => sound.musicState(false));
        Kit.Button("vibrateOn", soundPanel, () => sound.vibrateState(true));
        Kit.Button("vibrateOff", soundPanel, () => sound.vibrateState(false));
        sound.Joystrick_type = new[] { Kit.Button("joystickOn", soundPanel, () => sound.JoystrickCtrl(true)).gameObject, Kit.Button("joystickOff", soundPanel, () => sound.JoystrickCtrl(false)).gameObject };
        // The quality buttons pass levels 1 to 3; button quality1 is stored at index 0.
        sound.qualitytoggle = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            int level = i + 1;
            sound.qualitytoggle[i] = Kit.Button("quality" + level, soundPanel, () => sound.changeQuality(level)).gameObject;
            Kit.Add<Image>(sound.qualitytoggle[i]);
        }
        Kit.Add<Image>(sound.soundCtrl[0].gameObject); Kit.Add<Image>(sound.soundCtrl[1].gameObject);
        Kit.Add<Image>(sound.Joystrick_type[0]); Kit.Add<Image>(sound.Joystrick_type[1]);

        GameObject iconPanel = Kit.Obj("SoundPanel", root, false);
        settings icons = Kit.Add<settings>(iconPanel);
        Kit.Button("Sound", root, () => iconPanel.SetActive(true));
        Kit.Button("CloseSound", iconPanel, () => iconPanel.SetActive(false));
        Kit.Button("musicIconOn", iconPanel, () => icons.musicState(true));
        Kit.Button("musicIconOff", iconPanel, () => icons.musicState(false));
        Kit.Button("soundIconOn", iconPanel, () => icons.soundState(true));
        Kit.Button("soundIconOff", iconPanel, () => icons.soundState(false));

        // This is the third settings panel. Like SettingsPanel and SoundPanel, it has its own
        // component and its own open and close buttons.
        GameObject togglePanel = Kit.Obj("GameSettingsPanel", root, false);
        soundSetting toggles = Kit.Add<soundSetting>(togglePanel);
        Kit.Button("GameSettings", root, () => togglePanel.SetActive(true));
        Kit.Button("CloseGameSettings", togglePanel, () => togglePanel.SetActive(false));
        toggles.musicToggle = Kit.Toggle("musicToggle", togglePanel, v => toggles.musicState());
        toggles.soundToggle = Kit.Toggle("soundToggle", togglePanel, v => toggles.soundState());
        toggles.vibrateToggle = Kit.Toggle("vibrateToggle", togglePanel, v => toggles.vibrateState(), true);
        toggles.volumeSlider = Kit.Slider("gameVolume", togglePanel, v => toggles.changeVolume());
        // The qualityMark objects stored on soundSetting are separate from the gameQuality buttons
        // below, which only call changeQuality.
        toggles.qualitytoggle = Kit.Objs("qualityMark", togglePanel, 3, false);
        for (int i = 0; i < 3; i++)
        {
            int level = i + 1;
            Kit.Button("gameQuality" + level, togglePanel, () => toggles.changeQuality(level));
        }

        GameObject reportPanel = Kit.Obj("ReportPanel", root, false);
        Reportgameplay report = Kit.Add<Reportgameplay>(reportPanel);
        Kit.Button("Report", root, () => reportPanel.SetActive(true));
        report.reporttxt = Kit.Input("report", reportPanel).textComponent;
        // The report is submitted before the panel hides.
        Kit.Button("submitreport", reportPanel, () => { report.submitreport(); reportPanel.SetActive(false); });
        // The sub-builders run after the main menu's own objects exist. CareerTours runs after
        // CareerScreens and CareerMenu because it looks up careerPanel children by name, such as
        // "gameprogress" and "relationActivity", which must exist by then.
        ShopMenu(root, menu);
        QuickMatchMenu(root, menu);
        CareerScreens(root, menu);
        CareerMenu(root, menu);
        DailyMenu(root, menu);
        CareerTours(root, menu);
        TutorialAndPracticeMenu(root, menu);
        Kit.Done();
    }
}
