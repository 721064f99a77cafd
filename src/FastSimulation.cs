/*
 * Turns two typed innings totals into a quick simulated match. It splits each total into
 * per-batter runs and balls, words the result and, on submit, records the user's batter's figures
 * into the season, fixture, inventory, finance and career stores. Start finds the MatchDetail
 * object and its MatchDetail and ScoreCardManager components, which every later method reads and
 * writes; when goals apply to the tour, it prefills the inputs from the goal values. featchResult
 * reads the inputs, fills the total, ball and wicket fields, and calls simulateScores for innings
 * 1 (the user's team, with the user's own typed runs and balls) and then innings 2. Each call
 * caches its table for showInnings. submitDetail reads the rows those calls left in
 * ScoreCardManager, and loadNextScene hands over either to the goal messages or to the main menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class FastSimulation : MonoBehaviour
{
    //Toggle
    public Toggle myOutState;

    /// <summary>
    /// Shows the tab-separated batting table of whichever innings was built or chosen last.
    /// </summary>
    public Text scoreTxt;
    // my team input
    public InputField myTeamScores;
    /// <summary>
    /// Wickets the user's team lost; featchResult may raise the parsed value so that the user's
    /// batter is among those who batted.
    /// </summary>
    public InputField myTeamWkts;
    // opp team input
    public InputField oppTeamScores;
    /// <summary>
    /// Wickets the opposing side lost; the margin in wickets is worded from this when that side is
    /// named winner by wickets.
    /// </summary>
    public InputField oppTeamWkts;

    /// <summary>
    /// Receives the one-line result, a run margin or a wicket margin.
    /// </summary>
    public Text results;
    /// <summary>
    /// Header for the shown innings: team label, runs, wickets and balls, separated by tabs.
    /// </summary>
    public Text team_Runs;
    /// <summary>
    /// Picks which side featchResult treats as having batted first when it words the margin.
    /// </summary>
    bool isFirstBat;
    /// <summary>
    /// When true, the class works inside a real match: it pulls names from ScoreCardManager, writes
    /// simulated rows into it and swaps placeholder team labels for real names. When false, the
    /// table uses "Player n" names.
    /// </summary>
    public bool isSimulatorPlay = true;
    public GameObject tossWindows;
    public Text tossText;
    /// <summary>
    /// Match figures set by featchResult: runs, balls and wickets of innings 1 (the user's team)
    /// and innings 2. Both ball counts are the full overs times six.
    /// </summary>
    public int total1, ball1, wkt1;
    public int total2, ball2, wkt2;

    /// <summary>
    /// Cached table text per innings, so showInnings can switch views without simulating again.
    /// </summary>
    public string scorecard1;
    public string scorecard2;

    /// <summary>
    /// Shared match state on the MatchDetail object, read for team names, tour, batting slot,
    /// stores and scene changes.
    /// </summary>
    MatchDetail detail;
    /// <summary>
    /// Per-player arrays for both teams; simulateScores writes the rows and submitDetail reads
    /// them.
    /// </summary>
    ScoreCardManager scoreCard;
    /// <summary>
    /// The user's own runs and balls in innings 1; simulateScores takes them off the team total
    /// before it splits the rest.
    /// </summary>
    public InputField myRuns_val;
    public InputField myBall_val;
    /// <summary>
    /// Zero-based row of the user's batter. Start replaces this default with the MatchDetail value
    /// when isSimulatorPlay is set.
    /// </summary>
    int myBatId = 5;

    public GameObject _detailObj;
    /// <summary>
    /// True only when quick play is off and the current tour id is in GoalPlayTours. It controls
    /// the toss window in Start and the exit path in loadNextScene.
    /// </summary>
    bool isGoalShown;
    /// <summary>
    /// Panel filled at the end of submitDetail with the user's runs, balls, strike rate,
    /// man-of-the-match flag, cash and bonus.
    /// </summary>
    public GameObject statsObj;

    public Text stats_run;
    public Text stats_ball;
    public Text stats_SRR;
    public Text stats_mom;
    public Text stats_cash;
    public Text stats_bonus;
    /// <summary>
    /// Tour ids, compared against entry 1 of getCurrentTour(), for which goals are set up.
    /// </summary>
    private string[] GoalPlayTours =
    {
        "div3",
        "div2",
        "div1",
        "div",
    };

    /// <summary>
    /// When isSimulatorPlay is true the lookups run twice. The pair after the block still sets
    /// detail and scoreCard when simulator play is off, so featchResult and submitDetail can use
    /// them either way.
    /// </summary>
    void Start()
    {
        if (isSimulatorPlay)
        {
            _detailObj = GameObject.Find("MatchDetail");
            detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
            scoreCard = GameObject.Find("MatchDetail").GetComponent<ScoreCardManager>();
            scoreCard.resetAll();
            myBatId = detail.myBat_id;

            // This must run after detail is set, because isGoalPlay reads the tour and the
            // quick-play flag from it and sets isGoalShown, which is tested just below.
            isGoalPlay();


            if (isGoalShown)
            {
                tossWindows.SetActive(true);

                // A goal innings value of 0 means the opposing team bats first; any other value
                // puts the user's team in first.
                if (detail._goalObj.getmyInnGoal(detail.getCurrentTour()[1], detail.myCurrentMatch) == 0)
                {
                    tossText.text = detail.getOppTeamName() + " Won the Toss and Elected to Bat First";
                }
                else
                {
                    tossText.text = detail.getMyteamName() + " Won the Toss and Elected to Bat First";
                }
                tossText.text += "\n goal team = " + detail._goalObj.getTeamGoal(detail.getCurrentTour()[1], detail.myCurrentMatch);
                tossText.text += "\n goal player = " + detail._goalObj.getPlayerGoal(detail.getCurrentTour()[1], detail.myCurrentMatch);
                tossText.text += "\n goal overEnter = " + detail._goalObj.getOverEnter(detail.getCurrentTour()[1], detail.myCurrentMatch);
                tossText.text += "\n goal wicket loss = " + detail._goalObj.getWicketLoss(detail.getCurrentTour()[1], detail.myCurrentMatch);
                tossText.text += "\n goal walkin = " + detail._goalObj.getWalkinGoal(detail.getCurrentTour()[1], detail.myCurrentMatch);

                // Goal values prefill the inputs: the user's team total comes from the walk-in
                // goal, the opposing total from the team goal and the lost wickets from the
                // wicket-loss goal. The user's own runs and balls start at 0.
                myTeamScores.text = detail._goalObj.getWalkinGoal(detail.getCurrentTour()[1], detail.myCurrentMatch).ToString();
                oppTeamScores.text = detail._goalObj.getTeamGoal(detail.getCurrentTour()[1], detail.myCurrentMatch).ToString();

                myTeamWkts.text = detail._goalObj.getWicketLoss(detail.getCurrentTour()[1], detail.myCurrentMatch).ToString();
                myBall_val.text = "0";
                myRuns_val.text = "0";
                // Unity's integer Random.Range excludes its upper bound, so the opposing side
                // loses 7, 8 or 9 wickets.
                oppTeamWkts.text = UnityEngine.Random.Range(7, 10).ToString();
            }
        }
        detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        scoreCard = GameObject.Find("MatchDetail").GetComponent<ScoreCardManager>();
    }

    /// <summary>
    /// Sets isGoalShown by matching the current tour id against GoalPlayTours, then asks the goals
    /// component on the MatchDetail object to load goal details for this object. In quick play it
    /// does neither, so isGoalShown keeps its earlier value.
    /// </summary>
    public void isGoalPlay()
    {
        bool isGoalPlay = false;

        // Unity's bool test on a component is false when it is missing or destroyed, so the lookup
        // runs again when detail is unset.
        if (!detail)
        {
            _detailObj = GameObject.Find("MatchDetail");
            detail = _detailObj.GetComponent<MatchDetail>();
        }
        if (!detail.isquickplay)
        {

            for (int i = 0; i < GoalPlayTours.Length; i++)
            {
                if (GoalPlayTours[i] == detail.getCurrentTour()[1])
                {
                    isGoalPlay = true;
                }
            }
            isGoalShown = isGoalPlay;
            _detailObj.GetComponent<goals>().getAllGoalDetail(this.gameObject);
        }


    }
    /// <summary>
    /// Passes a goals instance on to the gameMessages component on this object, which loadNextScene
    /// later shows.
    /// </summary>
    public void setGoalComponent(goals val)
    {
        this.gameObject.GetComponent<gameMessages>().goal_obj = val;
    }

    /// <summary>
    /// Splits an innings total over 11 rows. The first wkt+2 rows share runs and balls evenly, one
    /// random row takes the remainder, and a second pass trades shares between pairs of rows at
    /// random. Two rows are marked Not Out, and rows after wkt+1 stay at zero. For innings 1 the
    /// user's row keeps the typed figures and is left out of both the split and the trades.
    /// </summary>
    public void simulateScores(int total, int balls, int wkt, int inn)
    {
        int isinsufficient = 0;
        int isInsufficientOpt = 0;

        string[] playerNames = new string[11];
        int[] player_ball = new int[11];
        int[] player_runs = new int[11];
        string[] out_state = new string[11];

        // Default not-out rows are the last man, wkt+1, and a random earlier row in 0..wkt-1.
        // Range(0, 0) gives 0 when no wicket fell.
        isInsufficientOpt = wkt + 1;
        isinsufficient = Random.Range(0, wkt);
        // The wkt dismissed batters plus two not-out batters share the innings, so the divisor is
        // wkt+2. For example, total 152, balls 120 and wkt 4 start rows 0..5 on 25 runs and 20
        // balls each, and the remainder of 2 runs goes to the extrarun row.
        int avgball = total / (wkt + 2);
        int avgestball = balls / (wkt + 2);

        // Range(0, 1) can only return 0, so row 0 takes the remainder unless more than two wickets
        // fell; then it is one of rows 0..3.
        int extrarun = Random.Range(0, 1);
        if (wkt > 2)
        {
            extrarun = Random.Range(0, 4);
        }

        int myRuns = 0;
        int myBall = 0;

        // For the user's team, the typed score comes off first and the rest is split over wkt+1
        // rows, because the user's row is skipped below. For example, total 160 with 40 typed runs
        // and wkt 5 leaves 120 runs over 6 rows, 20 each.
        if (inn == 1)
        {
            myRuns = int.Parse(myRuns_val.text);
            myBall = int.Parse(myBall_val.text);

            total -= myRuns;
            balls -= myBall;


            avgball = total / (wkt + 1);
            avgestball = balls / (wkt + 1);


            // With the toggle on, the user's row is made Not Out together with the last man,
            // wkt+1, in place of the random earlier row. If the user is that last man, the
            // defaults set above stay.
            if (myOutState.isOn)
            {
                if (wkt + 1 != myBatId)
                {
                    isInsufficientOpt = myBatId;
                    isinsufficient = wkt + 1;

                }
            }
            else
            {
                // With the toggle off, the not-out rows are moved so that neither lands on the
                // user's row: wkt+1 falls back to wkt, and wkt-1 falls back to wkt-2.
                if (wkt + 1 != myBatId)
                {
                    isInsufficientOpt = wkt + 1;
                }
                else
                {
                    isInsufficientOpt = wkt;
                }
                if (wkt - 1 != myBatId)
                {
                    isinsufficient = wkt - 1;
                }
                else
                {
                    isinsufficient = wkt - 2;
                }
            }


        }
        for (int i = 0; i < 11; i++)
        {
            playerNames[i] = "Player " + (i + 1);
            if (isSimulatorPlay)
            {
                if (inn == 1)
                {
                    // Real squad names replace the placeholders; the arrays are indexed by batting
                    // row.
                    playerNames[i] = scoreCard.playerName_myteam[i];
                }
                else
                {
                    playerNames[i] = scoreCard.playerName_oppteam[i];
                }
            }
            // Only rows 0..wkt+1 bat. Later rows keep 0 runs, 0 balls and no out text.
            if (i < wkt + 2)
            {
                if (inn != 1 || myBatId != i)
                {

                    // The remainder uses the same divisor as the averages, so the rows add up to
                    // the total.
                    if (i == extrarun)
                    {
                        player_runs[i] = avgball + total % (inn == 1 ? wkt + 1 : wkt + 2);
                        player_ball[i] = avgestball + balls % (inn == 1 ? wkt + 1 : wkt + 2);
                    }
                    else
                    {
                        player_runs[i] = avgball;
                        player_ball[i] = avgestball;
                    }
                }
                else
                {
                    // The user's row takes the typed figures and is written straight to the
                    // scorecard, because the second pass skips it.
                    player_runs[i] = myRuns;
                    player_ball[i] = myBall;

                    scoreCard.Score_myteam[i] = player_runs[i];
                    scoreCard.BallCount_myteam[i] = player_ball[i];
                }
                if (i == isinsufficient || i == isInsufficientOpt)
                {
                    out_state[i] = "Not Out";
                }
                else
                {
                    out_state[i] = "Out";
                }
            }

        }

        // Each batting row i up to wkt trades a share of runs and balls with a random later
        // partner. Whatever row i gains, the partner loses, so the innings totals do not change.
        for (int i = 0; i < 11; i++)
        {
            if (i <= wkt)
            {
                if (inn != 1 || myBatId != i)
                {

                    //Random count
                    int outSln = Random.Range(0, 100);
                    // Range excludes its upper bound, so the partner is one of rows i+1..wkt; for
                    // i == wkt it is wkt+1, the last man. Min keeps the index inside the 11-row
                    // arrays.
                    int partnerBoundCount= Mathf.Min(Random.Range(i + 1, wkt + 1), 10);
                    // Pointing the trade at row i itself makes it net to zero, so the user's typed
                    // figures are not changed.
                    if (partnerBoundCount == myBatId && inn == 1)
                    {
                        partnerBoundCount = i;
                    }

                    int batRuns = 0, ballRed = 0;
                    // Not-out rows draw 60..99, so they can fall only in the two bands where row i
                    // gains.
                    if (i == isinsufficient || i == isInsufficientOpt)
                    {
                        outSln = Random.Range(60, 100);
                    }
                    // Below 26, row i gives away 50-99% of its own figures; below 51, 0-49%; below
                    // 75, it takes 50-99% of the partner's; otherwise 0-49%. For example, 25 runs
                    // and 20 balls with percent 60 give batRuns -15 and ballRed -12, so row i ends
                    // on 10 and 8 and the partner gains 15 and 12.
                    if (outSln < 26)
                    {
                        int percent = Random.Range(50, 100);
                        // With one ball or fewer, the whole of the row's figures move instead of a
                        // percentage.
                        if (player_ball[i] > 1)
                        {
                            batRuns = (player_runs[i] * percent) / 100 * -1;
                            ballRed = (player_ball[i] * percent) / 100 * -1;
                        }
                        else
                        {
                            batRuns = (player_runs[i]) * -1;
                            ballRed = (player_ball[i]) * -1;
                        }

                    }
                    else if (outSln < 51)
                    {
                        int percent = Random.Range(0, 50);
                        if (player_ball[i] > 1)
                        {
                            batRuns = (player_runs[i] * percent) / 100 * -1;
                            ballRed = (player_ball[i] * percent) / 100 * -1;
                        }
                        else
                        {
                            batRuns = (player_runs[i]) * -1;
                            ballRed = (player_ball[i]) * -1;
                        }
                    }
                    else if (outSln < 75)
                    {
                        int percent = Random.Range(50, 100);
                        if (i - 1 > wkt)
                        {
                            percent = Random.Range(80, 100);
                        }
                        // In these bands the shares come from the partner's row and are positive,
                        // so row i gains them.
                        if (player_ball[partnerBoundCount] > 1)
                        {
                            batRuns = (player_runs[partnerBoundCount] * percent) / 100;
                            ballRed = (player_ball[partnerBoundCount] * percent) / 100;
                        }
                        else
                        {
                            batRuns = (player_runs[partnerBoundCount]);
                            ballRed = (player_ball[partnerBoundCount]);
                        }

                    }
                    else
                    {
                        int percent = Random.Range(0, 50);
                        if (i - 1 > wkt)
                        {
                            percent = Random.Range(80, 100);
                        }
                        if (player_ball[partnerBoundCount] > 1)
                        {
                            batRuns = (player_runs[partnerBoundCount] * percent) / 100;
                            ballRed = (player_ball[partnerBoundCount] * percent) / 100;
                        }
                        else
                        {
                            batRuns = (player_runs[partnerBoundCount]);
                            ballRed = (player_ball[partnerBoundCount]);
                        }
                    }

                    // Both deltas are added to row i and taken from the partner, so runs and balls
                    // are conserved across the pair.
                    player_ball[i] = player_ball[i] + ballRed;
                    player_runs[i] = player_runs[i] + batRuns;

                    player_ball[partnerBoundCount] = player_ball[partnerBoundCount] - ballRed;
                    player_runs[partnerBoundCount] = player_runs[partnerBoundCount] - batRuns;
                    // Row i is final at this point, because later trades only pick partners above
                    // their own row. The partner is written when its own turn comes or in the step
                    // after the loop.
                    if (isSimulatorPlay)
                    {

                        if (inn == 1)
                        {
                            scoreCard.Score_myteam[i] = player_runs[i];
                            scoreCard.BallCount_myteam[i] = player_ball[i];
                        }
                        else
                        {
                            scoreCard.Score_oppteam[i] = player_runs[i];
                            scoreCard.BallCount_oppteam[i] = player_ball[i];
                        }
                    }
                }

            }

        }
        // The last man in (row wkt+1) is neither i nor a partner in the pass above, so his row is
        // copied here.
        if (isSimulatorPlay && wkt + 1 < 11)
        {
            if (inn == 1)
            {
                scoreCard.Score_myteam[wkt + 1] = player_runs[wkt + 1];
                scoreCard.BallCount_myteam[wkt + 1] = player_ball[wkt + 1];
            }
            else
            {
                scoreCard.Score_oppteam[wkt + 1] = player_runs[wkt + 1];
                scoreCard.BallCount_oppteam[wkt + 1] = player_ball[wkt + 1];
            }
        }

        scoreTxt.text = "playerName \t\t\t\t Out state \t\t\t\t Runs \t\t\t\t Balls \n";

        for (int i = 0; i < 11; i++)
        {
            scoreTxt.text += playerNames[i] + " \t\t\t\t " + out_state[i] + "\t\t\t\t " + player_runs[i] + "\t\t\t\t" + player_ball[i] + "\n";
        }
        // The header uses the total, wicket and ball fields set by featchResult, not this method's
        // parameters. The finished table is cached for showInnings.
        if (inn == 1)
        {
            team_Runs.text = "Team1 \t\t\t" + total1 + "\t\t" + wkt1 + "\t\t" + ball1;
            scorecard1 = scoreTxt.text;
        }
        else
        {
            team_Runs.text = "Team2 \t\t\t" + total2 + "\t\t" + wkt2 + "\t\t" + ball2;
            scorecard2 = scoreTxt.text;
        }

        if (isSimulatorPlay)
        {
            if (inn == 1)
            {
                // Replaces the capitalised Team1 and Team2 labels, while featchResult and
                // showInnings replace the lower-case team1 and team2.
                team_Runs.text = team_Runs.text.Replace("Team1", detail.getMyteamName());
            }
            else
            {
                team_Runs.text = team_Runs.text.Replace("Team2", detail.getOppTeamName());
            }
        }
    }

    /// <summary>
    /// Reads both innings from the inputs, words the result, then simulates innings 1 and innings 2
    /// in that order. Non-numeric input makes int.Parse throw before anything is simulated.
    /// </summary>
    public void featchResult()
    {
        total1 = int.Parse(myTeamScores.text);
        total2 = int.Parse(oppTeamScores.text);

        wkt1 = int.Parse(myTeamWkts.text);
        wkt2 = int.Parse(oppTeamWkts.text);
        // Both innings are given the match's full overs.
        ball1 = detail.getMaxOver() * 6;
        ball2 = ball1;

        // When the user's team batted first, it wins by the run gap; otherwise, equal totals
        // included, the other side wins by 10 minus its wickets lost. Chasing reverses the roles:
        // for example, 180 against 150 with 4 user wickets lost reads as a 6-wicket win.
        if (isFirstBat)
        {
            if (int.Parse(myTeamScores.text) > int.Parse(oppTeamScores.text))
            {
                results.text = detail.getMyteamName() +
                    " win by " +
                    (int.Parse(myTeamScores.text) - int.Parse(oppTeamScores.text)) +
                    " runs";
            }
            else
            {
                results.text = detail.getOppTeamName() +
                    " win by " +
                    (10 - int.Parse(oppTeamWkts.text)) +
                    " wkts";
            }
        }
        else
        {
            if (int.Parse(myTeamScores.text) < int.Parse(oppTeamScores.text))
            {
                results.text = detail.getOppTeamName() +
                    " win by " +
                    (int.Parse(oppTeamScores.text) - int.Parse(myTeamScores.text)) +
                    " runs";
            }
            else
            {
                results.text = detail.getMyteamName() +
                    " win by " +
                    (10 - int.Parse(myTeamWkts.text)) +
                    " wkts";
            }
        }

        if (isSimulatorPlay)
        {
            team_Runs.text = team_Runs.text.Replace("team1", detail.getMyteamName());
            team_Runs.text = team_Runs.text.Replace("team2", detail.getOppTeamName());
        }
        // The wicket count is raised only after the result is worded, so that the user's row is
        // among the batters. For myBatId 5 and 3 typed wickets it becomes 7, capped at 10, and
        // this raised value is what simulateScores and the header use.
        if (wkt1 < myBatId + 1)
        {
            wkt1 = myBatId + 2;
            if (wkt1 > 10)
            {
                wkt1 = 10;
            }
        }
        simulateScores(total1, ball1, wkt1, 1);
        simulateScores(total2, ball2, wkt2, 2);

    }

    /// <summary>
    /// Switches the shown table to a cached innings: 1 picks the user's team, and any other value
    /// picks the opposing side.
    /// </summary>
    public void showInnings(int val)
    {
        if (val == 1)
        {
            team_Runs.text = "team1 \t\t\t" + total1 + "\t\t" + wkt1 + "\t\t" + ball1;
            scoreTxt.text = scorecard1;
        }
        else
        {
            team_Runs.text = "team2 \t\t\t" + total2 + "\t\t" + wkt2 + "\t\t" + ball2;
            scoreTxt.text = scorecard2;
        }

        if (isSimulatorPlay)
        {
            team_Runs.text = team_Runs.text.Replace("team1", detail.getMyteamName());
            team_Runs.text = team_Runs.text.Replace("team2", detail.getOppTeamName());
        }

    }

    /// <summary>
    /// Commits the simulated match. It copies the totals to the scorecard, updates season and
    /// fixture stores, saves the user's batting record, captaincy counters, inventory, cash, news
    /// and star and skill progress, then fills the stats panel. It reads total1, ball1 and wkt1 and
    /// the rows simulateScores wrote, so featchResult must run first.
    /// </summary>
    public void submitDetail()
    {
        string teamName = string.Empty;
        string oppteamName = string.Empty;
        string man_Of_Match = string.Empty;

        scoreCard.myTotal = total1;
        scoreCard.mytotalBall = ball1;
        scoreCard.myWkt = wkt1;

        scoreCard.oppTotal = total2;
        scoreCard.opptotalBall = ball2;
        scoreCard.oppWkt = wkt2;
        // GetInt returns 0 for an unset key, so the first call stores -1.
        PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);

        List<string[]> values = new List<string[]>();

        int newmyscores = scoreCard.myTotal;

        int newoppTotal = scoreCard.oppTotal;


        // Season run tallies are kept only for league, semi-final and final matches, and the
        // user's own row is left out of the team's tally.
        if (detail.isLeague || detail.isfinal || detail.issemifinal)
        {
            for (int i = 0; i < 11; i++)
            {
                detail.seasonObj.playerRuns[detail.oppTeamStoreId][i] += scoreCard.Score_oppteam[i];
                if (detail.myBat_id != i)
                {
                    detail.seasonObj.playerRuns[detail.myTeamStoreId][i] += scoreCard.Score_myteam[i];
                }
            }

            detail.seasonObj.updatePlayerScores();
        }

        // Totals alone decide the winner and wickets play no part; equal totals go to the tie
        // branch.
        if (newmyscores > newoppTotal)
        {
            detail.isMyteamWin = true;

            PlayerPrefs.SetInt("continuousMatchwin", PlayerPrefs.GetInt("continuousMatchwin", 0) + 1);
            PlayerPrefs.SetInt("continuousOppMatchwin", 0);

            // The winning side's rows become [name, runs, balls] entries; getArrangeList sorts
            // them by runs, so entry 0 names the man of the match.
            try
            {
                for (int index = 0; index < scoreCard.playerName_myteam.Length; index++)
                {
                    string[] plArray = new string[3];
                    plArray[0] = scoreCard.playerName_myteam[index];
                    plArray[1] = scoreCard.Score_myteam[index].ToString();
                    plArray[2] = scoreCard.BallCount_myteam[index].ToString();
                    values.Add(plArray);
                }
            }
            catch (System.Exception e)
            {
                Debug.Log(e);
            }

            // The stage flags choose which fixture update pair is called; a match with none of the
            // three flags set updates no fixture.
            if (detail.isLeague)
            {
                detail.fixtureObj.updateValues(detail.getMyteamName() + " Won the Toss", detail.getMyteamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture();
            }
            else if (detail.issemifinal)
            {
                detail.fixtureObj.updateValues_semiFinal(detail.getMyteamName() + " Won the Toss", detail.getMyteamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture_semifinal();
            }
            else if (detail.isfinal)
            {
                detail.fixtureObj.updateValues_Final(detail.getMyteamName() + " Won the Toss", detail.getMyteamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture_final();
            }
            teamName = detail.getMyteamName();
            man_Of_Match = getArrangeList(values, 1)[0][0];
            oppteamName = detail.getOppTeamName();

        }
        else if (newmyscores < newoppTotal)
        {
            detail.isMyteamWin = false;

            PlayerPrefs.SetInt("continuousMatchwin", 0);
            PlayerPrefs.SetInt("continuousOppMatchwin", PlayerPrefs.GetInt("continuousOppMatchwin", 0) + 1);

            for (int index = 0; index < 11; index++)
            {
                string[] plArray = new string[3];
                plArray[0] = scoreCard.playerName_oppteam[index];
                plArray[1] = scoreCard.Score_oppteam[index].ToString();
                plArray[2] = scoreCard.BallCount_oppteam[index].ToString();
                values.Add(plArray);
            }
            if (detail.isLeague)
            {
                detail.fixtureObj.updateValues(detail.getMyteamName() + " Won the Toss", detail.getOppTeamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture();
            }
            else if (detail.issemifinal)
            {
                detail.fixtureObj.updateValues_semiFinal(detail.getMyteamName() + " Won the Toss", detail.getOppTeamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture_semifinal();
            }
            else if (detail.isfinal)
            {
                detail.fixtureObj.updateValues_Final(detail.getMyteamName() + " Won the Toss", detail.getOppTeamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture_final();
            }
            teamName = detail.getOppTeamName();
            man_Of_Match = getArrangeList(values, 1)[0][0];
            oppteamName = detail.getMyteamName();

        }
        else
        {
            for (int index = 0; index < 11; index++)
            {
                string[] plArray = new string[3];
                plArray[0] = scoreCard.playerName_myteam[index];
                plArray[1] = scoreCard.Score_myteam[index].ToString();
                plArray[2] = scoreCard.BallCount_myteam[index].ToString();
                values.Add(plArray);
            }
            if (detail.isLeague)
            {
                // A league tie records "tie" as the winner, while semi-final and final ties pass
                // the user's team as the one that goes through.
                detail.fixtureObj.updateValues("tie", "tie", getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture();
            }
            else if (detail.issemifinal)
            {
                detail.fixtureObj.updateValues_semiFinal("tie", detail.getMyteamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture_semifinal();
            }
            else if (detail.isfinal)
            {
                detail.fixtureObj.updateValues_Final("tie", detail.getMyteamName(), getArrangeList(values, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                detail.fixtureObj.updateFixture_final();
            }
            teamName = "Tie";
            man_Of_Match = getArrangeList(values, 1)[0][0];
            oppteamName = "Tie";
        }




        // The milestone flags are exclusive: 100 or more sets is_double_Century, 50 to 99 sets
        // is_century and 30 to 49 sets is_half_century.
        int is_half_century = 0;
        int is_century = 0;
        int is_double_Century = 0;
        if (scoreCard.Score_myteam[detail.myBat_id] >= 100)
        {
            is_double_Century = 1;
        }
        else if (scoreCard.Score_myteam[detail.myBat_id] >= 50)
        {
            is_century = 1;
        }
        else if (scoreCard.Score_myteam[detail.myBat_id] >= 30)
        {
            is_half_century = 1;
        }

        ArrayList sampledatas = new ArrayList();

        // is_win is sent as 1 whatever the result.
        string is_win = "1";
        string is_bat = "0";
        string is_player_of_match = "0";
        string is_out = "0";

        // The flag becomes 1 when the user's dismissal entry is "notout" or empty.
        if (scoreCard.WktDetail_myteam[detail.myBat_id] == "notout" || scoreCard.WktDetail_myteam[detail.myBat_id] == string.Empty)
        {
            is_out = "1";
        }

        // The user is man of the match only if the top scorer's name equals theirs and their team
        // won or tied; the names are compared as strings.
        if (man_Of_Match == scoreCard.playerName_myteam[detail.myBat_id])
        {
            if (teamName == "Tie" || teamName == detail.getMyteamName())
            {
                is_player_of_match = "1";
            }
        }

        // Set when the user's row falls within the wkt+2 rows that batted; for 4 wickets that is
        // rows 0..5.
        if (scoreCard.myWkt + 2 > detail.myBat_id)
        {
            is_bat = "1";
        }
        // Eighteen fields in a fixed order for the season store. The two empty strings are blank
        // slots, and the user's innings-1 runs appear twice.
        sampledatas.Add(new string[]{
            detail.profileId,
            scoreCard.getTournameforsave_save(),
            scoreCard.Score_myteam[detail.myBat_id].ToString(),
            scoreCard.BallCount_myteam[detail.myBat_id].ToString(),
            scoreCard.fourCount_myteam[detail.myBat_id].ToString (),
            scoreCard.sixCount_myteam[detail.myBat_id].ToString (),
            is_half_century.ToString (),
            is_century.ToString (),
            is_double_Century.ToString (),
            scoreCard.WktCount_myteam[detail.myBat_id].ToString (),
            scoreCard.Bowl_BallCount_myteam[detail.myBat_id].ToString(),
            is_win,
            is_out,
            string.Empty,
            string.Empty,
            is_player_of_match,
            scoreCard.Score_myteam[detail.myBat_id].ToString(),
            is_bat});
        detail.seasonObj.addDatastoSeason(sampledatas);
        // The log line leaves out the two blank slots.
        Debug.Log(detail.profileId + "," + scoreCard.getTournameforsave_save() + "," + scoreCard.Score_myteam[detail.myBat_id].ToString() + "," + scoreCard.BallCount_myteam[detail.myBat_id].ToString() + "," +
             scoreCard.fourCount_myteam[detail.myBat_id].ToString() + "," +
            scoreCard.sixCount_myteam[detail.myBat_id].ToString() + "," +
            is_half_century.ToString() + "," +
            is_century.ToString() + "," +
            is_double_Century.ToString() + "," +
            scoreCard.WktCount_myteam[detail.myBat_id].ToString() + "," +
            scoreCard.Bowl_BallCount_myteam[detail.myBat_id].ToString() + "," +
            is_win + "," +
            is_out + "," +
            is_player_of_match + "," +
             scoreCard.Score_myteam[detail.myBat_id].ToString() + "," +
            is_bat);
        string[] updateColoumn = new string[] { "tour_id", "cap_match", "bat_match", "cap_count_overall" };
        // The remaining captaincy and batting-order match counts go down by one and stop at 0, and
        // the overall captaincy count goes up. The four values are saved to the capton table,
        // keyed by tour.
        scoreCard.capton_match_Count--;
        if (scoreCard.capton_match_Count < 0)
            scoreCard.capton_match_Count = 0;
        scoreCard.capton_match_Count_overall++;
        scoreCard.batorder_match_Count--;
        if (scoreCard.batorder_match_Count < 0)
            scoreCard.batorder_match_Count = 0;

        detail.UpdateTable("capton", scoreCard.getTournameforsave_save(), string.Empty, updateColoumn, new string[] {
            scoreCard.getTournameforsave_save().ToString() ,
            scoreCard.capton_match_Count.ToString(),
            scoreCard.batorder_match_Count.ToString (),
            scoreCard.capton_match_Count_overall.ToString() });



        // Bats with an index above 2 are logged as a used kit, with the time, bat name and a match
        // line.
        if (detail.myInventry.myCurrentBat > 2)
        {
            detail.InsertInto("Item Used", "Kits", System.DateTime.Now.ToString("dd-MM-yyyy/ HH:mm:ss"),
                new string[] { "Time", "Kit Name", "Desc" },
                new string[] { System.DateTime.Now.ToString(), detail.myInventry.batName[detail.myInventry.myCurrentBat], detail.getMyteamName() + " VS " + detail.getOppTeamName() + " In " + detail.getCurrentTour()[1] + " Scores " + scoreCard.Score_myteam[detail.myBat_id]});
        }


        // A spare match-bending charge is used first; only without one does the match cost 40
        // energy.
        if (detail.myInventry.energyMatchBending > 0)
        {
            detail.myInventry.energyMatchBending--;
        }
        else
        {
            detail.myInventry.energyCount -= 40;
        }
        // Each match uses one of the current bat's uses; in the selection tour, bats 0 and 4 are
        // set back to 5.
        detail.myInventry.batCount[detail.myInventry.myCurrentBat]--;
        if (detail.Scores.getTournameforsave_save() == "selection")
        {
            detail.myInventry.batCount[0] = 5;
            detail.myInventry.batCount[4] = 5;
        }
        detail.myInventry.isShow_detail = false;
        // Pay comes from the finance store for this tour and the user's innings-1 runs. For
        // example, 250 earned as man of the match adds 25 more, 275 in all.
        int cashEarned = detail._finance.getFinanceForMatch(false, detail.getCurrentTour()[1], scoreCard.Score_myteam[detail.myBat_id], 1);
        // As after a played match, the man of the match gets a tenth of the pay on top.
        int momEarned = is_player_of_match == "1" ? cashEarned / 10 : 0;
        detail.myInventry.Cash += cashEarned + momEarned;

        detail.myInventry.updateCurrentBattoCareer();

        ArrayList datas_news = new ArrayList();


        datas_news.Add(new string[]{
                    detail.currentProfile,      // user profile id
                    "y",        // upadte status
                    "match",        // Table Id
                    teamName,       // team
                    oppteamName,        // opp team
                    man_Of_Match,       // man of match
                    detail.getMyteamName() + " Won the Toss",       // message to display
                    scoreCard.Score_myteam[detail.myBat_id].ToString(),
                    "y",        // is crieket series
                    detail.getMyteamName(),     // country name
                    detail.getOppTeamName(),        // Oppt Country
                    scoreCard.getTournameforsave_save(),        // Series Name
                    detail.myInnings.ToString(),        // inn
                    scoreCard.myTotal.ToString(),       // myScore
                    scoreCard.oppTotal.ToString(),      // OppScore
                    "*"
        });
        detail.setNews(datas_news);
        // A new starLevelCalculeter is added on every submit, and GetComponent below returns the
        // first one on the object.
        this.gameObject.AddComponent<starLevelCalculeter>();

        // All four branches pass the runs over both innings; the second argument is true for man
        // of the match, and the third is true when is_out is not 1.
        if (is_out == "1" && is_player_of_match == "1")
        {
            this.gameObject.GetComponent<starLevelCalculeter>().startSalculate(scoreCard.Score_myteam[detail.myBat_id] + scoreCard.Score_myteam_inn2[detail.myBat_id], true, false, detail.sponsors);
        }
        else if (is_out == "1")
        {
            this.gameObject.GetComponent<starLevelCalculeter>().startSalculate(scoreCard.Score_myteam[detail.myBat_id] + scoreCard.Score_myteam_inn2[detail.myBat_id], false, false, detail.sponsors);
        }
        else if (is_player_of_match == "1")
        {
            this.gameObject.GetComponent<starLevelCalculeter>().startSalculate(scoreCard.Score_myteam[detail.myBat_id] + scoreCard.Score_myteam_inn2[detail.myBat_id], true, true, detail.sponsors);
        }
        else
        {
            this.gameObject.GetComponent<starLevelCalculeter>().startSalculate(scoreCard.Score_myteam[detail.myBat_id] + scoreCard.Score_myteam_inn2[detail.myBat_id], false, true, detail.sponsors);
        }
        // Skill progress uses the same runs over both innings.
        detail.skilCal.addSkilsAndUpdate(scoreCard.Score_myteam[detail.myBat_id] + scoreCard.Score_myteam_inn2[detail.myBat_id], 0, 10);
        statsObj.SetActive(true);
        stats_run.text = scoreCard.Score_myteam[detail.myBat_id].ToString();
        stats_ball.text = scoreCard.BallCount_myteam[detail.myBat_id].ToString();
        // This is the strike rate to two decimals. For example, 45 runs off 30 balls gives 450000
        // / 30 = 15000, and 15000 / 100 = 150. No balls faced gives 0.
        int balls = scoreCard.BallCount_myteam[detail.myBat_id];
        stats_SRR.text = (balls > 0 ? scoreCard.Score_myteam[detail.myBat_id] * 10000 / balls / 100f : 0f).ToString();
        stats_mom.text = is_player_of_match == "1" ? "YES" : "NO";
        stats_cash.text = cashEarned.ToString();
        stats_bonus.text = momEarned.ToString();
    }


    /// <summary>
    /// Without goals, the match ends at the main menu. With goals, the gameMessages panel is shown
    /// in end mode for the current match, with the match detail, and takes over from there.
    /// </summary>
    public void loadNextScene()
    {
        if (!isGoalShown)
            loadmainmenu();
        else
        {
            this.gameObject.GetComponent<gameMessages>().msg_parent.SetActive(true);
            this.gameObject.GetComponent<gameMessages>().isEnd = true;
            this.gameObject.GetComponent<gameMessages>()._detailObj = detail;
            this.gameObject.GetComponent<gameMessages>().showMessage(detail.myCurrentMatch);

        }
    }
    public void loadmainmenu()
    {
        if (detail.lastClicked == "career" && detail.getCurrentTour()[1] == "selection")
        {
            // The selection trial is over: the career goes on to the Div3 clubs' offers.
            detail.Update_currentTour("div3", string.Empty);
        }
        detail.setNextScene("MainMenu");
        detail.loadStart();
    }


    /// <summary>
    /// Sorts the list in place by the integer in column id, highest first, and returns the same
    /// list. Each pass i keeps swapping a larger later entry into slot i: for example, runs 30, 45,
    /// 12 become 45, 30, 12. Because equal values never swap, a tie for the top score goes to the
    /// earliest row.
    /// </summary>
    List<string[]> getArrangeList(List<string[]> val, int id)
    {
        List<string[]> tempList = val;

        for (int i = 0; i < tempList.Count; i++)
        {
            string[] tempVal = tempList[i];
            for (int j = i + 1; j < tempList.Count; j++)
            {
                string[] newTempVal = tempList[j];

                // int.Parse throws if a column holds anything but a whole number.
                if (int.Parse(tempVal[id]) < int.Parse(newTempVal[id]))
                {
                    string[] myChange = tempList[i];
                    tempList[i] = tempList[j];
                    tempList[j] = myChange;
                    tempVal = tempList[i];
                }
            }
        }
        return tempList;
    }
}
