// The career screens (performance, relationships, star level and sponsors, pro challenge and gift, creepy
// person punishment), played from the career panel of a profile with two career matches behind it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CareerScreenTests
{
    static string Scene => SceneManager.GetActiveScene().name;
    static string Profile => "CCFinalDB/CCFinal/" + Game.Detail.fbconnect.user_id + "/1/";

    static readonly string[] SeasonColumns = { "Profile_id", "tour_id", "runs", "balls", "fours", "sixs", "thirty", "fifty", "hundred", "wkt", "over", "m_count", "notout", "offers", "seasoncount", "mom", "high", "innings" };

    /// <summary>
    /// A career two div3 matches in (42 not out off 25, then 15 off 15), written the way the game writes its rows (the
    /// profile creator is not part of this code), with its current tour, opened from its profile card. Tours whose
    /// set-up ends in the hub's detail load ("selection" goes straight to it) show the star level and sponsors.
    /// </summary>
    static void Career(string tour, params (string table, string[] cols, string[] vals)[] more)
    {
        Rows(tour, more);
        Game.Play("tap Profiles", "wait 5", "tap openCareer1", "wait 5");
    }

    static void Rows(string tour, (string table, string[] cols, string[] vals)[] more)
    {
        Game.AsGuest();
        MatchDetail d = Game.Profile("3");
        d.insertCurrentTour(new[] { "1", tour, "none", "Karnataka" });
        d.InsertInto("Inventry", new[] { "Profile_id", "energyList", "batList", "energyMatch", "currentBat", "LifeStyle", "sponsors", "isadsBlock", "energy_updatetime", "Cash" },
            new[] { "1", "0,0,0,0", "3,0,0,0,0", "80", "0", string.Join(",", new string[24].Select(s => "False")), string.Join(",", new string[16].Select(s => "False")), "False", d.getTimeFromServer(), "1200" });
        string[] season = { "1", "div3", "57", "40", "6", "2", "1", "0", "0", "0", "0", "2", "1", "0", "0", "1", "42", "2" };
        d.UpdateTable("season", "2019", "div3", SeasonColumns, season);
        d.UpdateTable("season", "2019", "DIV-III", SeasonColumns, season);
        d.UpdateTable("seasonList", "2019", "", new[] { "list" }, new[] { "DIV-III" });
        d.UpdateTable("starlevel", "", "", new[] { "Profile_id", "myPoint", "oldPoint", "leveluppoint", "showState", "level" }, new[] { "1", "45", "40", "50", "False", "1" });
        d.UpdateTable("relaction", "", "", new[] { "coach", "fans", "team", "GF", "sponser" }, new[] { "60", "55", "50", "50,False", "50" });
        foreach (var row in more) d.UpdateTable(row.table, "", "", row.cols, row.vals);
    }

    [Fact]
    public void PerformanceShowsTheChosenSeasonAndTour()
    {
        Career("div3");
        Game.Play("tap Performance", "wait 5");
        Assert.Equal("2019", Game.Text("selectedSeason"));
        Assert.Equal("DIV-III", Game.Text("selectedTour"));
        Assert.Equal("2", Game.Text("matches"));
        Assert.Equal("2", Game.Text("innings"));
        Assert.Equal("57", Game.Text("runs"));
        Assert.Equal("57", Game.Text("average"));
        Assert.Equal("42", Game.Text("highest"));
        Assert.Equal("1", Game.Text("thirties"));
        Assert.Equal("1", Game.Text("notOuts"));
        Assert.Equal("6", Game.Text("fours"));
        Assert.Equal("2", Game.Text("sixes"));
        Assert.Equal("142.5", Game.Text("strikeRate"));
        Assert.Equal("1", Game.Text("manOfTheMatch"));

        // No tour was played the season before.
        Game.Play("choose seasonList 0", "wait 3");
        Assert.Equal("2018", Game.Text("selectedSeason"));
        Assert.Null(Game.Text("selectedTour"));
    }

    [Fact]
    public void RelationshipAnswerMovesTheMeterAndEnergyAndSavesThem()
    {
        Career("selection");
        Game.Play("tap Relationship");
        Assert.Equal(0.55f, GameObject.Find("fansMeter").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);

        // Match day opens the activity (matchDay.relationActivity); the first one, without the lifestyle for a
        // girlfriend, is the lifestyle warning.
        GameObject activity = Engine.AllObjects.First(g => g.name == "relationActivity");
        activity.SetActive(true);
        Assert.Equal("You need to increase your lifestyle if you want to date girls", Game.Text("alertMessage"));
        Assert.False(activity.activeSelf);
        Game.Play("tap CloseAlert");

        // The next one asks the fans. The free energy matches are used up (the match settlement counts them down),
        // so a kept promise costs energy.
        Game.Detail.myInventry.energyMatchBending = 0;
        activity.SetActive(true);
        Assert.Equal("55", Game.Text("relationValue"));
        int energy = int.Parse(Game.Text("energy"));   // 80 and what the career's energy timer added since
        Game.Play("tap answer1", "wait 1");
        bool improved = Game.Text("responseHeader") == "Relationship Improves";
        string left = (improved ? energy - 20 : energy).ToString();
        Assert.Equal(improved ? "75" : "35", Game.Text("relationValue"));
        Assert.Equal(left, Game.Text("energy"));
        Assert.Equal(improved ? "75" : "35", Game.Db(Profile + "relaction/fans").Value);
        Assert.Equal(left, Game.Db(Profile + "Inventry/energyMatch").Value);
    }

    [Fact]
    public void IplMatchDayOffersTheMatchFixersDealWhenTheQuestionsComeRoundToIt()
    {
        Career("ipl", ("c_tour", new[] { "offerName" }, new[] { "Mumbai" }));
        Assert.Equal("Mumbai", Game.Text("myTeam"));
        string question = null;
        for (int i = 0; i < 6 && question?.StartsWith("Creepy person") != true; i++)
        {
            // The match end counts the matches down to the next activity; at none left match day opens it.
            PlayerPrefs.SetInt("relationActmatCount", 0);
            Game.Play("tap CloseActivity", "tap CloseAlert", "tap startMatch", "wait 1");
            question = Game.Text("question");
        }
        Assert.Equal("Creepy person offers you (3 times match salaries) for you to score below 20 the next game", question);
        Game.Play("tap answer1", "wait 1");
        Assert.Equal("yes", PlayerPrefs.GetString("creepyPersonDeal"));
        Assert.Equal(20, PlayerPrefs.GetInt("creepyPersonCondition"));
    }

    [Fact]
    public void StarPointsRaiseTheLevelAndTheFirstSponsorIsSignedForItsCash()
    {
        // The sponsor meter is full enough for a deal (an answered activity filled it), but no sponsor is signed.
        string[] sponsorCols = { "Profile_id", "mysponsors", "waiting", "details" };
        string none = string.Join(",", new string[12].Select(s => "False"));
        Career("selection", ("sponsors", sponsorCols, new[] { "1", none, none, "1,50,1,50,1" }));
        Assert.Equal("1", Game.Text("starLevel"));
        Assert.Equal("135", Game.Text("followers1"));

        // The match's settlement: 75 runs and out in a win is 10 star points, 55 of the 50 the level needs.
        Game.Detail.gameObject.AddComponent<starLevelCalculeter>().startSalculate(75, true, true, Game.Detail.sponsors);
        Game.Play("wait 1");
        Assert.Equal("2", Game.Db(Profile + "starlevel/level").Value);
        Assert.Equal("5", Game.Db(Profile + "starlevel/myPoint").Value);
        Assert.StartsWith("False,False", (string)Game.Db(Profile + "sponsors/waiting").Value);

        // Back to the career menu after the match: the first sponsor is offered.
        Game.Detail.setNextScene("MainMenu");
        Game.Detail.loadStart();
        Game.Play("wait 8", "tap Sponsors", "wait 1");
        Assert.Equal("2", Game.Text("starLevel"));
        Assert.StartsWith("no active", Game.Play("tap approve2"));
        Game.Play("tap approve1", "wait 1");
        Assert.Equal("You have approved the deal with Sports Apparel", Game.Text("sponsorDealText"));
        Assert.Equal("26200", Game.Db(Profile + "Inventry/Cash").Value);
        Assert.StartsWith("True,False", (string)Game.Db(Profile + "sponsors/mysponsors").Value);
    }

    [Fact]
    public void ProChallengeCardsGiftAfterCountdownAndMatchSetUp()
    {
        // Three challenges won (showInningsSummary keeps the level in PlayerPrefs and profile_pro); a coin gift stored
        // 598 of its 600 seconds ago.
        Career("selection", ("profile_pro", new[] { "level", "cash", "batCount" }, new[] { "3", "400", "0,0,0,0" }));
        PlayerPrefs.SetString("myLevel", "3");
        string stored = (Game.Detail.getCurrentTime() - TimeSpan.FromSeconds(590)).ToString();
        Game.Detail.UpdateTable("prochallengeGift", "", "", new[] { "id", "duration", "giftname", "uploadtime" }, new[] { "1", "600", "coin_50", stored });
        Game.Play("tap ProChallenge", "wait 1");
        Assert.Equal("3", Game.Text("proLevel"));
        Assert.Equal("Challenge 3", Game.Text("challengeLevel1"));
        Assert.Equal("48 Runs In 3 Overs 5 Wickets in hand.", Game.Text("challengeTarget1"));
        Assert.Equal("250", Game.Text("challengeEntry1"));
        Assert.Equal("500", Game.Text("challengeReward1"));
        // The challenge is India's (the profile's country) against the other side of the row.
        Assert.Equal("Australia", Game.Text("challengeOpponent1"));
        Assert.Equal("Challenge 4", Game.Text("challengeLevel2"));
        Assert.Equal("400", Game.Text("proCoins"));
        Assert.StartsWith("00:00:0", Game.Text("giftTimer"));

        Game.Play("wait 11");
        Assert.Equal("open gift", Game.Text("giftTimer"));
        Game.Play("tap openProGift", "wait 1");
        Assert.Equal("You have Earned 50 Coins", Game.Text("giftInfo"));
        Assert.Equal("450", Game.Text("proCoins"));
        Assert.Equal("450", Game.Db(Profile + "profile_pro/cash").Value);
        Assert.NotEqual(stored, Game.Db(Profile + "prochallengeGift/uploadtime").Value);

        Game.Play("tap startProCricketMatch", "wait 1");
        MatchDetail d = Game.Detail;
        Assert.Equal("Loader", Scene);
        Assert.Equal("Game", d.getNextLoader());
        Assert.Equal("procricket", d.lastClicked);
        Assert.Equal("India", d.getMyteamName());
        Assert.Equal("Australia", d.getOppTeamName());
        Assert.Equal(3, d.getMaxOver());
        Assert.Equal(48, PlayerPrefs.GetInt("target_pro"));
        Assert.Equal("450", PlayerPrefs.GetString("mycash_pro"));
    }

    [Fact]
    public void ProChallengeMatchShowsItsTargetAtTheToss()
    {
        Career("selection", ("profile_pro", new[] { "level", "cash", "batCount" }, new[] { "3", "400", "0,0,0,0" }));
        PlayerPrefs.SetString("myLevel", "3");
        Game.Play("tap ProChallenge", "wait 1", "tap startProCricketMatch", "wait 1", "tap Continue", "wait 8", "tap continueToToss", "wait 1");
        Assert.Equal("Score 48 Runs to win the challenge", Game.Text("tossGoalText"));
    }

    /// <summary>A paid creepy person deal that is found out (the roll above 50), stepped to the end of the punishment.</summary>
    static void Punishment()
    {
        Rows("selection", new[] { ("fixture", new[] { "Profile_id", "tour_id" }, new[] { "1", "div3" }) });
        PlayerPrefs.SetString("creepyPersonDealSuccess", "yes");
        Game.Play("tap Profiles", "wait 5");
        UnityEngine.Random.InitState(3);   // the panel's roll, the first as the career panel opens: 76
        Game.Play("tap openCareer1", "wait 5");
        for (int i = 0; i < 7; i++)
        {
            Assert.DoesNotContain("acceptphunishment", Program.Screen());
            Game.Play("tap nextMsg", "wait 3.5");
        }
        Assert.Equal("The World Cricket Council has taken strict action and banned you for 2 years", Game.Text("creepyBody"));
    }

    [Fact]
    public void CaughtCreepyDealPunishmentAcceptedMovesTheSeasonOn()
    {
        Punishment();
        Game.Play("tap acceptphunishment", "wait 5");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal("4", Game.Db(Profile + "profile/age").Value);
        Assert.Equal("2020", Game.Db(Profile + "profile/year").Value);
        Assert.False(Game.Db(Profile + "fixture").Exists);
        Assert.Equal("no", PlayerPrefs.GetString("creepyPersonDealSuccess"));
    }

    [Fact]
    public void CaughtCreepyDealDeleteProfileDropsIt()
    {
        Punishment();
        Game.Play("tap deleteProfile", "wait 5");
        Assert.Equal("MainMenu", Scene);
        Assert.False(Game.Db(Profile.TrimEnd('/')).Exists);
        Assert.Equal("none", Game.Detail.lastClicked);
    }
}
