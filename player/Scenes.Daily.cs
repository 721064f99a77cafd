// The main menu's daily parts: the daily reward and sign-in bonus panels, the daily challenge screen with its
// leaderboard, the daily challenge winners panel and the challenge creation form.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The object "dailychallengeManager" (looked up by name for DailyRewards) runs the reward streak; the challenge screen loads its challenge when first opened.</summary>
    static void DailyMenu(GameObject root, mainmenuActions menu)
    {
        // The bat and energy item names set how many reward sprites are made below.
        myInventryList inventry = Detail.myInventry;
        // The object's name is spelled exactly as the summary's lookup needs, even though the
        // component it holds is DailyRewards.
        DailyRewards rewards = Kit.Add<DailyRewards>(Kit.Obj("dailychallengeManager", root));
        // GameObject.Find returns only an active "FBAuth" object that already exists, so that
        // object must be built before this runs.
        rewards.fbauth = GameObject.Find("FBAuth").GetComponent<FBAuth>();

        // The seven-day reward panel and the sign-in bonus
        GameObject panel = rewards.DailyRewads = Kit.Obj("DailyRewardPanel", root, false);
        rewards.RewardImg = Kit.Part<Image>("RewardImg", panel);
        rewards.uicoincount = Kit.Part<Text>("RewardInfo", panel);
        // One blank sprite per item name, named after it; three bat names give three bat icons.
        rewards.reward_Coin = Blank("coin");
        rewards.RewardIcon_Bat = Array.ConvertAll(inventry.batName, Blank);
        rewards.rewardIcon_Energy = Array.ConvertAll(inventry.energyItemName, Blank);
        // Seven days; each day gets a text, three backgrounds and three button-like objects.
        rewards.Daytext = new Text[7];
        rewards.lastDayBg = new GameObject[7]; rewards.thisDayBg = new GameObject[7]; rewards.nextDayBg = new GameObject[7];
        rewards.lastDayBtn = new GameObject[7]; rewards.thisDayBtn = new GameObject[7]; rewards.nextDayBtn = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            // Names run from 1, e.g. "day1" to "day7".
            string n = (i + 1).ToString();
            GameObject day = Kit.Obj("day" + n, panel);
            rewards.Daytext[i] = Kit.Part<Text>("dayText" + n, day);
            // All three backgrounds start hidden.
            rewards.lastDayBg[i] = Kit.Obj("lastDayBg" + n, day, false);
            rewards.thisDayBg[i] = Kit.Obj("thisDayBg" + n, day, false);
            rewards.nextDayBg[i] = Kit.Obj("nextDayBg" + n, day, false);
            // The "collected" and "locked" markers are plain texts, not buttons; their GameObjects
            // fill the button arrays and start hidden.
            rewards.lastDayBtn[i] = Kit.Part<Text>("collected" + n, day, false).gameObject;
            rewards.lastDayBtn[i].GetComponent<Text>().text = "Collected";
            // Every day's collect button calls the same CollectReward, and each starts hidden.
            rewards.thisDayBtn[i] = Kit.Button("collectDay" + n, day, rewards.CollectReward, false).gameObject;
            rewards.nextDayBtn[i] = Kit.Part<Text>("locked" + n, day, false).gameObject;
            rewards.nextDayBtn[i].GetComponent<Text>().text = "Locked";
        }
        GameObject signin = rewards.signinReward = Kit.Obj("SigninRewardPanel", root, false);
        rewards.RewardName = Kit.Part<Text>("SigninRewardName", signin);
        rewards.Signin_reward_Coin_text = Kit.Part<Text>("SigninRewardCoins", signin);
        // The sign-in reward is collected, then its panel hides.
        Kit.Button("collectSigninReward", signin, () => { rewards.Signin_reward_Coll(); signin.SetActive(false); });

        // The challenge screen (teams, targets, leaderboard with my rank, play)
        GameObject screen = Kit.Obj("DailyChallengePanel", root, false);
        // The challenge component goes on the screen and is also stored in the rewards'
        // _dailchallenge field.
        dailchallengeManager challenge = rewards._dailchallenge = Kit.Add<dailchallengeManager>(screen);
        GetRemoteValues next = Kit.Add<GetRemoteValues>(screen);
        next._chManager = challenge;
        // The last click is recorded before the screen shows; closing records "none".
        Kit.Button("DailyChallenge", root, () => { menu.setLastClicked("dailyChallenge"); screen.SetActive(true); });
        Kit.Button("CloseDailyChallenge", screen, () => { menu.setLastClicked("none"); screen.SetActive(false); });
        challenge.animator = Kit.Add<Animator>(screen);
        challenge.Loader = Kit.Obj("challengeLoading", screen, false);
        challenge.levelInfo = Kit.Part<Text>("challengeInfo", screen);
        challenge.team1 = Kit.Part<Text>("team1", screen);
        challenge.team2 = Kit.Part<Text>("team2", screen);
        challenge.team1_play_menu = Kit.Part<Text>("team1_play", screen);
        challenge.team2_play_menu = Kit.Part<Text>("team2_play", screen);
        // The two team buttons pass 1 and 2 to sweepId.
        Kit.Button("pickTeam1", screen, () => challenge.sweepId(1));
        Kit.Button("pickTeam2", screen, () => challenge.sweepId(2));
        Kit.Button("startGame", screen, challenge.startGame);
        challenge._competedObj = Kit.Obj("challengeCompleted", screen, false);
        Kit.Part<Text>("challengeCompletedText", challenge._competedObj).text = "Challenge completed";
        // "nextChallenge" sits inside the completed panel, so it can be tapped only once that
        // panel shows.
        Kit.Button("nextChallenge", challenge._competedObj, next.________________getNextChallange);
        // Ten rows named "leader1" to "leader10" start hidden; each row's parts take its name plus
        // a suffix, e.g. "leader3Pic".
        challenge.leaderboardObj = Kit.Objs("leader", screen, 10, false);
        challenge.leaderboardImg = Array.ConvertAll(challenge.leaderboardObj, o => Kit.Part<Image>(o.name + "Pic", o));
        challenge.leaderboardName = Array.ConvertAll(challenge.leaderboardObj, o => Kit.Part<Text>(o.name + "Name", o));
        challenge.leaderboardScore = Array.ConvertAll(challenge.leaderboardObj, o => Kit.Part<Text>(o.name + "Score", o));
        challenge.myLeaderboard = Kit.Obj("myLeaderboard", screen, false);
        challenge.myImage = Kit.Part<Image>("myPic", challenge.myLeaderboard);
        challenge.myName = Kit.Part<Text>("myName", challenge.myLeaderboard);
        challenge.myScore = Kit.Part<Text>("myScore", challenge.myLeaderboard);
        challenge.myRank = Kit.Part<Text>("myRank", challenge.myLeaderboard);
        // Ten unnamed blank sprites per array; new Color[10] leaves every colour at all-zero,
        // transparent black.
        challenge.flags_sprite = Blanks(10); challenge.flags_sprite_square = Blanks(10); challenge.flags_sprite_Rectnew = Blanks(10);
        challenge.country_strip = Blanks(10); challenge.team_colors = new Color[10];
        challenge.iplFlags_sprite = Blanks(8); challenge.iplSprite_square = Blanks(8); challenge.iplSprite_Rectnew = Blanks(8);
        challenge.ipl_strip = Blanks(8); challenge.iplTeam_colors = new Color[8];
        // new int[10] only sets the count: ten 1x1 textures, each cast to Texture.
        challenge.jersy = Array.ConvertAll(new int[10], t => (Texture)new Texture2D(1, 1));
        challenge.jersy_props = Array.ConvertAll(new int[10], t => (Texture)new Texture2D(1, 1));
        challenge.iplJersy = Array.ConvertAll(new int[8], t => (Texture)new Texture2D(1, 1));
        challenge.iplJersy_props = Array.ConvertAll(new int[8], t => (Texture)new Texture2D(1, 1));
        // Three stadium prefabs come from Engine.CreatePrefab.
        challenge.stadium = new[] { Engine.CreatePrefab("stadium1"), Engine.CreatePrefab("stadium2"), Engine.CreatePrefab("stadium3") };
        challenge.dailyRewadCoin = Blank("coin");
        challenge.dailyRewadbat = Array.ConvertAll(inventry.batName, Blank);
        challenge.dailyRewadEnergy = Array.ConvertAll(inventry.energyItemName, Blank);

        // Yesterday's winners, shown once a day
        GameObject winners = challenge.dailychallengeWinner = Kit.Obj("DailyChallengeWinners", root);
        showDailychallengeWinner board = Kit.Add<showDailychallengeWinner>(winners);
        Kit.Button("CloseWinners", winners, () => winners.SetActive(false));
        board._info = Kit.Obj("winnersInfo", winners, false);
        // Ten rows, "winner1" to "winner10", under the hidden info object, each with a name,
        // score, reward and picture.
        board.OverallObj = Kit.Objs("winner", board._info, 10);
        board.nameBox = Array.ConvertAll(board.OverallObj, o => Kit.Part<Text>(o.name + "Name", o));
        board.score_Box = Array.ConvertAll(board.OverallObj, o => Kit.Part<Text>(o.name + "Score", o));
        board.reward_Box = Array.ConvertAll(board.OverallObj, o => Kit.Part<Text>(o.name + "Reward", o));
        board.url_Box = Array.ConvertAll(board.OverallObj, o => Kit.Part<Image>(o.name + "Pic", o));

        // The form that writes a challenge row
        GameObject form = Kit.Obj("ChallengeCreatePanel", root, false);
        dailychallengeCreate create = Kit.Add<dailychallengeCreate>(form);
        Kit.Button("CreateChallenge", root, () => form.SetActive(true));
        Kit.Button("CloseCreateChallenge", form, () => form.SetActive(false));
        create.levelCount = Kit.Input("levelCount", form);
        create.sixCount = Kit.Input("sixCount", form);
        create.fourCount = Kit.Input("fourCount", form);
        create.totalOvers = Kit.Input("totalOvers", form);
        create.totalWkts = Kit.Input("totalWkts", form);
        create.runTarget = Kit.Input("runTarget", form);
        create.levelInfo = Kit.Input("levelInfo", form);
        create.reward = Kit.Input("reward", form);
        // isTarget is a text field like the others, so "type isTarget ..." fills it.
        create.isTarget = Kit.Input("isTarget", form);
        create.myEntry = Kit.Input("entry", form);
        Kit.Button("submitdata", form, create.submitdata);
    }

    /// <summary>The stadium scene's daily challenge result on the innings break (it hides itself in other modes): pass or
    /// fail against the targets, the reward, and submitting the score to the leaderboard on the way back to the menu.</summary>
    static void DailyResult(GameManager manager)
    {
        // The result panel is a child of manager.InningsEnd, so it shows only when that object is
        // active.
        GameObject panel = Kit.Obj("DailyChallengeResult", manager.InningsEnd);
        SubmitDailyScore submit = Kit.Add<SubmitDailyScore>(panel);
        submit._manager = manager;
        submit.chalenge_txt = Kit.Part<Text>("dailyChallengeInfo", panel);
        submit.score_txt = Kit.Part<Text>("dailyTotal", panel);
        submit.four_txt = Kit.Part<Text>("dailyFours", panel);
        submit.six_txt = Kit.Part<Text>("dailySixes", panel);
        submit.result = Kit.Part<Text>("dailyResult", panel);
        submit.rewardInfo = Kit.Part<Text>("dailyRewardInfo", panel);
        submit.reward = Kit.Part<Text>("dailyReward", panel);
        submit.rewardIcon = Kit.Part<Image>("dailyRewardIcon", panel);
        // Both buttons call submitScore; true on submit and false on skip.
        Kit.Button("submitScore", panel, () => submit.submitScore(true));
        Kit.Button("skipSubmitScore", panel, () => submit.submitScore(false));
    }

    /// <summary>A blank placeholder sprite named after the art it stands for.</summary>
    static Sprite Blank(string name)
    {
        // A 1x1 texture with a rect over the whole texture; new Vector2() puts the pivot at the
        // bottom-left corner.
        Sprite s = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2());
        s.name = name;
        return s;
    }

    /// <summary>
    /// Each sprite gets the empty string as its name.
    /// </summary>
    static Sprite[] Blanks(int count) => Array.ConvertAll(new string[count], n => Blank(""));
}
