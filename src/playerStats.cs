/*
 * Fills a post-match summary screen for one batter of the player's team, picked by myBat_id, from
 * the game manager's scorecard and match details. Start writes runs, balls, strike rate, earnings
 * and match info into UI texts. It then asks addRelaction to turn the batter's runs, the result
 * and the match format into five relationship modifiers, and, depending on the tour's division
 * name, adds them to the stored relationship values before showing sliders and signed labels.
 * Start ends by running animationStart, which reveals the stat objects one at a time; loadmainmenu
 * speeds up a running reveal and leaves for the main menu only on a later call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class playerStats : MonoBehaviour
{

    //centerbatting element
    public GameManager _gameManager;
    /// <summary>
    /// Any value set in the Inspector is replaced in Start by the game manager's ScoreCard, so this
    /// field only holds the live scorecard after Start has run.
    /// </summary>
    public ScoreCardManager _scoreCard;
    /// <summary>
    /// In a test match playerRun, playerBalls and playerStrikerate hold both innings joined by "
    /// &amp; ", first innings first.
    /// </summary>
    public Text playerRun;
    public Text playerBalls;
    public Text playerStrikerate;
    public Text cashEarned;
    public Text bonusEarned;
    public Text mom;

    //Relaction
    private int coachModifier;
    /// <summary>
    /// The five modifier fields are set by addRelaction in every branch to values from -5 to 5.
    /// Start may clamp negatives to zero, and it adds them to the stored relationship values only
    /// when its division check passes.
    /// </summary>
    private int teammateModifier;
    private int fansModifier;
    private int GFModifier;
    private int sponserModifier;
    /// <summary>
    /// Each slider shows a stored relationship value divided by 100, so a coach value of 65 sets
    /// coach_img to 0.65.
    /// </summary>
    public Slider coach_img;
    public Slider gf_img;
    public Slider fan_img;
    public Slider sponsor_img;
    public Slider team_img;
    /// <summary>
    /// Each label shows this match's modifier with a "+" only when it is positive, so 3 shows as
    /// "+3", 0 as "0" and -2 as "-2".
    /// </summary>
    public Text coach_img_mod;
    public Text gf_img_mod;
    public Text fan_img_mod;
    public Text sponsor_img_mod;
    public Text team_img_mod;
    /// <summary>
    /// lockRF shows or hides all of these together: hidden at the start of Start, shown for the
    /// selection, div3 and div2 tours.
    /// </summary>
    public GameObject[] lock_img;

    //match setup element
    public Image avatar;
    public Text playername;
    public Text matchTeam;
    public Text stadiuminfo;
    public Text startLevel;
    /// <summary>
    /// Filled with the sponsors' myPoint divided by levelpoint; the calculation is traced near the
    /// end of Start.
    /// </summary>
    public Image levelprogress;
    public Text myrating;
    public Image rateProgress;

    /// <summary>
    /// Hidden in Start and activated in array order by animationStart, so their order in the
    /// Inspector sets the order in which the stats appear.
    /// </summary>
    public GameObject[] statsallObj;

    /// <summary>
    /// Set by the first loadmainmenu call. animationStart checks it before every wait, so setting
    /// it mid-reveal shortens only the remaining delays.
    /// </summary>
    private bool isfast;
    /// <summary>
    /// Becomes true when the reveal finishes or when loadmainmenu is called during it; only after
    /// that does a loadmainmenu call leave the screen.
    /// </summary>
    private bool isEnd = false;



    /// <summary>
    /// Gives every lock image the same active state; an empty lock_img array makes this a no-op.
    /// </summary>
    void lockRF(bool val)
    {
        for(int a = 0; a < lock_img.Length; a++) {
            lock_img[a].SetActive(val);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Locks and stat objects begin hidden so that the reveal in animationStart starts from an
        // empty screen.
        lockRF(false);
        for(int i = 0; i < statsallObj.Length; i++) {
            statsallObj[i].SetActive(false);
        }
        // _scoreCard has to be taken from the game manager before anything below reads it,
        // including addRelaction; the batter's entries in each per-player array sit at index
        // myBat_id.
        _scoreCard = _gameManager.ScoreCard;
        playerRun.text = _scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id].ToString();
        playerBalls.text = _scoreCard.BallCount_myteam[_gameManager.MatchDetail_val.myBat_id].ToString();
        // Strike rate is runs per 100 balls, kept to two decimals with integer math: 37 runs off
        // 24 balls gives 370000 / 24 = 15416, shown as 154.16. With no balls faced the text is
        // left unwritten, which avoids a division by zero.
        if (_scoreCard.BallCount_myteam[_gameManager.MatchDetail_val.myBat_id] > 0) {
            int calc = (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] * 10000) / _scoreCard.BallCount_myteam[_gameManager.MatchDetail_val.myBat_id];
            playerStrikerate.text = ((calc) / 100f).ToString();
        }

        // Test matches overwrite the single-innings run and ball texts with both innings, for
        // example "45 & 12" runs.
        if (_gameManager.MatchDetail_val.isTestMatch) {
            playerRun.text = _scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id].ToString() + " & " + _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id].ToString();
            playerBalls.text = _scoreCard.BallCount_myteam[_gameManager.MatchDetail_val.myBat_id].ToString() + " & " + _scoreCard.BallCount_myteam_inn2[_gameManager.MatchDetail_val.myBat_id].ToString();
            // The second strike rate is appended only when the second innings has balls, so a
            // batter who faced none then shows only the first figure.
            if (_scoreCard.BallCount_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 0) {
                int calc = (_scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] * 10000) / _scoreCard.BallCount_myteam_inn2[_gameManager.MatchDetail_val.myBat_id];
                playerStrikerate.text += " & " + ((calc) / 100f).ToString();
            }
        }





        // Cash, man-of-the-match and bonus values are shown exactly as the scorecard holds them,
        // with no formatting.
        cashEarned.text = _scoreCard.CashEarned.ToString();
        mom.text = _scoreCard.momEarned.ToString();

        bonusEarned.text = _scoreCard.bonusEarned.ToString();

        // addRelaction must run before the clamp and the tour checks below, because they read the
        // modifiers it sets.
        addRelaction();
        // When the scorecard's myWkt is below myBat_id, each negative modifier is raised to zero
        // and positive ones pass unchanged. The labels and the rating below then show these
        // clamped values.
        if (_gameManager.ScoreCard.myWkt < _gameManager.MatchDetail_val.myBat_id) {
            if (coachModifier < 0) {
                coachModifier = 0;
            }
            if (teammateModifier < 0) {
                teammateModifier = 0;
            }
            if (fansModifier < 0) {
                fansModifier = 0;
            }
            if (GFModifier < 0) {
                GFModifier = 0;
            }
            if (sponserModifier < 0) {
                sponserModifier = 0;
            }
        }
        // Modifiers are added and updateRelaction is called only when the second entry of
        // getCurrentTour is none of these six division names. For those six, the stored
        // relationships stay as they were, but the modifier labels still show what the match
        // earned.
        if (_gameManager.MatchDetail_val.getCurrentTour()[1] != "div3" && _gameManager.MatchDetail_val.getCurrentTour()[1] != "div2" && _gameManager.MatchDetail_val.getCurrentTour()[1] != "div2_u19" && _gameManager.MatchDetail_val.getCurrentTour()[1] != "div3_u19"
             && _gameManager.MatchDetail_val.getCurrentTour()[1] != "div2_u19_wc" && _gameManager.MatchDetail_val.getCurrentTour()[1] != "div3_u19_wc") {
            _gameManager.MatchDetail_val._relaction.coach += coachModifier;
            _gameManager.MatchDetail_val._relaction.team += teammateModifier;
            _gameManager.MatchDetail_val._relaction.fans += fansModifier;
            _gameManager.MatchDetail_val._relaction.GF += GFModifier;
            _gameManager.MatchDetail_val._relaction.sponser += sponserModifier;
            _gameManager.MatchDetail_val._relaction.updateRelaction();
            lockRF(false);
        }
        // "selection" passes the check above, so its modifiers are applied and then the locks are
        // shown; div3 and div2 show the locks without applying anything.
        if(_gameManager.MatchDetail_val.getCurrentTour()[1] == "selection" || _gameManager.MatchDetail_val.getCurrentTour()[1] == "div3" || _gameManager.MatchDetail_val.getCurrentTour()[1] == "div2") {
            lockRF(true);
        }
        // The sliders read the stored values after any update above, so they include this match's
        // modifiers only when those were applied.
        coach_img.value = (float) _gameManager.MatchDetail_val._relaction.coach/100f;
        team_img.value = (float)_gameManager.MatchDetail_val._relaction.team / 100f;
        fan_img.value = (float)_gameManager.MatchDetail_val._relaction.fans / 100f;
        gf_img.value = (float)_gameManager.MatchDetail_val._relaction.GF / 100f;
        sponsor_img.value = (float)_gameManager.MatchDetail_val._relaction.sponser / 100f;

        if (coachModifier > 0) {
            coach_img_mod.text = "+" + coachModifier;
        } else {
            coach_img_mod.text = "" + coachModifier;
        }
        if (GFModifier > 0) {
            gf_img_mod.text = "+" + GFModifier;
        } else {
            gf_img_mod.text = "" + GFModifier;
        }
        if (fansModifier > 0) {
            fan_img_mod.text = "+" + fansModifier;
        } else {
            fan_img_mod.text = "" + fansModifier;
        }
        if (sponserModifier > 0) {
            sponsor_img_mod.text = "+" + sponserModifier;
        } else {
            sponsor_img_mod.text = "" + sponserModifier;
        }
        if (teammateModifier > 0) {
            team_img_mod.text = "+" + teammateModifier;
        } else {
            team_img_mod.text = "" + teammateModifier;
        }


        // The avatar is the profilePic sprite held by fbconnect in the match details.
        avatar.sprite = _gameManager.MatchDetail_val.fbconnect.profilePic;
        playername.text = _scoreCard.playerName_myteam[_gameManager.MatchDetail_val.myBat_id];
        // The team line reads "<my team> VS <opponent>", and the stadium line is "<name>,<place>"
        // with no space after the comma.
        matchTeam.text = _gameManager.MatchDetail_val.getMyteamName() + " VS " + _gameManager.MatchDetail_val.getOppTeamName();
        stadiuminfo.text = _gameManager.MatchDetail_val.getStadiumName() + "," + _gameManager.MatchDetail_val.getStadiumPlace();
        startLevel.text = _gameManager.MatchDetail_val.sponsors.currentLevel.ToString();
        // Both points are cast to float before dividing, so the fill is a fraction rather than a
        // truncated integer: 30 of 120 points fills 0.25.
        levelprogress.fillAmount = (float)_gameManager.MatchDetail_val.sponsors.myPoint/(float) _gameManager.MatchDetail_val.sponsors.levelpoint;

        // The rating adds 10 to the coach and teammate modifiers, giving 0 to 20, and maps that
        // onto 0 to 10 in steps of 0.5. For example, team 3 and coach 4 give 17 * 100 / 20 = 85,
        // shown as "8.5/10".
        myrating.text = ((teammateModifier+10 + coachModifier)* 100/20)/10f +"/10";
        // fillAmount takes the same rating scaled to the 0 to 1 range, so the bar matches the
        // text beside it.
        rateProgress.fillAmount = (teammateModifier + 10 + coachModifier) / 20f;

        // The reveal coroutine starts last, after every text, slider and bar has been filled.
        StartCoroutine(animationStart());
    }

    /// <summary>
    /// Activates the stat objects one per step, waiting 0.21 s after each, or 0.01 s once isfast is
    /// set. WaitForSeconds counts scaled time, so Time.timeScale governs these delays. isEnd is set
    /// after the last object, which lets the next loadmainmenu call leave.
    /// </summary>
    IEnumerator animationStart() {
        for(int i = 0; i < statsallObj.Length; i++) {
            statsallObj[i].SetActive(true);
            if (!isfast) {
               
                yield return new WaitForSeconds(0.21f);
            } else {
                yield return new WaitForSeconds(0.01f);
            }
            
        }
        isEnd = true;
    }

    /// <summary>
    /// Time.timeScale is reset to 1 on every call, so the scaled waits in animationStart can
    /// proceed. During the reveal the first call only sets isfast and isEnd; the next call sends
    /// "loadmainmenu" to the game manager's GameObject through SendMessage.
    /// </summary>
    public void loadmainmenu() {
        Time.timeScale = 1f;
        if (isEnd) {
            _gameManager.SendMessage("loadmainmenu");
        } else {
            isfast = true;
            isEnd = true;
        }
    }

    /// <summary>
    /// Sets all five modifiers from the match format, the result and the batter's runs, with no
    /// other side effects. The format is chosen first: test match, then more than 30 maximum overs,
    /// otherwise the short table. In each table, runs are compared in descending tiers against both
    /// innings with OR, so the better innings decides. For example, a test win with 45 and 12 hits
    /// the over-39 tier: coach 1, team 1, fans 2, GF 0, sponsor 2.
    /// </summary>
    public void addRelaction() {
        if (_gameManager.MatchDetail_val.isTestMatch) {

            if (_gameManager.MatchDetail_val.isMyteamWin) {


                // The not-out check, an empty WktDetail in either innings, sits between the
                // over-29 and over-19 tiers. It is reached only when both innings are 29 or less,
                // and it then outranks the lower score tiers.
                if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 99 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id]>99) {
                    coachModifier = 5;
                    teammateModifier = 5;
                    fansModifier = 5;
                    GFModifier = 0;
                    sponserModifier = 5;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 74 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 74) {
                    coachModifier = 4;
                    teammateModifier = 4;
                    fansModifier = 4;
                    GFModifier = 0;
                    sponserModifier = 4;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 49 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 49) {
                    coachModifier = 3;
                    teammateModifier = 3;
                    fansModifier = 3;
                    GFModifier = 0;
                    sponserModifier = 3;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 39 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 39) {
                    coachModifier = 1;
                    teammateModifier = 1;
                    fansModifier = 2;
                    GFModifier = 0;
                    sponserModifier = 2;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 29 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 29) {
                    coachModifier = 0;
                    teammateModifier = 0;
                    fansModifier = 1;
                    GFModifier = 0;
                    sponserModifier = 1;
                }
                else if (_scoreCard.WktDetail_myteam[_gameManager.MatchDetail_val.myBat_id] == string.Empty|| _scoreCard.WktDetail_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] == string.Empty) {
                    coachModifier = 1;
                    teammateModifier = 1;
                    fansModifier = 1;
                    GFModifier = 0;
                    sponserModifier = 1;
                }
                else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 19 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 19) {
                    coachModifier = -1;
                    teammateModifier = -1;
                    fansModifier = 0;
                    GFModifier = 0;
                    sponserModifier = 0;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 9 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 9) {
                    coachModifier = -2;
                    teammateModifier = -3;
                    fansModifier = -2;
                    GFModifier = 0;
                    sponserModifier = -3;
                } else {
                    coachModifier = -3;
                    teammateModifier = -5;
                    fansModifier = -4;
                    GFModifier = 0;
                    sponserModifier = -5;
                }

            } else {
                // Losses use the same thresholds with smaller rewards; here a not-out innings also
                // gives GF 1, the only non-zero GF in test matches.
                if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 99 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 99) {
                    coachModifier = 4;
                    teammateModifier = 3;
                    fansModifier = 2;
                    GFModifier = 0;
                    sponserModifier = 4;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 74 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 74) {
                    coachModifier = 3;
                    teammateModifier = 2;
                    fansModifier = 1;
                    GFModifier = 0;
                    sponserModifier = 3;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 49 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 49) {
                    coachModifier = 2;
                    teammateModifier = 1;
                    fansModifier = 0;
                    GFModifier = 0;
                    sponserModifier = 0;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 39 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 39) {
                    coachModifier = 1;
                    teammateModifier = 0;
                    fansModifier = 0;
                    GFModifier = 0;
                    sponserModifier = 1;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 29 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 29) {
                    coachModifier = -2;
                    teammateModifier = 1;
                    fansModifier = -3;
                    GFModifier = 0;
                    sponserModifier = 1;
                }else if (_scoreCard.WktDetail_myteam[_gameManager.MatchDetail_val.myBat_id] == string.Empty || _scoreCard.WktDetail_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] == string.Empty) {
                    coachModifier = 1;
                    teammateModifier = 1;
                    fansModifier = 1;
                    GFModifier = 1;
                    sponserModifier = 1;
                }
                else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 19 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 19) {
                    coachModifier = -3;
                    teammateModifier = -3;
                    fansModifier = -4;
                    GFModifier = 0;
                    sponserModifier = -3;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 9 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 9) {
                    coachModifier = -4;
                    teammateModifier = -5;
                    fansModifier = -5;
                    GFModifier = 0;
                    sponserModifier = -4;
                } else {
                    coachModifier = -5;
                    teammateModifier = -5;
                    fansModifier = -5;
                    GFModifier = 0;
                    sponserModifier = -5;
                }

            }

        } else if(_gameManager.MatchDetail_val.getMaxOver() > 30) {
            // Here the over-99 and over-74 tiers give identical values, so any score above 74
            // earns 5 for coach, team, fans and sponsor.
            if (_gameManager.MatchDetail_val.isMyteamWin) {


                if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 99 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 99) {
                    coachModifier = 5;
                    teammateModifier = 5;
                    fansModifier = 5;
                    GFModifier = 0;
                    sponserModifier = 5;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 74 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 74) {
                    coachModifier = 5;
                    teammateModifier = 5;
                    fansModifier = 5;
                    GFModifier = 0;
                    sponserModifier = 5;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 49 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 49) {
                    coachModifier = 4;
                    teammateModifier = 5;
                    fansModifier = 5;
                    GFModifier = 0;
                    sponserModifier = 4;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 39 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 39) {
                    coachModifier = 3;
                    teammateModifier = 4;
                    fansModifier = 3;
                    GFModifier = 0;
                    sponserModifier = 3;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 29 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 29) {
                    coachModifier = 1;
                    teammateModifier = 1;
                    fansModifier = 2;
                    GFModifier = 0;
                    sponserModifier = 2;
                } else if (_scoreCard.WktDetail_myteam[_gameManager.MatchDetail_val.myBat_id] == string.Empty|| _scoreCard.WktDetail_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] == string.Empty) {
                    coachModifier = 1;
                    teammateModifier = 1;
                    fansModifier = 1;
                    GFModifier = 0;
                    sponserModifier = 1;
                }
                else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 19 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 19) {
                    coachModifier = 0;
                    teammateModifier = 1;
                    fansModifier = 0;
                    GFModifier = 0;
                    sponserModifier = -1;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 9 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 9) {
                    coachModifier = -2;
                    teammateModifier = -2;
                    fansModifier = -2;
                    GFModifier = 0;
                    sponserModifier = -3;
                } else {
                    coachModifier = -4;
                    teammateModifier = -5;
                    fansModifier = -5;
                    GFModifier = 0;
                    sponserModifier = -5;
                }

            } else {
                // A score above 99 in this loss table gives 5 to all five, including GF, the only
                // GF above 1 in this method; not-out again gives GF 1.
                if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 99 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 99) {
                    coachModifier = 5;
                    teammateModifier = 5;
                    fansModifier = 5;
                    GFModifier = 5;
                    sponserModifier = 5;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 74 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 74) {
                    coachModifier = 4;
                    teammateModifier = 4;
                    fansModifier = 2;
                    GFModifier = 0;
                    sponserModifier = 4;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 49 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 49) {
                    coachModifier = 3;
                    teammateModifier = 3;
                    fansModifier = 1;
                    GFModifier = 0;
                    sponserModifier = 3;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 39 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 39) {
                    coachModifier = 2;
                    teammateModifier = 2;
                    fansModifier = 0;
                    GFModifier = 0;
                    sponserModifier = 1;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 29 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 29) {
                    coachModifier = -1;
                    teammateModifier = 1;
                    fansModifier = -2;
                    GFModifier = 0;
                    sponserModifier = 1;
                }else if (_scoreCard.WktDetail_myteam[_gameManager.MatchDetail_val.myBat_id] == string.Empty || _scoreCard.WktDetail_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] == string.Empty) {
                    coachModifier = 1;
                    teammateModifier = 1;
                    fansModifier = 1;
                    GFModifier = 1;
                    sponserModifier = 1;
                }
                else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 19 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 19) {
                    coachModifier = -2;
                    teammateModifier = -3;
                    fansModifier = -3;
                    GFModifier = 0;
                    sponserModifier = -3;
                } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 9 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 9) {
                    coachModifier = -3;
                    teammateModifier = -4;
                    fansModifier = -4;
                    GFModifier = 0;
                    sponserModifier = -4;
                } else {
                    coachModifier = -5;
                    teammateModifier = -5;
                    fansModifier = -5;
                    GFModifier = 0;
                    sponserModifier = -5;
                }

            }
        } else {





                // Matches of 30 overs or fewer use a shorter table that tops out above 49 runs. A
                // win with 25 that reaches the over-19 tier gives coach 2, team 2, fans 1, sponsor
                // 1, more than the not-out tier checked before it.
                if (_gameManager.MatchDetail_val.isMyteamWin) {
                    //Win and score >50


                    if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 49 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 49) {
                        coachModifier = 5;
                        teammateModifier = 5;
                        fansModifier = 5;
                        GFModifier = 0;
                        sponserModifier = 5;
                    } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 39 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 39) {
                        coachModifier = 5;
                        teammateModifier = 4;
                        fansModifier = 4;
                        GFModifier = 0;
                        sponserModifier = 4;
                    } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 29 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 29) {
                        coachModifier = 3;
                        teammateModifier = 3;
                        fansModifier = 3;
                        GFModifier = 0;
                        sponserModifier = 3;
                    } else if (_scoreCard.WktDetail_myteam[_gameManager.MatchDetail_val.myBat_id] == string.Empty || _scoreCard.WktDetail_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] == string.Empty) {
                        coachModifier = 1;
                        teammateModifier = 1;
                        fansModifier = 1;
                        GFModifier = 0;
                        sponserModifier = 1;
                    } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 19 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 19) {
                        coachModifier = 2;
                        teammateModifier = 2;
                        fansModifier = 1;
                        GFModifier = 0;
                        sponserModifier = 1;
                    } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 9 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 9) {
                        coachModifier = -2;
                        teammateModifier = -3;
                        fansModifier = -2;
                        GFModifier = 0;
                        sponserModifier = -3;
                    } else {
                        coachModifier = -3;
                        teammateModifier = -5;
                        fansModifier = -4;
                        GFModifier = 0;
                        sponserModifier = -5;
                    }

                } else {
                    // This loss table has no not-out tier, so a not-out 15 falls to the over-9
                    // tier: coach -2, team -3, fans -2, sponsor -3.
                    if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 49 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 49) {
                        coachModifier = 4;
                        teammateModifier = 3;
                        fansModifier = 1;
                        GFModifier = 0;
                        sponserModifier = 4;
                    } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 39 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 39) {
                        coachModifier = 3;
                        teammateModifier = 2;
                        fansModifier = 0;
                        GFModifier = 0;
                        sponserModifier = 3;
                    } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 29 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 29) {
                        coachModifier = 1;
                        teammateModifier = 1;
                        fansModifier = -1;
                        GFModifier = 0;
                        sponserModifier = 1;
                    }  else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 19 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 19) {
                        coachModifier = -1;
                        teammateModifier = -1;
                        fansModifier = -2;
                        GFModifier = 0;
                        sponserModifier = -1;
                    } else if (_scoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id] > 9 || _scoreCard.Score_myteam_inn2[_gameManager.MatchDetail_val.myBat_id] > 9) {
                        coachModifier = -2;
                        teammateModifier = -3;
                        fansModifier = -2;
                        GFModifier = 0;
                        sponserModifier = -3;
                    } else {
                        coachModifier = -5;
                        teammateModifier = -5;
                        fansModifier = -5;
                        GFModifier = 0;
                        sponserModifier = -5;
                    }

                }


        

        }
    }
}
