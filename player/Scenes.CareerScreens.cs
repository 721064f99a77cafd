// The career screens of the main menu's career panel: the hub's star level and sponsor fields, and the
// performance, relationship, sponsor, pro challenge and creepy person screens opened from it.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Hook at the end of MainMenu: fills the career panel (menu.careerPanel, holding "gameprogress"; ShopMenu gives it
    /// the sponsor count and follower texts).</summary>
    static void CareerScreens(GameObject root, mainmenuActions menu)
    {
        GameObject career = menu.careerPanel;
        // Transform.Find with a plain name searches only direct children, so "gameprogress" must
        // sit right under the career panel and carry a gameProgress.
        gameProgress progress = career.transform.Find("gameprogress").GetComponent<gameProgress>();
        // The star level and sponsor parts go straight under the career panel, so they show
        // whenever the panel is active.
        progress.startLevel_txt = Kit.Part<Text>("starLevel", career);
        progress.starLevel_progress = Kit.Part<Image>("starLevelBar", career);
        progress.sponsor_indicater = Kit.Part<Text>("sponsorIndicator", career);
        progress.sponsor_Image = Kit.Part<Image>("sponsorImage", career);

        // Each call adds an opening button named after the screen to the career panel, e.g.
        // "Performance", and a "ClosePerformance" button inside its hidden panel.
        CareerScreen("Performance", career, Performance);
        CareerScreen("Relationship", career, Relationship);
        CareerScreen("Sponsors", career, Sponsors);
        CareerScreen("ProChallenge", career, ProChallenge);
        // The relationship activity and the creepy person panel get no opening button of their
        // own; they are built beside the four screens.
        RelationActivity(career);
        CreepyPerson(career);
    }

    /// <summary>A screen of the career panel: hidden, opened by a button of its name and closed by "Close" + name.</summary>
    static void CareerScreen(string name, GameObject career, Action<GameObject> build)
    {
        // The panel starts hidden, so Screen lists none of its texts and "tap" cannot reach its
        // buttons until its opening button is tapped.
        GameObject panel = Kit.Obj(name + "Panel", career, false);
        Kit.Button(name, career, () => panel.SetActive(true));
        Kit.Button("Close" + name, panel, () => panel.SetActive(false));
        // build runs last and fills the panel that the two buttons already show and hide.
        build(panel);
    }

    /// <summary>showperformance: a season dropdown and a tour dropdown (their captions are what it reads) and the figures.</summary>
    static void Performance(GameObject panel)
    {
        showperformance perf = Kit.Add<showperformance>(panel);
        perf.seasonList = Kit.Part<Dropdown>("seasonList", panel);
        // The same Text is both the dropdown's caption and perf.selectSeason, so whatever option
        // the dropdown writes into its caption is what showperformance reads back.
        perf.seasonList.captionText = perf.selectSeason = Kit.Part<Text>("selectedSeason", perf.seasonList.gameObject);
        // The chosen index is ignored; each change just calls seasonChange.
        perf.seasonList.onValueChanged.AddListener(v => perf.seasonChange());
        perf.tourList = Kit.Part<Dropdown>("tourList", panel);
        perf.tourList.captionText = perf.selectTur = Kit.Part<Text>("selectedTour", perf.tourList.gameObject);
        // The tour dropdown works the same way: selectTur doubles as its caption and each change
        // calls OptionChanged.
        perf.tourList.onValueChanged.AddListener(v => perf.OptionChanged());
        // The loader starts hidden.
        perf.Loader = Kit.Obj("performanceLoader", panel, false);
        // The figure texts sit straight under the panel, each object named after its figure, so
        // Screen prints them as, for example, "runs: ...".
        perf.profileName = Kit.Part<Text>("performanceName", panel);
        perf.coinVal = Kit.Part<Text>("performanceCoins", panel);
        perf.season = Kit.Part<Text>("performanceSeason", panel);
        perf.matches = Kit.Part<Text>("matches", panel);
        perf.innings = Kit.Part<Text>("innings", panel);
        perf.runs = Kit.Part<Text>("runs", panel);
        perf.avg = Kit.Part<Text>("average", panel);
        perf.highest = Kit.Part<Text>("highest", panel);
        perf.thirty = Kit.Part<Text>("thirties", panel);
        perf.fifty = Kit.Part<Text>("fifties", panel);
        perf.hundred = Kit.Part<Text>("hundreds", panel);
        perf.notout = Kit.Part<Text>("notOuts", panel);
        perf.fours = Kit.Part<Text>("fours", panel);
        perf.sixs = Kit.Part<Text>("sixes", panel);
        perf.ballFaced = Kit.Part<Text>("ballsFaced", panel);
        perf.strikerate = Kit.Part<Text>("strikeRate", panel);
        perf.mom = Kit.Part<Text>("manOfTheMatch", panel);
    }

    /// <summary>showRelactionShip: the five relationship meters.</summary>
    static void Relationship(GameObject panel)
    {
        showRelactionShip meters = Kit.Add<showRelactionShip>(panel);
        // The five meters are Images under the panel, one per relationship.
        meters.Coach_fill = Kit.Part<Image>("coachMeter", panel);
        meters.Fan_fill = Kit.Part<Image>("fansMeter", panel);
        meters.GF_fill = Kit.Part<Image>("girlfriendMeter", panel);
        meters.Team_fill = Kit.Part<Image>("teamMeter", panel);
        meters.sponsor_fill = Kit.Part<Image>("sponsorMeter", panel);
    }

    /// <summary>sponsorControl: twelve deal rows, each approved, waiting (its "approve" button) or locked.</summary>
    static void Sponsors(GameObject panel)
    {
        sponsorControl deals = Kit.Add<sponsorControl>(panel);
        // One count sizes all seven arrays; the loop fills six of them, and spornsorIcon stays
        // twelve null entries (Kit.Done skips a field that already holds an array).
        const int count = 12;
        deals.sponsor_icon = new Image[count];
        deals.sponsor_lock = new GameObject[count];
        deals.sponsor_Btn = new GameObject[count];
        deals.sponsorName = new Text[count];
        deals.contractAmd = new Text[count];
        deals.apporveImg = new Image[count];
        deals.spornsorIcon = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            // slot is copied inside the loop: a lambda using i would share the one loop variable
            // and see 12 after the loop, so every button would approve the same deal.
            int slot = i + 1;
            GameObject row = Kit.Obj("sponsor" + slot, panel);
            deals.sponsor_icon[i] = Kit.Part<Image>("sponsorIcon" + slot, row);
            deals.sponsorName[i] = Kit.Part<Text>("sponsorName" + slot, row);
            deals.contractAmd[i] = Kit.Part<Text>("contract" + slot, row);
            deals.apporveImg[i] = Kit.Part<Image>("approved" + slot, row);
            // The lock and the approve button both start hidden; each row starts with neither
            // shown.
            deals.sponsor_lock[i] = Kit.Obj("locked" + slot, row, false);
            // Passing false hides the button's object, and its GameObject, not the Button, is what
            // the array holds.
            deals.sponsor_Btn[i] = Kit.Button("approve" + slot, row, () => deals.aproveSponsor(slot), false).gameObject;
        }
        GameObject alert = Kit.Obj("sponsorDealAlert", panel, false);
        // The alert is a single-element array around one hidden panel.
        deals.itemAlert = new[] { alert };
        deals.AlertText = Kit.Part<Text>("sponsorDealText", alert);
        Kit.Button("CloseSponsorDeal", alert, () => alert.SetActive(false));
    }

    /// <summary>prochallengeMatchDesider with procricketManager (first, so its Awake sets myLevel before the cards read
    /// it): two challenge cards (the first one is played), the pro coins and the timed gift.</summary>
    static void ProChallenge(GameObject panel)
    {
        // Putting the manager first is what the summary's Awake order depends on; swapping these
        // two lines would reverse it.
        procricketManager manager = Kit.Add<procricketManager>(panel);
        prochallengeMatchDesider pro = Kit.Add<prochallengeMatchDesider>(panel);
        pro._promanager = manager;
        pro.Loading = Kit.Obj("proLoading", panel, false);
        pro.LoadingInfo = Kit.Part<Text>("proLoadingInfo", pro.Loading);
        pro.myLevel = Kit.Part<Text>("proLevel", panel);
        pro.myCash = Kit.Part<Text>("proCoins", panel);
        // Each of the eight card arrays holds two entries, one per challenge card.
        pro.noproChalange = new GameObject[2];
        pro.levelTxt = new Text[2];
        pro.targettxt = new Text[2];
        pro.Entrytxt = new Text[2];
        pro.Rewardtxt = new Text[2];
        pro.country = new Text[2];
        pro.flag = new Image[2];
        pro.Objtohide = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            int slot = i + 1;
            // Each card is stored in Objtohide and starts hidden; its matching "noChallenge"
            // object also starts hidden.
            GameObject card = pro.Objtohide[i] = Kit.Obj("challenge" + slot, panel, false);
            pro.levelTxt[i] = Kit.Part<Text>("challengeLevel" + slot, card);
            pro.targettxt[i] = Kit.Part<Text>("challengeTarget" + slot, card);
            pro.Entrytxt[i] = Kit.Part<Text>("challengeEntry" + slot, card);
            pro.Rewardtxt[i] = Kit.Part<Text>("challengeReward" + slot, card);
            pro.country[i] = Kit.Part<Text>("challengeOpponent" + slot, card);
            pro.flag[i] = Kit.Part<Image>("challengeFlag" + slot, card);
            pro.noproChalange[i] = Kit.Obj("noChallenge" + slot, panel, false);
            // The "no challenge" text is set here, because nothing else writes it.
            Kit.Part<Text>("noChallengeText" + slot, pro.noproChalange[i]).text = "No challenge";
        }
        // Only the first card gets a start button, so the second card can be shown but not played.
        Kit.Button("startProCricketMatch", pro.Objtohide[0], pro.startProCricketMatch);

        // The gift area itself is visible, while its glow, inner panel and open button start
        // hidden.
        pro.giftpannel = Kit.Obj("proGift", panel);
        pro.giftTimer = Kit.Part<Text>("giftTimer", pro.giftpannel);
        pro.glow = Kit.Obj("giftGlow", pro.giftpannel, false);
        pro.gift_pannel = Kit.Obj("giftPanel", pro.giftpannel, false);
        // The inner panel is shown before openProGift runs, so it is already active when that
        // method runs.
        pro.giftBtn = Kit.Button("openProGift", pro.giftpannel, () => { pro.gift_pannel.SetActive(true); pro.openProGift(); }, false).gameObject;
        // The closed gift shows first; the open image, which holds the info text, starts hidden.
        pro.giftCloseImg = Kit.Obj("giftClosed", pro.gift_pannel);
        pro.giftOpenImg = Kit.Obj("giftOpen", pro.gift_pannel, false);
        pro.gift_info_txt = Kit.Part<Text>("giftInfo", pro.giftOpenImg);
    }

    /// <summary>relactionshipQuestions: the relationship activity that match day opens (matchDay.relationActivity), a
    /// question with two answers, and the girlfriend alert beside it.</summary>
    static void RelationActivity(GameObject career)
    {
        GameObject panel = Kit.Obj("relationActivity", career, false);
        relactionshipQuestions quest = Kit.Add<relactionshipQuestions>(panel);
        // Eight photo slots, all null.
        quest.photos = new Sprite[8];
        quest.icon = Kit.Part<Image>("askerPhoto", panel);
        quest.Question = Kit.Part<Text>("question", panel);
        // Each answer's text is a child of its button, and the answer number reaches validateQuest
        // as a string, "1" or "2".
        quest.option1 = Kit.Part<Text>("answer1Text", Kit.Button("answer1", panel, () => quest.validateQuest("1")).gameObject);
        quest.option2 = Kit.Part<Text>("answer2Text", Kit.Button("answer2", panel, () => quest.validateQuest("2")).gameObject);
        Kit.Button("CloseActivity", panel, () => panel.SetActive(false));
        // Both sliders get no change listener; only the component writes to them.
        quest.energyBar = Kit.Slider("energyBar", panel, null);
        quest.activitybar = Kit.Slider("relationBar", panel, null);
        // These are TextMeshPro texts, which Screen picks up through TMP_Text.
        quest.energytxt = Kit.Part<TextMeshProUGUI>("energy", panel);
        quest.activityval_txt = Kit.Part<TextMeshProUGUI>("relationValue", panel);
        quest.activityScope = Kit.Part<TextMeshProUGUI>("relationScope", panel);
        quest.responceHeader = Kit.Part<TextMeshProUGUI>("responseHeader", panel);
        quest.responcetxt = Kit.Part<TextMeshProUGUI>("response", panel);

        // The alert hangs from the career panel rather than the activity panel, so it can show
        // while the activity is hidden.
        GameObject alert = quest.Alort_obj = Kit.Obj("relationAlert", career, false);
        quest.header = Kit.Part<Text>("alertHeader", alert);
        quest.msg = Kit.Part<Text>("alertMessage", alert);
        // The option button calls Response and then hides the alert.
        quest.option = Kit.Part<Text>("alertOptionText", Kit.Button("alertOption", alert, () => { quest.Response(); alert.SetActive(false); }).gameObject);
        Kit.Button("CloseAlert", alert, () => alert.SetActive(false));
        // The store link starts hidden inside the alert.
        quest.gotoStore = Kit.Obj("gotoStore", alert, false);
    }

    /// <summary>CreepyPersonDetails: shown with the career panel; it hides itself unless a paid creepy person deal is
    /// found out. Next steps through the punishment, then delete the profile or accept it.</summary>
    static void CreepyPerson(GameObject career)
    {
        // Unlike the other career screens, this panel starts active.
        GameObject panel = Kit.Obj("CreepyPersonPanel", career);
        CreepyPersonDetails creepy = Kit.Add<CreepyPersonDetails>(panel);
        creepy.Anim = Kit.Add<Animator>(panel);
        creepy.heading = Kit.Part<Text>("creepyHeading", panel);
        creepy.body = Kit.Part<Text>("creepyBody", panel);
        // Order in btns: nextMsg first and visible, then deleteProfile and acceptphunishment, both
        // hidden.
        creepy.btns = new[]
        {
            Kit.Button("nextMsg", panel, creepy.nextMsg).gameObject,
            Kit.Button("deleteProfile", panel, creepy.deleteProfile, false).gameObject,
            Kit.Button("acceptphunishment", panel, creepy.acceptphunishment, false).gameObject,
        };
    }
}
