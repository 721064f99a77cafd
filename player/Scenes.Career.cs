// The player's career builders: the new-career form behind the empty profile slots of the main menu, the
// selection trial on the career screen, and the "TeamSimulation" scene where a career match is simulated.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>New-career form: each "Create profile" slot opens it for that slot.</summary>
    static void CareerMenu(GameObject root, mainmenuActions menu)
    {
        ProfileDisplayScreen cards = root.transform.Find("ProfilePanel").GetComponent<ProfileDisplayScreen>();
        GameObject form = Kit.Obj("CreateProfilePanel", root, false);
        profileCreation create = Kit.Add<profileCreation>(form);
        create.detailObj = Detail;
        create.profileScreen = cards;
        create.firstName = Kit.Input("firstName", form);
        create.lastName = Kit.Input("lastName", form);
        create.nickName = Kit.Input("nickName", form);
        create.jersyNo = Kit.Input("jersyNo", form);
        create.countryList = Choice("country", form);
        create.countryList.onValueChanged.AddListener(v => create.countryChanged());
        create.stateList = Choice("stateTeam", form);
        create.battingStyle = Choice("battingStyle", form);
        create.bowlingHand = Choice("bowlingHand", form);
        create.bowlingStyle = Choice("bowlingStyle", form);
        Kit.Button("saveProfile", form, create.saveProfile);
        Kit.Button("closeCreateProfile", form, () => form.SetActive(false));
        for (int i = 0; i < cards.createProfile.Length; i++)
        {
            int slot = i + 1;
            Kit.Button("newProfile" + slot, cards.createProfile[i], () => create.startCreate(slot));
        }
        SelectionTrial(menu.careerPanel);
        CareerNews(menu.careerPanel);
    }

    /// <summary>The news of the last career match, shown as the career screen opens; it hides itself when there is none.</summary>
    static void CareerNews(GameObject career)
    {
        GameObject panel = Kit.Obj("newsPanel", career);
        News news = Kit.Add<News>(panel);
        news.headline = Kit.Part<Text>("headline", panel);
        news.desc = Kit.Part<Text>("newsText", panel);
        news.vijayHead = Kit.Part<Image>("reporter", panel);
        news.vijaySprite = new Sprite[5];
        Kit.Button("hideHeadline", panel, news.hideHeadline);
    }

    /// <summary>The career screen's selection trial: the scout's messages, then the selection match. Once
    /// the selection is behind the player, SelectionMatchControl shows the career's main canvas instead.</summary>
    static void SelectionTrial(GameObject career)
    {
        GameObject trial = Kit.Obj("selectionMatch", career);
        SelectionMatchControl control = Kit.Add<SelectionMatchControl>(trial);
        control.mainCanvas = Kit.Obj("careerMain", career);
        control.selectCanvas = Kit.Obj("selectCanvas", trial, false);
        control.myFlag = new Sprite[2];
        control.myOppFlag = new Sprite[2];
        control.flag_rectNew = new Sprite[2];
        control.color_new = new Color[2];
        selectionTutorial tutorial = Kit.Add<selectionTutorial>(control.selectCanvas);
        tutorial.control = control;
        tutorial.info = Kit.Part<Text>("scoutMessage", control.selectCanvas);
        tutorial.msgAnimator = Kit.Add<Animator>(control.selectCanvas);
        Kit.Button("nextMessage", control.selectCanvas, tutorial.nextMessage);
    }

    /// <summary>Whether career matches are simulated (the Loader scene's isSimulateRun): CRICKET_SIMULATE=1.</summary>
    static bool SimulateMatches => Environment.GetEnvironmentVariable("CRICKET_SIMULATE") == "1";

    /// <summary>A career match simulated from typed scores: the toss and goal window, both scorecards, the
    /// player's stats after the submit, and the goal posts of the division tours.</summary>
    static void TeamSimulation()
    {
        GameObject root = Kit.Obj("TeamSimulation");
        FastSimulation sim = Kit.Add<FastSimulation>(root);
        gameMessages posts = Kit.Add<gameMessages>(root);
        Kit.Leave(posts, "stats", "goal_obj", "_detailObj", "score");
        Kit.Leave(sim, "_detailObj");
        sim.tossWindows = Kit.Obj("tossWindow", root, false);
        sim.tossText = Kit.Part<Text>("tossText", sim.tossWindows);
        Kit.Button("closeToss", sim.tossWindows, () => sim.tossWindows.SetActive(false));
        sim.myTeamScores = Kit.Input("myTeamScores", root);
        sim.myTeamWkts = Kit.Input("myTeamWkts", root);
        sim.oppTeamScores = Kit.Input("oppTeamScores", root);
        sim.oppTeamWkts = Kit.Input("oppTeamWkts", root);
        sim.myRuns_val = Kit.Input("myRuns", root);
        sim.myBall_val = Kit.Input("myBalls", root);
        sim.myOutState = Kit.Toggle("myOutState", root, null);
        sim.results = Kit.Part<Text>("results", root);
        sim.team_Runs = Kit.Part<Text>("teamRuns", root);
        sim.scoreTxt = Kit.Part<Text>("scorecard", root);
        Kit.Button("featchResult", root, sim.featchResult);
        Kit.Button("showInnings1", root, () => sim.showInnings(1));
        Kit.Button("showInnings2", root, () => sim.showInnings(2));
        Kit.Button("submitDetail", root, sim.submitDetail);
        sim.statsObj = Kit.Obj("stats", root, false);
        sim.stats_run = Kit.Part<Text>("statsRuns", sim.statsObj);
        sim.stats_ball = Kit.Part<Text>("statsBalls", sim.statsObj);
        sim.stats_SRR = Kit.Part<Text>("statsStrikeRate", sim.statsObj);
        sim.stats_mom = Kit.Part<Text>("statsMom", sim.statsObj);
        sim.stats_cash = Kit.Part<Text>("statsCash", sim.statsObj);
        sim.stats_bonus = Kit.Part<Text>("statsBonus", sim.statsObj);
        Kit.Button("loadNextScene", sim.statsObj, sim.loadNextScene);

        // Without a stats panel, this scene's posts end in loadmainmenu.
        Posts(posts, root);
        Kit.Button("loadmainmenu", posts.msg_parent, sim.loadmainmenu);
        Kit.Done();
    }

    /// <summary>A dropdown that shows its chosen option.</summary>
    static Dropdown Choice(string name, GameObject parent)
    {
        Dropdown d = Kit.Part<Dropdown>(name, parent);
        d.captionText = Kit.Part<Text>(name + "_text", d.gameObject);
        return d;
    }
}
