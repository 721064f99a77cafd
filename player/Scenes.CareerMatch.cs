// The stadium's end of a career match: the posts of gameMessages (the goal posts of the division tours) that
// GameManager.nextScreen_matchEnd opens, and the playerStats screen they go on to (gameMessages.stats): the
// player's runs, balls, strike rate, cash and the relationship changes, then the main menu.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void CareerMatchEnd(GameManager manager, GameObject canvas)
    {
        gameMessages posts = manager.GetComponent<gameMessages>();
        Posts(posts, canvas);
        Kit.Button("nextPost", posts.msg_parent, posts.showNextMsg);

        posts.stats = Kit.Obj("PlayerStats", canvas, false);
        playerStats stats = Kit.Add<playerStats>(posts.stats);
        stats._gameManager = manager;
        stats.playername = Kit.Part<Text>("playerStatsName", posts.stats);
        stats.playerRun = Kit.Part<Text>("playerRuns", posts.stats);
        stats.playerBalls = Kit.Part<Text>("playerBalls", posts.stats);
        stats.playerStrikerate = Kit.Part<Text>("playerStrikeRate", posts.stats);
        stats.cashEarned = Kit.Part<Text>("playerCash", posts.stats);
        stats.bonusEarned = Kit.Part<Text>("playerBonus", posts.stats);
        stats.mom = Kit.Part<Text>("playerMomCash", posts.stats);
        stats.coach_img_mod = Kit.Part<Text>("coachChange", posts.stats);
        stats.team_img_mod = Kit.Part<Text>("teamChange", posts.stats);
        stats.fan_img_mod = Kit.Part<Text>("fansChange", posts.stats);
        stats.gf_img_mod = Kit.Part<Text>("gfChange", posts.stats);
        stats.sponsor_img_mod = Kit.Part<Text>("sponsorChange", posts.stats);
        stats.myrating = Kit.Part<Text>("rating", posts.stats);
        stats.lock_img = Kit.Objs("relationLock", posts.stats, 5, false);
        Kit.Button("statsMainMenu", posts.stats, stats.loadmainmenu);
    }

    /// <summary>gameMessages' posts panel under parent. Both the stadium's and the simulation's posts are the
    /// end-of-match ones (nextScreen_matchEnd and loadNextScene set isEnd, never isStart).</summary>
    static void Posts(gameMessages posts, GameObject parent)
    {
        posts.isStart = false;
        posts.msg_parent = Kit.Obj("posts", parent, false);
        posts.msg_child = Kit.Obj("post", posts.msg_parent);
        posts.messageBox = Kit.Part<Text>("postText", posts.msg_child);
        posts.image_messager = Kit.Part<Image>("postAvatar", posts.msg_child);
        posts.icon_messager = Sprites(5);
        posts.msgAnimator = Kit.Add<Animator>(posts.msg_parent);
    }
}
