/*
 * Fills a scoreboard from the GameManager's ScoreCard and MatchDetail_val each time
 * showCurrentScoreCard is called. The method first splits on whether the match is past its second
 * innings. From innings three on, each team's score and overs show both innings joined by '&' and
 * the batting lines read the second-innings arrays; before that, only first-innings arrays are
 * used. Within each half it picks the batting side by comparing currentInn with myInnings, then
 * writes batsmen, partnership, last wicket, run rate, target or projection, bowler figures and
 * fall of wicket. Finally it refreshes the recent-balls strip and outlines one ball.
 */
using Es.InkPainter;
using Es.InkPainter.Effect;
using System;
using Firebase.Auth;
using Facebook.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using DG.Tweening;
using UnityEngine.Purchasing;

public class scorecardSimulationdisplay : MonoBehaviour
{

    public TextMeshProUGUI myteamname, oppteamname, myteamscore, oppteamscore, myteamovers, oppteamovers;
    public Image myteamlogo, oppteamlogo;

    public TextMeshProUGUI targettext, crrtext, rrrtext, bowlername, batsman1, batsman2, pship, lastwkt, fow;

    public TextMeshProUGUI Readytxt;

    /// <summary>
    /// Must be assigned before showCurrentScoreCard runs; batsman, bowler and lastWkt ids index its
    /// name and stat arrays directly, so each must be a valid player index for its side.
    /// </summary>
    public GameManager _gamemanager;

    /// <summary>
    /// Kept between calls and only recomputed once the batting side has faced a ball, so with zero
    /// balls CRR repeats the previous value, or 0 on a fresh instance.
    /// </summary>
    private float currentRR;
    /// <summary>
    /// Set only in the innings-2 chase branches; other cases blank rrrtext or leave it untouched.
    /// </summary>
    private float currentRRR;

    /// <summary>
    /// Parallel to recentBalls and to ScoreCard.last6run: the final loop uses every index of
    /// recentRuns on all three, so the others must be at least as long, and each recentBalls entry
    /// needs an Outline component.
    /// </summary>
    public TextMeshProUGUI[] recentRuns;
    public GameObject[] recentBalls;

    public GameObject playbtn;

    public void showCurrentScoreCard()
    {
        myteamlogo.sprite = _gamemanager.MatchDetail_val.getmyFlag();
        oppteamlogo.sprite = _gamemanager.MatchDetail_val.getOppFlag();

        myteamname.text = _gamemanager.MatchDetail_val.getMyteamName_short();
        oppteamname.text = _gamemanager.MatchDetail_val.getMyOppteamName_short();
        // Innings 3 and 4: each side shows both innings, e.g. '250/10&120/3'. rrrtext is not
        // written in this branch, so it keeps whatever an earlier call left.
        if (_gamemanager.ScoreCard.currentInn > 2)
        {
            myteamscore.text = _gamemanager.ScoreCard.myTotal + "/" + _gamemanager.ScoreCard.myWkt + "&" + _gamemanager.ScoreCard.myTotal_inn2 + "/" + _gamemanager.ScoreCard.myWkt_inn2;
            oppteamscore.text = _gamemanager.ScoreCard.oppTotal + "/" + _gamemanager.ScoreCard.oppWkt + "&" + _gamemanager.ScoreCard.oppTotal_inn2 + "/" + _gamemanager.ScoreCard.oppWkt_inn2;
            // Overs are balls / 6 and balls % 6 in integer division, so 47 balls shows as 7.5.
            myteamovers.text = _gamemanager.ScoreCard.mytotalBall / 6 + "." + _gamemanager.ScoreCard.mytotalBall % 6 + "&" + _gamemanager.ScoreCard.mytotalBall_inn2 / 6 + "." + _gamemanager.ScoreCard.mytotalBall_inn2 % 6;
            oppteamovers.text = _gamemanager.ScoreCard.opptotalBall / 6 + "." + _gamemanager.ScoreCard.opptotalBall % 6 + "&" + _gamemanager.ScoreCard.opptotalBall_inn2 / 6 + "." + _gamemanager.ScoreCard.opptotalBall_inn2 % 6;
            // The player's team is batting when currentInn equals myInnings, and the bowler then
            // comes from the opposing list.
            if (_gamemanager.ScoreCard.currentInn == _gamemanager.MatchDetail_val.myInnings)
            {
                batsman1.text = _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.batsman1Id] + "\t" + _gamemanager.ScoreCard.Score_myteam_inn2[_gamemanager.ScoreCard.batsman1Id] + "(" + _gamemanager.ScoreCard.BallCount_myteam_inn2[_gamemanager.ScoreCard.batsman1Id] + ")";
                batsman2.text = _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.batsman2Id] + "\t" + _gamemanager.ScoreCard.Score_myteam_inn2[_gamemanager.ScoreCard.batsman2Id] + "(" + _gamemanager.ScoreCard.BallCount_myteam_inn2[_gamemanager.ScoreCard.batsman2Id] + ")";

                pship.text = "P\'Ship \t" + _gamemanager.ScoreCard.partnership + "(" + _gamemanager.ScoreCard.partnership_ball + ")";
                // Last wicket and fall of wicket stay blank until this innings has lost a wicket.
                if (_gamemanager.ScoreCard.myWkt_inn2 > 0)
                {
                    // lastWkt indexes the batting side's lists, so it must be a player of the side
                    // now batting.
                    lastwkt.text = "Last Wkt \t" + _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.lastWkt] + "\t" + _gamemanager.ScoreCard.Score_myteam_inn2[_gamemanager.ScoreCard.lastWkt];
                }
                else
                {
                    lastwkt.text = string.Empty;
                }


                if (_gamemanager.ScoreCard.mytotalBall_inn2 > 0)
                {
                    // Integer arithmetic keeps two truncated decimals: 87 runs off 62 balls gives
                    // 87 * 600 / 62 = 841, shown as 8.41.
                    currentRR = System.Convert.ToSingle(_gamemanager.ScoreCard.myTotal_inn2 * 6 * 100 / _gamemanager.ScoreCard.mytotalBall_inn2) / 100;
                }

                // In the third innings, this side's two totals are set against the other side's
                // one completed innings; e.g. 150 + 120 against 230 shows 'Lead by 40 runs'.
                if (_gamemanager.ScoreCard.currentInn == 3)
                {
                    if (_gamemanager.ScoreCard.myTotal + _gamemanager.ScoreCard.myTotal_inn2 > _gamemanager.ScoreCard.oppTotal)
                    {
                        targettext.text = "Lead by " + (_gamemanager.ScoreCard.myTotal + _gamemanager.ScoreCard.myTotal_inn2 - _gamemanager.ScoreCard.oppTotal) + " runs";
                    }
                    else
                    {
                        targettext.text = "Trail by " + (_gamemanager.ScoreCard.oppTotal - (_gamemanager.ScoreCard.myTotal + _gamemanager.ScoreCard.myTotal_inn2)) + " runs";
                    }
                }
                else
                {
                    // Fourth innings: the other side's two totals plus one, minus both of this
                    // side's; e.g. 230 + 180 + 1 - (150 + 100) = 161.
                    targettext.text = "Need " + (_gamemanager.ScoreCard.oppTotal + _gamemanager.ScoreCard.oppTotal_inn2 + 1 - (_gamemanager.ScoreCard.myTotal + _gamemanager.ScoreCard.myTotal_inn2)) + "Runs to win";

                }

                // Figures read overs - runs - wickets from the bowling side's second-innings
                // arrays, e.g. '4.2 - 31 - 2'.
                bowlername.text = "Bowler : " + _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.currentBowlerId] + "   " + _gamemanager.ScoreCard.Bowl_BallCount_oppteam_inn2[_gamemanager.ScoreCard.currentBowlerId] / 6 + "." + _gamemanager.ScoreCard.Bowl_BallCount_oppteam_inn2[_gamemanager.ScoreCard.currentBowlerId] % 6 + " - " + _gamemanager.ScoreCard.Bowl_run_oppteam_inn2[_gamemanager.ScoreCard.currentBowlerId] + " - " + _gamemanager.ScoreCard.WktCount_oppteam_inn2[_gamemanager.ScoreCard.currentBowlerId];

                fow.text = string.Empty;
                if (_gamemanager.ScoreCard.myWkt_inn2 > 0)
                {
                    // The fall-of-wicket list is indexed by wickets minus one, so the latest
                    // wicket is shown; the wicket check keeps the index from reaching -1.
                    fow.text = "Fow : " + _gamemanager.ScoreCard.fow_myteam_inn2[_gamemanager.ScoreCard.myWkt_inn2 - 1];
                }
            }
            else
            {
                // Mirrors the branch above with the teams swapped; the opposing side's batting
                // lines use six tabs where the player's use one.
                batsman1.text = _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.batsman1Id] + "\t\t\t\t\t\t" + _gamemanager.ScoreCard.Score_oppteam_inn2[_gamemanager.ScoreCard.batsman1Id] + "(" + _gamemanager.ScoreCard.BallCount_oppteam_inn2[_gamemanager.ScoreCard.batsman1Id] + ")";
                batsman2.text = _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.batsman2Id] + "\t\t\t\t\t\t" + _gamemanager.ScoreCard.Score_oppteam_inn2[_gamemanager.ScoreCard.batsman2Id] + "(" + _gamemanager.ScoreCard.BallCount_oppteam_inn2[_gamemanager.ScoreCard.batsman2Id] + ")";
                pship.text = "P\'Ship \t" + _gamemanager.ScoreCard.partnership + "(" + _gamemanager.ScoreCard.partnership_ball + ")";
                if (_gamemanager.ScoreCard.oppWkt_inn2 > 0)
                {
                    lastwkt.text = "Last Wkt \t" + _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.lastWkt] + "\t\t\t\t" + _gamemanager.ScoreCard.Score_oppteam_inn2[_gamemanager.ScoreCard.lastWkt];
                }
                else
                {
                    lastwkt.text = string.Empty;
                }

                if (_gamemanager.ScoreCard.opptotalBall_inn2 > 0)
                {
                    // Same two-decimal truncation as the player's side, using the opponent's
                    // second-innings totals and balls.
                    currentRR = System.Convert.ToSingle(_gamemanager.ScoreCard.oppTotal_inn2 * 6 * 100 / _gamemanager.ScoreCard.opptotalBall_inn2) / 100;
                }
                if (_gamemanager.ScoreCard.currentInn == 3)
                {
                    // Same lead, trail and target rules as above, with the opponent as the batting
                    // side.
                    if (_gamemanager.ScoreCard.oppTotal + _gamemanager.ScoreCard.oppTotal_inn2 > _gamemanager.ScoreCard.myTotal)
                    {
                        targettext.text = "Lead by " + (_gamemanager.ScoreCard.oppTotal + _gamemanager.ScoreCard.oppTotal_inn2 - _gamemanager.ScoreCard.myTotal) + " runs";
                    }
                    else
                    {
                        targettext.text = "Trail by " + (_gamemanager.ScoreCard.myTotal - (_gamemanager.ScoreCard.oppTotal + _gamemanager.ScoreCard.oppTotal_inn2)) + " runs";
                    }
                }
                else
                {
                    targettext.text = "Need " + (_gamemanager.ScoreCard.myTotal + _gamemanager.ScoreCard.myTotal_inn2 + 1 - (_gamemanager.ScoreCard.oppTotal + _gamemanager.ScoreCard.oppTotal_inn2)) + "Runs to win";

                }
                fow.text = string.Empty;
                if (_gamemanager.ScoreCard.oppWkt_inn2 > 0)
                {
                    fow.text = "Fow : " + _gamemanager.ScoreCard.fow_oppteam_inn2[_gamemanager.ScoreCard.oppWkt_inn2 - 1];
                }

                // The player's team bowls here, so its second-innings bowling arrays supply the
                // figures.
                bowlername.text = "Bowler : " + _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.currentBowlerId] + "   " + _gamemanager.ScoreCard.Bowl_BallCount_myteam_inn2[_gamemanager.ScoreCard.currentBowlerId] / 6 + "." + _gamemanager.ScoreCard.Bowl_BallCount_myteam_inn2[_gamemanager.ScoreCard.currentBowlerId] % 6 + " - " + _gamemanager.ScoreCard.Bowl_run_myteam_inn2[_gamemanager.ScoreCard.currentBowlerId] + " - " + _gamemanager.ScoreCard.WktCount_myteam_inn2[_gamemanager.ScoreCard.currentBowlerId];
            }

        }
        else
        {

            // Innings 1 and 2: a single score and overs per side, e.g. '143/4' and '18.3'.
            myteamscore.text = _gamemanager.ScoreCard.myTotal + "/" + _gamemanager.ScoreCard.myWkt;
            oppteamscore.text = _gamemanager.ScoreCard.oppTotal + "/" + _gamemanager.ScoreCard.oppWkt;
            myteamovers.text = _gamemanager.ScoreCard.mytotalBall / 6 + "." + _gamemanager.ScoreCard.mytotalBall % 6;
            oppteamovers.text = _gamemanager.ScoreCard.opptotalBall / 6 + "." + _gamemanager.ScoreCard.opptotalBall % 6;
            if (_gamemanager.ScoreCard.currentInn == _gamemanager.MatchDetail_val.myInnings)
            {
                // Only the player's batting lines test the id against 10, the last index of an
                // eleven-player list; an id above 10 leaves that line's previous text.
                if (_gamemanager.ScoreCard.batsman1Id <= 10)
                {
                    batsman1.text = _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.batsman1Id] + "\t" + _gamemanager.ScoreCard.Score_myteam[_gamemanager.ScoreCard.batsman1Id] + "(" + _gamemanager.ScoreCard.BallCount_myteam[_gamemanager.ScoreCard.batsman1Id] + ")";
                }
                if (_gamemanager.ScoreCard.batsman2Id <= 10)
                {
                    batsman2.text = _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.batsman2Id] + "\t" + _gamemanager.ScoreCard.Score_myteam[_gamemanager.ScoreCard.batsman2Id] + "(" + _gamemanager.ScoreCard.BallCount_myteam[_gamemanager.ScoreCard.batsman2Id] + ")";
                }
                pship.text = "P\'Ship \t" + _gamemanager.ScoreCard.partnership + "(" + _gamemanager.ScoreCard.partnership_ball + ")";
                if (_gamemanager.ScoreCard.myWkt > 0)
                {
                    lastwkt.text = "Last Wkt \t" + _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.lastWkt] + "\t\t\t\t" + _gamemanager.ScoreCard.Score_myteam[_gamemanager.ScoreCard.lastWkt];
                }
                else
                {
                    lastwkt.text = string.Empty;
                }


                if (_gamemanager.ScoreCard.mytotalBall > 0)
                {
                    currentRR = System.Convert.ToSingle(_gamemanager.ScoreCard.myTotal * 6 * 100 / _gamemanager.ScoreCard.mytotalBall) / 100;
                }

                // Test matches show no target or required rate in their first two innings.
                if (_gamemanager.MatchDetail_val.isTestMatch)
                {
                    targettext.text = string.Empty;
                    rrrtext.text = string.Empty;
                }
                else if (_gamemanager.ScoreCard.currentInn == 1)
                {
                    rrrtext.text = string.Empty;
                    // Projection is max overs times the current rate, cut to int: 20 overs at 8.41
                    // gives 168.
                    targettext.text = "Projected Score  " + (int)(_gamemanager.MatchDetail_val.getMaxOvers() * currentRR);
                }
                else
                {
                    // The needed runs include the _inn2 totals, while the required rate below uses
                    // first-innings totals only.
                    targettext.text = "Need " + (_gamemanager.ScoreCard.oppTotal + _gamemanager.ScoreCard.oppTotal_inn2 + 1 - (_gamemanager.ScoreCard.myTotal + _gamemanager.ScoreCard.myTotal_inn2)) + "Runs to win";
                    // Runs still needed per over remaining, kept to two places as the current rate is.
                    currentRRR = System.Convert.ToSingle((_gamemanager.ScoreCard.oppTotal + 1 - _gamemanager.ScoreCard.myTotal) * 600 / (_gamemanager.MatchDetail_val.getMaxOvers() * 6 - _gamemanager.ScoreCard.mytotalBall)) / 100;
                    // Example: chasing 160 at 100 off 72 balls in a 20-over match leaves 120 - 72
                    // = 48 balls; 61 * 600 / 48 = 762, shown as 7.62.
                    rrrtext.text = ("RRR : " + currentRRR.ToString());
                }
                // Bowler figures here come from the opponent's first-innings bowling arrays.
                bowlername.text = "Bowler : " + _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.currentBowlerId] + "   " + _gamemanager.ScoreCard.Bowl_BallCount_oppteam[_gamemanager.ScoreCard.currentBowlerId] / 6 + "." + _gamemanager.ScoreCard.Bowl_BallCount_oppteam[_gamemanager.ScoreCard.currentBowlerId] % 6 + " - " + _gamemanager.ScoreCard.Bowl_run_oppteam[_gamemanager.ScoreCard.currentBowlerId] + " - " + _gamemanager.ScoreCard.WktCount_oppteam[_gamemanager.ScoreCard.currentBowlerId];

                fow.text = string.Empty;
                if (_gamemanager.ScoreCard.myWkt > 0)
                {
                    // As in the multi-innings branch, the newest entry is at index wkt-1.
                    fow.text = "Fow : " + _gamemanager.ScoreCard.fow_myteam[_gamemanager.ScoreCard.myWkt - 1];
                }
            }
            else
            {
                // The opponent's batting lines read their ids without the range check used for the
                // player's side.
                batsman1.text = _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.batsman1Id] + "\t" + _gamemanager.ScoreCard.Score_oppteam[_gamemanager.ScoreCard.batsman1Id] + "(" + _gamemanager.ScoreCard.BallCount_oppteam[_gamemanager.ScoreCard.batsman1Id] + ")";
                batsman2.text = _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.batsman2Id] + "\t" + _gamemanager.ScoreCard.Score_oppteam[_gamemanager.ScoreCard.batsman2Id] + "(" + _gamemanager.ScoreCard.BallCount_oppteam[_gamemanager.ScoreCard.batsman2Id] + ")";
                pship.text = "P\'Ship \t" + _gamemanager.ScoreCard.partnership + "(" + _gamemanager.ScoreCard.partnership_ball + ")";
                if (_gamemanager.ScoreCard.oppWkt > 0)
                {
                    lastwkt.text = "Last Wkt \t" + _gamemanager.ScoreCard.playerName_oppteam[_gamemanager.ScoreCard.lastWkt] + "\t\t\t\t" + _gamemanager.ScoreCard.Score_oppteam[_gamemanager.ScoreCard.lastWkt];
                }
                else
                {
                    lastwkt.text = string.Empty;
                }

                if (_gamemanager.ScoreCard.opptotalBall > 0)
                {
                    currentRR = System.Convert.ToSingle(_gamemanager.ScoreCard.oppTotal * 6 * 100 / _gamemanager.ScoreCard.opptotalBall) / 100;
                }

                if (_gamemanager.MatchDetail_val.isTestMatch)
                {
                    targettext.text = string.Empty;
                    rrrtext.text = string.Empty;
                }
                else
                if (_gamemanager.ScoreCard.currentInn == 1)
                {
                    rrrtext.text = string.Empty;
                    targettext.text = "Projected Score  " + (int)(_gamemanager.MatchDetail_val.getMaxOvers() * currentRR);
                }
                else
                {
                    targettext.text = "Need " + (_gamemanager.ScoreCard.myTotal + _gamemanager.ScoreCard.myTotal_inn2 + 1 - (_gamemanager.ScoreCard.oppTotal + _gamemanager.ScoreCard.oppTotal_inn2)) + "Runs to win";
                    // Same rate formula with roles swapped: runs to pass myTotal over the balls
                    // the opponent has left.
                    currentRRR = System.Convert.ToSingle((_gamemanager.ScoreCard.myTotal + 1 - _gamemanager.ScoreCard.oppTotal) * 600 / (_gamemanager.MatchDetail_val.getMaxOvers() * 6 - _gamemanager.ScoreCard.opptotalBall)) / 100;
                    rrrtext.text = ("RRR : " + currentRRR.ToString());
                }
                // The player's team bowls in this branch, so its first-innings bowling arrays
                // supply the figures.
                bowlername.text = "Bowler : " + _gamemanager.ScoreCard.playerName_myteam[_gamemanager.ScoreCard.currentBowlerId] + "   " + _gamemanager.ScoreCard.Bowl_BallCount_myteam[_gamemanager.ScoreCard.currentBowlerId] / 6 + "." + _gamemanager.ScoreCard.Bowl_BallCount_myteam[_gamemanager.ScoreCard.currentBowlerId] % 6 + " - " + _gamemanager.ScoreCard.Bowl_run_myteam[_gamemanager.ScoreCard.currentBowlerId] + " - " + _gamemanager.ScoreCard.WktCount_myteam[_gamemanager.ScoreCard.currentBowlerId];

                fow.text = string.Empty;
                if (_gamemanager.ScoreCard.oppWkt > 0)
                {
                    fow.text = "Fow : " + _gamemanager.ScoreCard.fow_oppteam[_gamemanager.ScoreCard.oppWkt - 1];
                }
            }
        }

        // Written in every case, Test included; from innings three on it shows the second-innings
        // rate.
        crrtext.text = ("CRR : " + currentRR.ToString());

        // Every slot's text comes from last6run, and only the ball whose index equals last6count
        // is outlined; a last6count outside the array's range leaves none outlined.
        for (int i = 0; i < recentRuns.Length; i++)
        {
            recentRuns[i].text = _gamemanager.ScoreCard.last6run[i];

            if (_gamemanager.ScoreCard.last6count == i)
            {
                recentBalls[i].GetComponent<Outline>().enabled = true;
            }
            else
            {
                recentBalls[i].GetComponent<Outline>().enabled = false;
            }
        }
    }

}
