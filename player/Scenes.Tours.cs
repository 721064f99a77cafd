// The career tours on the main menu's career panel: the "gameprogress" object with matchDay (match day card,
// alerts, winner panels), the team names and art objects the tours look up, the fixtures cards, the points
// table, the standing card and the team offer, as the career panel of the menu scene holds them.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Builds the tour parts of the career panel around its "gameprogress" object.</summary>
    static void CareerTours(GameObject root, mainmenuActions menu)
    {
        // CareerTours only fills in the career panel, and it assumes MainMenu has already made the
        // "gameprogress" child with its gameProgress component. Transform.Find returns null when
        // that child is missing, and the .gameObject access then throws.
        GameObject career = menu.careerPanel;
        GameObject gp = career.transform.Find("gameprogress").gameObject;
        gameProgress progress = gp.GetComponent<gameProgress>();
        // matchDay and AllPlayers go on the same object as gameProgress. That object (gp) is also
        // handed to updateStands.tournament and teamOffer.gameProgressObj, so all the tour
        // components share one career object.
        matchDay day = Kit.Add<matchDay>(gp);
        Kit.Add<AllPlayers>(gp);

        // These two objects are the single source of team names and art. The same references go to
        // stadiumLoader (names only), gameProgress, fixtures, updateStands, pointstable and
        // teamOffer. Every winner panel also gets them, through progress.team_names and
        // progress.team_images.
        GameObject names = Kit.Obj("teamDetail", career);
        Kit.Add<TeamSelection>(names);
        GameObject art = Kit.Obj("teamImages", career);
        Kit.Add<flagandjersyDetail>(art);
        stadiumLoader stadiums = Kit.Part<stadiumLoader>("stadiums", career);
        stadiums.teamnames_Obj = names;
        progress.team_names = names;
        progress.team_images = art;
        // The loader and loader_circle stored on gameProgress here are reused at the end as
        // teamOffer.loader, so both components drive the same two objects.
        progress.loader = Kit.Obj("loader", career, false);
        Kit.Part<Text>("loaderText", progress.loader).text = "Loading...";
        progress.loader_circle = Kit.Obj("loader_circle", career, false);
        progress.loader_mainMenu = Kit.Obj("loader_mainMenu", career, false);
        // The messenger box has one button, and it calls HideInAppMessage. gameProgress keeps the
        // same InAppMessages as _inappMsg.
        InAppMessages msg = Kit.Part<InAppMessages>("InAppMessages", career);
        msg.menuActions = menu;
        msg.InAppMessage = Kit.Obj("InAppMessage", msg.gameObject, false);
        msg.Message_Text = Kit.Part<Text>("InAppText", msg.InAppMessage);
        Kit.Button("InAppOption1", msg.InAppMessage, () => msg.HideInAppMessage());
        progress._inappMsg = msg;

        // The match day card: flags, teams, match length and the start button; then the messenger, the match
        // screen and the bat and energy alerts.
        GameObject card = Kit.Obj("matchDayCard", career);
        // matchDay gets the stadium loader whose teamnames_Obj was set to the shared names object
        // a few lines above.
        day.stadiumObj = stadiums;
        // Both two-element arrays put the player's side at index 0 and the opponent at index 1,
        // following the child names myFlag/oppFlag and myTeam/oppTeam.
        day.flags_day = new[] { Kit.Part<Image>("myFlag", card), Kit.Part<Image>("oppFlag", card) };
        day.teamNames = new[] { Kit.Part<Text>("myTeam", card), Kit.Part<Text>("oppTeam", card) };
        day.match_state = Kit.Part<Text>("matchState", card);
        day.matchLength = Kit.Part<Text>("matchLength", card);
        day.myOppFlag = Kit.Part<Image>("myOppFlag", card);
        day.playerName = Kit.Part<Text>("playerName", card);
        Kit.Button("startMatch", card, day.startMatch);
        Kit.Button("skipMatch", card, day.skipMatch);
        Kit.Button("gotoHome", card, day.gotoHome);
        day.messanger = Kit.Obj("messanger", career, false);
        // The messenger's continue button leads to checkBatandEnergy, which is matchDay's step
        // before play. The bat and energy alerts it can raise are built under alort_parent below.
        Kit.Button("messangerContinue", day.messanger, day.checkBatandEnergy);
        day.matchScreen = Kit.Obj("matchScreen", career, false);
        Kit.Button("continueMatch", day.matchScreen, day.continueMatch);
        // relationActivity is looked up, not created, so it must already be a child of careerPanel
        // when CareerTours runs; otherwise Find returns null and .gameObject throws.
        day.relationActivity = career.transform.Find("relationActivity").gameObject;   // the career screens' relationship activity
        day.alort_parent = Kit.Obj("alert", career, false);
        day.alort_bat = Kit.Obj("alertBat", day.alort_parent, false);
        Kit.Part<Text>("alertBatText", day.alort_bat).text = "You have no bats left";
        day.alort_energy = Kit.Obj("alertEnergy", day.alort_parent, false);
        Kit.Part<Text>("alertEnergyText", day.alort_energy).text = "Not enough energy to play";
        // Closing hides both alerts and then their parent, so whichever alert matchDay showed is
        // off before the next one is raised.
        Kit.Button("closeMatchAlert", day.alort_parent, () => { day.alort_bat.SetActive(false); day.alort_energy.SetActive(false); day.alort_parent.SetActive(false); });

        // The fixtures cards and the standing card.
        GameObject fixturePanel = Kit.Obj("FixturesPanel", career, false);
        fixtures cards = Kit.Add<fixtures>(fixturePanel);
        cards.teamNames_Obj = names;
        cards.flagList_Obj = art;
        // fixtures is given the match-state Text of the match day card, not the matchDay
        // component, so both work with the same label.
        cards.matchDay = day.match_state;
        // The card count 5 appears here and in the array sizes on the next two lines, and the loop
        // below fills index 0 to 4. All of them must change together.
        cards.set1 = Kit.Objs("fixture", fixturePanel, 5);
        cards.flagset1 = new Image[5]; cards.flagset2 = new Image[5];
        cards.name1_fix = new Text[5]; cards.name2_fix = new Text[5]; cards.tourname = new Text[5]; cards.date = new Text[5];
        for (int i = 0; i < 5; i++)
        {
            GameObject c = cards.set1[i];
            // Child names are 1-based. For example, i = 2 looks up fixFlag1_3, fixFlag2_3,
            // fixTeam1_3 and fixTeam2_3, but fixTour3 and fixDate3 without the underscore.
            cards.flagset1[i] = Kit.Part<Image>("fixFlag1_" + (i + 1), c);
            cards.flagset2[i] = Kit.Part<Image>("fixFlag2_" + (i + 1), c);
            cards.name1_fix[i] = Kit.Part<Text>("fixTeam1_" + (i + 1), c);
            cards.name2_fix[i] = Kit.Part<Text>("fixTeam2_" + (i + 1), c);
            cards.tourname[i] = Kit.Part<Text>("fixTour" + (i + 1), c);
            cards.date[i] = Kit.Part<Text>("fixDate" + (i + 1), c);
        }
        // The opening button sits on the career panel and the closing one inside the fixtures
        // panel, so the panel can only be closed from itself.
        Kit.Button("Fixtures", career, () => fixturePanel.SetActive(true));
        Kit.Button("CloseFixtures", fixturePanel, () => fixturePanel.SetActive(false));

        // The standing card is linked both ways. gameProgress holds the card as standsObj, and the
        // card holds gameProgress as _progress and its GameObject as tournament.
        updateStands stands = Kit.Part<updateStands>("standsCard", career);
        progress.standsObj = stands.gameObject;
        stands._progress = progress;
        stands.tournament = gp;
        stands.teamNames_Obj = names;
        stands.flagList_Obj = art;
        stands.current_match_date = Kit.Part<Text>("standDate", stands.gameObject);
        stands.current_match_myPos = Kit.Part<Text>("standPos", stands.gameObject);
        stands.current_match_myRuns = Kit.Part<Text>("standRuns", stands.gameObject);

        // The points table: one slot a row.
        GameObject tablePanel = Kit.Obj("PointsTable", career, false);
        Kit.Button("Points", career, () => tablePanel.SetActive(true));
        Kit.Button("ClosePoints", tablePanel, () => tablePanel.SetActive(false));
        pointstable table = Kit.Add<pointstable>(tablePanel);
        table.teamNames_Obj = names;
        table.flagList_Obj = art;
        table.tourName = Kit.Part<Text>("tableTour", tablePanel);
        table.SeasonYear = Kit.Part<Text>("tableSeason", tablePanel);
        // rows sizes the slot list and all seven per-row arrays, keeping them in step. Row i uses
        // the suffix i + 1, so slot 9 reads rowFlag10 through rowPoints10.
        const int rows = 10;
        table.slots = Kit.Objs("row", tablePanel, rows);
        table.flags_show = new Image[rows];
        table.name_show = new Text[rows]; table.played_show = new Text[rows]; table.win_show = new Text[rows];
        table.loss_show = new Text[rows]; table.tie_show = new Text[rows]; table.points_show = new Text[rows];
        for (int i = 0; i < rows; i++)
        {
            GameObject r = table.slots[i];
            string n = (i + 1).ToString();
            table.flags_show[i] = Kit.Part<Image>("rowFlag" + n, r);
            table.name_show[i] = Kit.Part<Text>("rowTeam" + n, r);
            table.played_show[i] = Kit.Part<Text>("rowPlayed" + n, r);
            table.win_show[i] = Kit.Part<Text>("rowWon" + n, r);
            table.loss_show[i] = Kit.Part<Text>("rowLost" + n, r);
            table.tie_show[i] = Kit.Part<Text>("rowTied" + n, r);
            table.points_show[i] = Kit.Part<Text>("rowPoints" + n, r);
        }

        // The winner panels: one for each kind of tour, each with its continue button and the new season screen,
        // whose animation ends by raising startGenerationProgress.
        day.winner_pannel = Kit.Obj("WinnerPanel", career, false);
        // The two numbers are the team count and the semi-finalist count for that panel. For
        // example, the IPL panel gets 8 team labels and flags plus 4 semi slots, while the state,
        // league and series panels pass 0 semis. Each panel is parented under day.winner_pannel,
        // so the assignment just above must come first.
        day.winner_state = TourWinner<winnerState>("winnerState", day, progress, 6, 0);
        day.winner_league = TourWinner<winnerleague>("winnerLeague", day, progress, 10, 0);
        day.winner_ipl = TourWinner<winnerIpl>("winnerIpl", day, progress, 8, 4);
        day.winner_ausleague = TourWinner<winnerbbl>("winnerBbl", day, progress, 8, 4);
        day.winner_wct20 = TourWinner<winnerwct20>("winnerCup", day, progress, 8, 4);
        day.winner_oneandone = TourWinner<winneroneandone>("winnerSeries", day, progress, 2, 0);
        day.winner_triserius = TourWinner<winnertriserius>("winnerTriSeries", day, progress, 3, 0);

        // The team offer: three offers, browsing, the accept alert and confirming.
        GameObject offerPanel = Kit.Obj("TeamOffer", career, false);
        // gameProgress keeps the offer as offerObj, and the offer points back to gp as
        // gameProgressObj.
        teamOffer offer = Kit.Add<teamOffer>(offerPanel);
        progress.offerObj = offer;
        offer.gameProgressObj = gp;
        offer.team_names = names;
        offer.team_images = art;
        offer.offerinfoText = Kit.Part<TextMeshProUGUI>("offerInfo", offerPanel);
        offer.teamname = Kit.Part<Text>("offerTeam", offerPanel);
        offer.prevOfferName = Kit.Part<Text>("offerPrevTeam", offerPanel);
        offer.nextOfferName = Kit.Part<Text>("offerNextTeam", offerPanel);
        offer.tourname = new Text[3]; offer.cost = new Text[3]; offer.duration = new Text[3];
        for (int i = 0; i < 3; i++)
        {
            // pick copies i on each pass because a C# for-loop variable is one shared variable.
            // Lambdas capturing i directly would all see 3 after the loop and call
            // showOfferAlort(3).
            int pick = i;
            // Each offer button is itself the offer card, so its tour, cost and duration texts are
            // looked up under the button's GameObject.
            GameObject o = Kit.Button("offer" + (i + 1), offerPanel, () => offer.showOfferAlort(pick)).gameObject;
            offer.tourname[i] = Kit.Part<Text>("offerTour" + (i + 1), o);
            offer.cost[i] = Kit.Part<Text>("offerCost" + (i + 1), o);
            offer.duration[i] = Kit.Part<Text>("offerDuration" + (i + 1), o);
        }
        // Browsing passes a step to nextOffer: -1 for the previous offer and +1 for the next.
        Kit.Button("prevOffer", offerPanel, () => offer.nextOffer(-1));
        Kit.Button("nextOffer", offerPanel, () => offer.nextOffer(1));
        offer.offerAlert = Kit.Obj("offerAlert", offerPanel, false);
        offer.acceptObj = Kit.Obj("acceptOffer", offerPanel, false);
        offer.offerteam = Kit.Part<Text>("acceptTeam", offer.acceptObj);
        offer.Cash = Kit.Part<Text>("acceptFee", offer.acceptObj);
        offer.bonus = Kit.Part<Text>("acceptBonus", offer.acceptObj);
        offer.AcceptOffer = Kit.Part<Text>("acceptText", offer.acceptObj);
        offer.congruts = Kit.Part<Text>("acceptCongrats", offer.acceptObj);
        Kit.Button("confirmOffer", offer.acceptObj, offer.confirmOffer);
        Kit.Button("cancelOffer", offer.acceptObj, () => offer.acceptObj.SetActive(false));
        // The offer reuses gameProgress's two loader objects rather than having its own.
        offer.loader = new[] { progress.loader, progress.loader_circle };
    }

    /// <summary>A winner panel under matchDay's winner_pannel: team list, semi-finalists, finalists, winner and
    /// the level progress, with its continue button and the new season screen. The panels name these fields
    /// differently, so each is set by the names the panel has.</summary>
    static GameObject TourWinner<T>(string name, matchDay day, gameProgress progress, int teams, int semis) where T : arrangeTeams
    {
        // Each panel goes under the shared WinnerPanel, so matchDay's winner_* fields and
        // winner_pannel refer to the same tree.
        GameObject panel = Kit.Obj(name, day.winner_pannel, false);
        T w = Kit.Add<T>(panel);
        // progress.team_names and team_images were set in CareerTours before any TourWinner call,
        // so every panel gets the shared names and art objects.
        w.teamNames_Obj = progress.team_names;
        w.flagList_Obj = progress.team_images;
        // set uses reflection. For each listed name, typeof(T).GetField finds a public field with
        // that name, and ?. skips names the panel type lacks. Several spellings can be listed, as
        // with "finalFlag" and "finalflag", so each panel picks up whichever it has. A panel with
        // none keeps its default. The value must be assignable to the field's type, or SetValue
        // throws; for example, teamlist needs a Text array.
        void set(object value, params string[] fields)
        {
            foreach (string f in fields) typeof(T).GetField(f)?.SetValue(w, value);
        }
        set(day.winner_pannel, "WinnerPanel");
        set(progress.gameObject, "progressPanel");
        set(Kit.Parts<Text>(name + "Team", panel, teams), "teamlist");
        set(Kit.Parts<Image>(name + "Flag", panel, teams), "teamflag");
        set(Kit.Parts<Text>(name + "Semi", panel, semis), "SemiList");
        set(Kit.Parts<Image>(name + "SemiFlag", panel, semis), "semiflags");
        set(Kit.Parts<Text>(name + "Final", panel, 2), "final");
        set(Kit.Parts<Image>(name + "FinalFlag", panel, 2), "finalFlag", "finalflag");
        set(Kit.Part<Text>(name + "Winner", panel), "winnerName", "winner_name");
        set(Kit.Part<Image>(name + "WinnerFlag", panel), "_winnerFlag", "winnerflag", "winner_flag");
        // The three level texts are looked up under the level object, so the level object has to
        // be created first.
        GameObject level = Kit.Obj(name + "Level", panel, false);
        set(level, "levelProgress");
        set(Kit.Part<Text>(name + "PrevLevel", level), "previousLevel");
        set(Kit.Part<Text>(name + "CurrentLevel", level), "currentLevel");
        set(Kit.Part<Text>(name + "NextLevel", level), "nextLevel");
        GameObject season = Kit.Obj(name + "NewSeason", panel, false);
        set(season, "newSeason");
        Kit.Part<Text>(name + "NewSeasonText", season).text = "New season";
        // SendMessage calls the named method on the components of the panel's GameObject, so the
        // strings must match the method names exactly. With the default options, Unity logs an
        // error when no component has that method.
        Kit.Button("newSeasonContinue", season, () => w.SendMessage("startGenerationProgress"));
        Kit.Button("continueWithNextTour", panel, () => w.SendMessage("continueWithNextTour"));
        // The panel GameObject is returned, not the T component, so matchDay's winner_* fields
        // hold GameObjects.
        return panel;
    }
}
