/*
 * Fills a scorecard panel for one innings of a match and, when the panel is the final one, settles
 * the match and saves the player's career record for it. OnEnable takes the ScoreCard and
 * MatchDetail from the GameManager, clears every batting and bowling text slot, draws the innings
 * in innShown and sets the previous and next buttons. showOtherInn moves through the innings of a
 * Test and redraws. showInningsDetail picks first-innings or second-innings score arrays by
 * innings number and by which side batted, builds rows of text, sorts them highest first and
 * writes the top rows into the slots. The result block and the career save block run once per
 * component instance, guarded by isSettled and isAddDetail, so later redraws only repaint the
 * scorecard.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// The slot arrays are filled in pairs by index. batsmanRun must be at least as long as
/// battsmanNam, and bowlerRun and bowlerOver at least as long as bowlerName.
/// </summary>
public class showInningsSummary : MonoBehaviour {
	/// <summary>
	/// Source of the ScoreCard and MatchDetail_val that every draw reads; both are fetched again on
	/// each enable and on each redraw.
	/// </summary>
	public GameManager manager;
	public Text tossDetail;
	public Image battingFlag;
	public Image bowlingFlag;
	/// <summary>
	/// Slot i of battsmanNam gets a batter's name and slot i of batsmanRun gets "runs(balls)".
	/// Every slot is written on each draw, so the sorted batting rows must number at least as many
	/// as the slots.
	/// </summary>
	public Text[] battsmanNam;
	public Text[] batsmanRun;
	/// <summary>
	/// Bowler slots are filled only for bowlers with at least one ball bowled, and no more than
	/// four are filled per draw; the rest keep the empty text that OnEnable set.
	/// </summary>
	public Text[] bowlerName;
	public Text[] bowlerRun;
	public Text[] bowlerOver;
	public Text battingTottal;
	public Text BowlingTottal;
	/// <summary>
	/// Set to "MOM : " followed by the top name from the combined-innings ordering when the match
	/// is settled.
	/// </summary>
	public Text MOM;
	/// <summary>
	/// Total shows "runs/wickets" and balls shows overs as "overs.balls"; both are written only
	/// when Total is assigned.
	/// </summary>
	public Text Total;
	public Text balls;
	/// <summary>
	/// Cached from the manager in OnEnable and refreshed at the start of every showInningsDetail
	/// call.
	/// </summary>
	ScoreCardManager scoreCard;
	MatchDetail detail;
	public Text inningsHeading;
	/// <summary>
	/// When true, showInningsDetail also decides the result and saves the match, once per instance.
	/// </summary>
	public bool isfinal;
	/// <summary>
	/// Set by the career save block so the saved record, the cash and the inventory changes are
	/// applied once.
	/// </summary>
	bool isAddDetail;
	/// <summary>
	/// Set as the first step of the result block so fixtures, streaks and pro cash are updated
	/// once.
	/// </summary>
	bool isSettled;
    /// <summary>
    /// Panels and texts for the "procricket" mode: the win or loss panel, the reward on a win and
    /// the entry fee on a loss or a tie.
    /// </summary>
    public GameObject promessageObj, proWin, proLoss;
    public Text proMsg_reward, proMsg_macthfee;


	/// <summary>
	/// Copied from scoreCard.currentInn on each enable; it is the highest innings that showOtherInn
	/// can reach without hiding the next button.
	/// </summary>
	public int CurrentInn;

	public GameObject nextBtn;
	public GameObject prevBtn;
	/// <summary>
	/// The innings on screen. It restarts from innShown on every enable and showOtherInn moves it.
	/// </summary>
	int shownInn;

	public Text Result_txt;

    public bool isfirst = true;
    /// <summary>
    /// The innings drawn when the panel is enabled; 1 unless set from outside.
    /// </summary>
    public int innShown=1;
    /// <summary>
    /// Runs every time the panel becomes active, so navigation always restarts at innShown and the
    /// data is read again.
    /// </summary>
    private void OnEnable()
    {
		
		// References are taken again here because the match may have moved on since the panel was
		// last shown.
		scoreCard = manager.ScoreCard;
		detail = manager.MatchDetail_val;

		CurrentInn = scoreCard.currentInn;

		shownInn = innShown;

		// Clears the slots first. The bowler loop skips bowlers who bowled no balls and stops at
		// four, so slots it doesn't reach would otherwise keep text from an earlier draw.
		for (int i = 0; i < battsmanNam.Length; i++)
		{
			battsmanNam[i].text = string.Empty;
			batsmanRun[i].text = string.Empty;
		}
		for (int i = 0; i < bowlerName.Length; i++)
		{
			bowlerName[i].text = string.Empty;
			bowlerRun[i].text = string.Empty;
			bowlerOver[i].text = string.Empty;
		}

        // A Test gets previous and next buttons for moving between innings. Other formats show one
        // innings with both buttons hidden.
        if (detail.isTestMatch)
        {
            showInningsDetail(innShown);
           // Both buttons are hidden first, then re-enabled only when the conditions below allow
           // it.
           if(nextBtn)
            nextBtn.SetActive(false);

            if (prevBtn)
                prevBtn.SetActive(false);

            // In a Test, going back is offered only when the shown innings is past the first one,
            // and going forward only before the current innings.
            if (shownInn < CurrentInn && nextBtn)
            {
                nextBtn.SetActive(true);
            }
            if (shownInn > 1 && prevBtn)
            {
                prevBtn.SetActive(true);


            }



        }
        else
        {
            // Limited-overs view: one innings, no navigation buttons.
            showInningsDetail(innShown);

            if (nextBtn)
                nextBtn.SetActive(false);

            if (prevBtn)
                prevBtn.SetActive(false);

        }

        



    }
    
	/// <summary>
	/// Hides the in-app message and stores the current local time as text under the PlayerPrefs key
	/// "isAppRate".
	/// </summary>
	public void UserResponse(string option) 
	{
		detail.inGameMessage.HideInAppMessage();
		PlayerPrefs.SetString("isAppRate", System.DateTime.Now.ToString());
	}



	/// <summary>
	/// Adds val to shownInn and redraws; for example 2 + 1 = 3. Both buttons are shown first and
	/// then one is hidden again at an end.
	/// </summary>
	public void showOtherInn(int val)
	{
		shownInn += val;

		if(nextBtn)
		nextBtn.SetActive (true);

		if(prevBtn)
		prevBtn.SetActive (true);

		// At innings 1 nothing comes earlier, so previous is hidden. At CurrentInn nothing later
		// has been played, so next is hidden.
		if (shownInn == 1) 
		{
			if(prevBtn)
			prevBtn.SetActive (false);
		}
		else if (shownInn == CurrentInn) 
		{
			if(nextBtn)
			nextBtn.SetActive (false);
		}
		showInningsDetail (shownInn);
	}
	/// <summary>
	/// Draws innings val, counted from 1. Test innings 3 and 4 read the _inn2 arrays and every
	/// other view reads the first-innings arrays. When isfinal is set, the same call then decides
	/// the result and saves the career record, each once.
	/// </summary>
	public void showInningsDetail(int val)
	{
		// Called at the start of every draw, including each step made by showOtherInn.
		manager.simulationContinue_innEnd ();

		// winner, mom and tossWinner are filled only in the result block below and read by the
		// career save block that follows it.
		string winner = string.Empty;
		string mom = string.Empty;
		string tossWinner = string.Empty; 
		scoreCard = manager.ScoreCard;
		detail = manager.MatchDetail_val;
		// Batting rows hold {name, runs, balls faced}. Bowling rows hold {name, balls bowled, runs
		// conceded, wickets}. The column numbers passed to getArrangeList refer to these layouts:
		// 1 is runs for batting and 3 is wickets for bowling.
		List<string[]> batDetailArr = new List<string[]> ();
		List<string[]> bowlDetailArr = new List<string[]> ();


        // Limited-overs views and Test innings 1 and 2 use the first set of arrays. For example,
        // val 3 in a Test goes to the second-innings branch.
        if (!detail.isTestMatch || val < 3)
        {
            // val counts as the player's side batting when it equals scoreCard.myInn or
            // detail.myLastInnings; any other value shows the opposing side batting.
            if (val == scoreCard.myInn || val == detail.myLastInnings)
            {

                // The heading starts as the toss text; in a Test it is replaced by the team name
                // and "1st Innings".
                if (inningsHeading)
                {
                    inningsHeading.text = detail.toosInfo;
                }
                if (detail.isTestMatch)
                {

                    inningsHeading.text = detail.getMyteamName() + " 1st Innings";
                }
                battingFlag.sprite = detail.getmyFlag();
                bowlingFlag.sprite = detail.getOppFlag();

                // Shown as "runs-wickets", for example 245-7.
                battingTottal.text = scoreCard.myTotal + "-" + scoreCard.myWkt;

                // In a Test any total with fewer than 10 wickets gets the "(Dec)" suffix, for
                // example 245-7(Dec); 312-10 stays plain.
                if (detail.isTestMatch && scoreCard.myWkt < 10)
                {
                    battingTottal.text = scoreCard.myTotal + "-" + scoreCard.myWkt +"(Dec)";
                }

                // Only the first 11 entries are taken, even when the name array is longer.
                for (int i = 0; i < scoreCard.playerName_myteam.Length; i++)
                {
                    if (i < 11)
                    {

                        string[] arr = { scoreCard.playerName_myteam[i], scoreCard.Score_myteam[i].ToString(), scoreCard.BallCount_myteam[i].ToString() };
                        batDetailArr.Add(arr);
                    }
                }
                // oppBowlerIds holds indices into the opposing team's arrays. Name and figures are
                // looked up through each id, so every id must be a valid index into
                // playerName_oppteam and the Bowl_ arrays.
                for (int i = 0; i < scoreCard.oppBowlerIds.Length; i++)
                {
                    if (i < 11)
                    {
               
                        string[] arr = {
		    scoreCard.playerName_oppteam [scoreCard.oppBowlerIds [i]],
		    scoreCard.Bowl_BallCount_oppteam [scoreCard.oppBowlerIds [i]].ToString (),
		    scoreCard.Bowl_run_oppteam [scoreCard.oppBowlerIds [i]].ToString (),
		    scoreCard.WktCount_oppteam [scoreCard.oppBowlerIds [i]].ToString ()
	    };
                        bowlDetailArr.Add(arr);
                    }
                }

                if (Total)
                {
                    Total.text = scoreCard.myTotal + "/" + scoreCard.myWkt;
                    // Balls are turned into overs: 123 balls gives 123 / 6 = 20 and 123 % 6 = 3,
                    // shown as 20.3.
                    balls.text = (scoreCard.mytotalBall / 6) + "." + (scoreCard.mytotalBall % 6);
                }

            }
            else
            {
                if (inningsHeading)
                {
                    inningsHeading.text = detail.toosInfo;
                }
                if (detail.isTestMatch)
                {

                    inningsHeading.text = detail.getOppTeamName() + " 1st Innings";
                }
                battingFlag.sprite = detail.getOppFlag();
                bowlingFlag.sprite = detail.getmyFlag();
                // Same layout as the player's innings, with the roles swapped: the opposing side
                // bats and the player's bowlers come from myBowlerIds.
                battingTottal.text = scoreCard.oppTotal + "-" + scoreCard.oppWkt;

                if (detail.isTestMatch && scoreCard.oppWkt < 10)
                {
                    battingTottal.text = scoreCard.oppTotal + "-" + scoreCard.oppWkt + "(Dec)";
                }
                for (int i = 0; i < scoreCard.playerName_oppteam.Length; i++)
                {
                    if (i < 11)
                    {

                        string[] arr = {
		    scoreCard.playerName_oppteam [i],
		    scoreCard.Score_oppteam [i].ToString (),
		    scoreCard.BallCount_oppteam [i].ToString ()
	    };
                        batDetailArr.Add(arr);
                    }
                }
                for (int i = 0; i < scoreCard.myBowlerIds.Length; i++)
                {
                    if (i < 11)
                    {

                        string[] arr = {
		    scoreCard.playerName_myteam [scoreCard.myBowlerIds [i]],
		    scoreCard.Bowl_BallCount_myteam [scoreCard.myBowlerIds [i]].ToString (),
		    scoreCard.Bowl_run_myteam [scoreCard.myBowlerIds [i]].ToString (),
		    scoreCard.WktCount_myteam [scoreCard.myBowlerIds [i]].ToString ()
	    };
                        bowlDetailArr.Add(arr);
                    }
                }
                if (Total)
                {
                    Total.text = scoreCard.oppTotal + "/" + scoreCard.oppWkt;
                    balls.text = (scoreCard.opptotalBall / 6) + "." + (scoreCard.opptotalBall % 6);
                }

            }

            // Sorts batting rows by runs and bowling rows by wickets, both highest first. The
            // lists are reordered in place.
            batDetailArr = getArrangeList(batDetailArr, 1);
            bowlDetailArr = getArrangeList(bowlDetailArr, 3);
            // Writes one row per slot, top scorer first, as "runs(balls)", for example 64(51).
            for (int i = 0; i < battsmanNam.Length; i++)
            {
                battsmanNam[i].text = batDetailArr[i][0];
                batsmanRun[i].text = batDetailArr[i][1] + "(" + batDetailArr[i][2] + ")";
            }
            // count is the next free bowler slot. Rows with zero balls bowled take no slot, and
            // filling stops once four slots are used.
            int count = 0;
            for (int i = 0; i < bowlDetailArr.Count; i++)
            {
                if (int.Parse(bowlDetailArr[i][1]) > 0)
                {
                    bowlerName[count].text = bowlDetailArr[i][0];
                    bowlerRun[count].text = bowlDetailArr[i][2] + "/" + bowlDetailArr[i][3];
                    // Overs from balls bowled: "38" gives 38 / 6 = 6 and 38 % 6 = 2, shown as 6.2.
                    bowlerOver[count].text = (int.Parse(bowlDetailArr[i][1]) / 6) + "." + (int.Parse(bowlDetailArr[i][1]) % 6);

                    count++;
                }
                if (count >= 4)
                {
                    break;
                }
            }


        }
        else
        {

            // On this branch the match is always a Test and val is 3 or higher. While currentInn
            // is 3, totals can carry "(Dec)" and the heading is set only to the team name.
            // Otherwise the heading starts from the toss text and totals are shown without
            // "(Dec)".
            if (scoreCard.currentInn == 3)
            {

                // The same test on val chooses the batting side as in the first-innings branch.
                // The rows come from the _inn2 arrays.
                if (val == scoreCard.myInn || val == detail.myLastInnings)
                {
                    if (detail.isTestMatch)
                    {
                        inningsHeading.text = detail.getMyteamName() + " 2nd Innings";
                    }
                    battingFlag.sprite = detail.getmyFlag();
                    bowlingFlag.sprite = detail.getOppFlag();
                    // Second-innings total, with "(Dec)" added below when fewer than 10 wickets
                    // fell.
                    battingTottal.text = scoreCard.myTotal_inn2 + "-" + scoreCard.myWkt_inn2;
                    if (detail.isTestMatch && scoreCard.myWkt_inn2 < 10)
                    {
                        battingTottal.text = scoreCard.myTotal_inn2 + "-" + scoreCard.myWkt_inn2 + "(Dec)";
                    }
                    for (int i = 0; i < scoreCard.playerName_myteam.Length; i++)
                    {
                        if (i < 11)
                        {

                            string[] arr = { scoreCard.playerName_myteam[i], scoreCard.Score_myteam_inn2[i].ToString(), scoreCard.BallCount_myteam_inn2[i].ToString() };
                            batDetailArr.Add(arr);
                        }
                    }
                    for (int i = 0; i < scoreCard.oppBowlerIds.Length; i++)
                    {
                        if (i < 11)
                        {

                            string[] arr = {
		    scoreCard.playerName_oppteam [scoreCard.oppBowlerIds [i]],
		    scoreCard.Bowl_BallCount_oppteam_inn2 [scoreCard.oppBowlerIds [i]].ToString (),
		    scoreCard.Bowl_run_oppteam_inn2 [scoreCard.oppBowlerIds [i]].ToString (),
		    scoreCard.WktCount_oppteam_inn2 [scoreCard.oppBowlerIds [i]].ToString ()
	    };
                            bowlDetailArr.Add(arr);
                        }
                    }
                    if (Total)
                    {
                        Total.text = scoreCard.myTotal_inn2 + "/" + scoreCard.myWkt_inn2;
                        balls.text = (scoreCard.mytotalBall_inn2 / 6) + "." + (scoreCard.mytotalBall_inn2 % 6);
                    }

                }
                else
                {

                    battingFlag.sprite = detail.getOppFlag();
                    bowlingFlag.sprite = detail.getmyFlag();
                    battingTottal.text = scoreCard.oppTotal_inn2 + "-" + scoreCard.oppWkt_inn2;
                    if (detail.isTestMatch && scoreCard.oppWkt_inn2 < 10)
                    {
                        battingTottal.text = scoreCard.oppTotal_inn2 + "-" + scoreCard.oppWkt_inn2 + "(Dec)";
                    }
                    if (detail.isTestMatch)
                    {
                        inningsHeading.text = detail.getOppTeamName() + " 2nd Innings";
                    }

                    for (int i = 0; i < scoreCard.playerName_oppteam.Length; i++)
                    {
                        if (i < 11)
                        {

                            string[] arr = { scoreCard.playerName_oppteam[i], scoreCard.Score_oppteam_inn2[i].ToString(), scoreCard.BallCount_oppteam_inn2[i].ToString() };
                            batDetailArr.Add(arr);
                        }
                    }
                    for (int i = 0; i < scoreCard.myBowlerIds.Length; i++)
                    {
                        if (i < 11)
                        {
                            string[] arr = {
		    scoreCard.playerName_myteam [scoreCard.myBowlerIds [i]],
		    scoreCard.Bowl_BallCount_myteam_inn2 [scoreCard.myBowlerIds [i]].ToString (),
		    scoreCard.Bowl_run_myteam_inn2 [scoreCard.myBowlerIds [i]].ToString (),
		    scoreCard.WktCount_myteam_inn2 [scoreCard.myBowlerIds [i]].ToString ()
	    };
                            bowlDetailArr.Add(arr);
                        }
                    }
                    if (Total)
                    {
                        Total.text = scoreCard.oppTotal_inn2 + "/" + scoreCard.oppWkt_inn2;
                        balls.text = (scoreCard.opptotalBall_inn2 / 6) + "." + (scoreCard.opptotalBall_inn2 % 6);
                    }

                }
                // Same ordering as the first-innings path: runs for batters, wickets for bowlers,
                // highest first.
                batDetailArr = getArrangeList(batDetailArr, 1);
                bowlDetailArr = getArrangeList(bowlDetailArr, 3);
                for (int i = 0; i < battsmanNam.Length; i++)
                {
                    battsmanNam[i].text = batDetailArr[i][0];
                    batsmanRun[i].text = batDetailArr[i][1] + "(" + batDetailArr[i][2] + ")";
                }
                int count = 0;
                // Scans the sorted bowling rows from the top, skipping any with no balls bowled,
                // until four slots are filled.
                for (int i = 0; i < bowlerName.Length; i++)
                {
                    if (int.Parse(bowlDetailArr[i][1]) > 0)
                    {
                        bowlerName[count].text = bowlDetailArr[i][0];
                        bowlerRun[count].text = bowlDetailArr[i][2] + "/" + bowlDetailArr[i][3];
                        bowlerOver[count].text = (int.Parse(bowlDetailArr[i][1]) / 6) + "." + (int.Parse(bowlDetailArr[i][1]) % 6);
                        count++;
                    }
                    if (count >= 4)
                    {
                        break;
                    }
                }

            }
            else
            {
                // Same choice of side as above. On this path the totals are written without the
                // "(Dec)" check.
                if (val == scoreCard.myInn || val == detail.myLastInnings)
                {

                    if (inningsHeading)
                    {
                        inningsHeading.text = detail.toosInfo;
                    }
                    if (detail.isTestMatch)
                    {

                        inningsHeading.text = detail.getMyteamName() + " 2nd Innings";
                    }
                    battingFlag.sprite = detail.getmyFlag();
                    bowlingFlag.sprite = detail.getOppFlag();

                    // Second-innings total as "runs-wickets", with no declaration suffix here.
                    battingTottal.text = scoreCard.myTotal_inn2 + "-" + scoreCard.myWkt_inn2;
                    for (int i = 0; i < scoreCard.playerName_myteam.Length; i++)
                    {
                        if (i < 11)
                        {

                            string[] arr = { scoreCard.playerName_myteam[i], scoreCard.Score_myteam_inn2[i].ToString(), scoreCard.BallCount_myteam_inn2[i].ToString() };
                            batDetailArr.Add(arr);
                        }
                    }
                    for (int i = 0; i < scoreCard.oppBowlerIds.Length; i++)
                    {
                        if (i < 11)
                        {

                            string[] arr = {
		    scoreCard.playerName_oppteam [scoreCard.oppBowlerIds [i]],
		    scoreCard.Bowl_BallCount_oppteam_inn2 [scoreCard.oppBowlerIds [i]].ToString (),
		    scoreCard.Bowl_run_oppteam_inn2 [scoreCard.oppBowlerIds [i]].ToString (),
		    scoreCard.WktCount_oppteam_inn2 [scoreCard.oppBowlerIds [i]].ToString ()
	    };
                            bowlDetailArr.Add(arr);
                        }
                    }
                    if (Total)
                    {
                        Total.text = scoreCard.myTotal_inn2 + "/" + scoreCard.myWkt_inn2;
                        balls.text = (scoreCard.mytotalBall_inn2 / 6) + "." + (scoreCard.mytotalBall_inn2 % 6);
                    }

                }
                else
                {
                    if (inningsHeading)
                    {
                        inningsHeading.text = detail.toosInfo;
                    }
                    if (detail.isTestMatch)
                    {

                        inningsHeading.text = detail.getOppTeamName() + " 2nd Innings";
                    }
                    battingFlag.sprite = detail.getOppFlag();
                    bowlingFlag.sprite = detail.getmyFlag();
                    battingTottal.text = scoreCard.oppTotal_inn2 + "-" + scoreCard.oppWkt_inn2;
                    for (int i = 0; i < scoreCard.playerName_oppteam.Length; i++)
                    {
                        if (i < 11)
                        {

                            string[] arr = {
		    scoreCard.playerName_oppteam [i],
		    scoreCard.Score_oppteam_inn2 [i].ToString (),
		    scoreCard.BallCount_oppteam_inn2 [i].ToString ()
	    };
                            batDetailArr.Add(arr);
                        }
                    }
                    for (int i = 0; i < scoreCard.myBowlerIds.Length; i++)
                    {
                        if (i < 11)
                        {

                            string[] arr = {
		    scoreCard.playerName_myteam [scoreCard.myBowlerIds [i]],
		    scoreCard.Bowl_BallCount_myteam_inn2 [scoreCard.myBowlerIds [i]].ToString (),
		    scoreCard.Bowl_run_myteam_inn2 [scoreCard.myBowlerIds [i]].ToString (),
		    scoreCard.WktCount_myteam_inn2 [scoreCard.myBowlerIds [i]].ToString ()
	    };
                            bowlDetailArr.Add(arr);
                        }
                    }
                    if (Total)
                    {
                        Total.text = scoreCard.oppTotal_inn2 + "/" + scoreCard.oppWkt_inn2;
                        balls.text = (scoreCard.opptotalBall_inn2 / 6) + "." + (scoreCard.opptotalBall_inn2 % 6);
                    }

                }

                // Sorting and filling work as in the other two paths.
                batDetailArr = getArrangeList(batDetailArr, 1);
                bowlDetailArr = getArrangeList(bowlDetailArr, 3);
                for (int i = 0; i < battsmanNam.Length; i++)
                {
                    battsmanNam[i].text = batDetailArr[i][0];
                    batsmanRun[i].text = batDetailArr[i][1] + "(" + batDetailArr[i][2] + ")";
                }
                int count = 0;
                for (int i = 0; i < bowlerName.Length; i++)
                {
                    if (int.Parse(bowlDetailArr[i][1]) > 0)
                    {
                        bowlerName[count].text = bowlDetailArr[i][0];
                        bowlerRun[count].text = bowlDetailArr[i][2] + "/" + bowlDetailArr[i][3];
                        bowlerOver[count].text = (int.Parse(bowlDetailArr[i][1]) / 6) + "." + (int.Parse(bowlDetailArr[i][1]) % 6);

                        count++;
                    }
                    if (count >= 4)
                    {
                        break;
                    }
                }
            }
        }
        // Settles the match once per instance. The flag is set first, so later redraws skip this
        // block. The winner comes from totals summed over both innings: for example, 250 + 180 =
        // 430 against 300 + 120 = 420 gives the player's side the win.
        if (isfinal && !isSettled)
        {
            isSettled = true;
            List<string[]> batDetailArr_final = new List<string[]>();

            int myTotal_final = scoreCard.myTotal + scoreCard.myTotal_inn2;
            int oppTotal_final = scoreCard.oppTotal + scoreCard.oppTotal_inn2;
            // In league, semifinal and final matches, each of the first 11 players' first-innings
            // runs is added to their season tally. For the player's team, the batter at myBat_id
            // is skipped.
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
            if (myTotal_final > oppTotal_final)
            {
                detail.isMyteamWin = true;

                // On a pro-mode win, the win panel is shown and the stored level goes up by one.
                // Cash becomes cash + reward - entry, for example 1000 + 300 - 100 = 1200. Because
                // the panel must be inactive, the update is not applied while it is already
                // showing.
                if (detail.lastClicked == "procricket" && !promessageObj.activeInHierarchy)
                {
                    promessageObj.SetActive(true);
                    proWin.SetActive(true);

                    detail.UpdateTable("profile_pro", "", "", new string[] { "level", "cash" },
                        new string[] { (int.Parse(PlayerPrefs.GetString("myLevel")) + 1).ToString(), (int.Parse(PlayerPrefs.GetString("mycash_pro")) + PlayerPrefs.GetInt("reward_pro") - PlayerPrefs.GetInt("entry_pro")).ToString() });

                    proMsg_reward.text = PlayerPrefs.GetInt("reward_pro").ToString();
                    // The level in PlayerPrefs and the level sent to the table are both computed
                    // from the same starting value, so they agree.
                    PlayerPrefs.SetString("myLevel", (int.Parse(PlayerPrefs.GetString("myLevel")) + 1).ToString());

                }

                // The margin is in runs when the player's side batted first. Otherwise it is the
                // wickets in hand in the last innings: for example, 10 - 4 = 6 wickets.
                if (scoreCard.myInn == 1 || detail.myLastInnings == 1)
                {
                    // For example, 430 - 420 gives "win by 10 runs .".
                    Result_txt.text = detail.getMyteamName() + " win by " + (myTotal_final - oppTotal_final) + " runs .";
                }
                else
                {
                    // Second-innings wickets are used once currentInn is past 2, otherwise
                    // first-innings wickets; 4 down gives 10 - 4 = 6.
                    Result_txt.text = detail.getMyteamName() + " win by " + (10 - (scoreCard.currentInn > 2 ? scoreCard.myWkt_inn2 : scoreCard.myWkt)) + " Wickets .";
                }

                // Builds one row per player: {name, first-innings runs, first-innings balls,
                // second-innings runs, Bowl_BallCount_myteam_inn2}. If an array is shorter than
                // the names, the exception is logged and the rows built up to that point are kept.
                try
                {
                    for (int i = 0; i < scoreCard.playerName_myteam.Length; i++)
                    {
                        string[] arr = {
			    scoreCard.playerName_myteam [i],
			    scoreCard.Score_myteam [i].ToString (),
			    scoreCard.BallCount_myteam [i].ToString (),
			    scoreCard.Score_myteam_inn2 [i].ToString (),
			    scoreCard.Bowl_BallCount_myteam_inn2 [i].ToString ()
		    };
                        batDetailArr_final.Add(arr);
                    }
                }
                catch (Exception e)
                {

                    Debug.Log(e);
                }
                // Man of the match is the top row by first-innings runs added to the
                // second-innings runs (see getArrangeList_test). The list is sorted in place, so
                // later calls on it see the reordered rows.
                MOM.text = "MOM : " + getArrangeList_test(batDetailArr_final, 1, 3)[0][0];
                //if moms then set true else false
                detail.isMOM = false;
                // The list is already ordered by this key after the MOM label, so this call keeps
                // the same top row. isMOM is true only when that row's name equals the player's
                // batter's name.
                if (getArrangeList_test(batDetailArr_final, 1, 3)[0][0] == scoreCard.playerName_myteam[detail.myBat_id])
                {
                    detail.isMOM = true;

                }
                // For league, semifinal and final matches, the active-match counter drops by one
                // and the fixture gets the toss text, the winner and a name. That name is the top
                // row after getArrangeList reorders the list by first-innings runs alone, so it
                // can differ from the MOM label.
                if (detail.isLeague)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues(tossDetail.text, detail.getMyteamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture();
                }
                else if (detail.issemifinal)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues_semiFinal(tossDetail.text, detail.getMyteamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture_semifinal();
                }
                else if (detail.isfinal)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues_Final(tossDetail.text, detail.getMyteamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture_final();
                }

                // These three values feed the news entry and the career save. tossWinner gets the
                // opposing team's name on a win and the player's team's name on a loss.
                winner = detail.getMyteamName();
                mom = getArrangeList(batDetailArr_final, 1)[0][0];
                tossWinner = detail.getOppTeamName();



            }
            else if (myTotal_final < oppTotal_final)
            {

                // On a pro-mode loss, the entry fee comes off cash, for example 1000 - 100 = 900,
                // and the fee is shown on the loss panel.
                if (detail.lastClicked == "procricket" && !promessageObj.activeInHierarchy)
                {
                    promessageObj.SetActive(true);
                    proLoss.SetActive(true);
                    detail.UpdateTable("profile_pro", "", "", new string[] { "cash" },
                        new string[] { (int.Parse(PlayerPrefs.GetString("mycash_pro")) - PlayerPrefs.GetInt("entry_pro")).ToString() });
                    proMsg_macthfee.text = PlayerPrefs.GetInt("entry_pro").ToString();

                }

                // The opposing side wins by runs when the player's side batted second; otherwise
                // the margin is the opposing side's wickets in hand.
                if (scoreCard.myInn == 2 || detail.myLastInnings == 2)
                {
                    Result_txt.text = detail.getOppTeamName() + " win by " + (oppTotal_final - myTotal_final) + " runs .";
                }
                else
                {
                    Result_txt.text = detail.getOppTeamName() + " win by " + (10 - (scoreCard.currentInn > 2 ? scoreCard.oppWkt_inn2 : scoreCard.oppWkt)) + " Wickets .";
                }
                // Exactly 11 opposing players are read here with no try/catch, so every array used
                // must hold at least 11 entries.
                for (int i = 0; i < 11; i++)
                {
                    string[] arr = {
		    scoreCard.playerName_oppteam [i],
		    scoreCard.Score_oppteam [i].ToString (),
		    scoreCard.BallCount_oppteam [i].ToString (),
		    scoreCard.Score_oppteam_inn2[i].ToString(),
		    scoreCard.Bowl_BallCount_oppteam_inn2[i].ToString()
	    };
                    batDetailArr_final.Add(arr);
                }
                MOM.text = "MOM : " + getArrangeList_test(batDetailArr_final, 1, 3)[0][0];
                if (detail.isLeague)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues(tossDetail.text, detail.getOppTeamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture();
                }
                else if (detail.issemifinal)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues_semiFinal(tossDetail.text, detail.getOppTeamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture_semifinal();
                }
                else if (detail.isfinal)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues_Final(tossDetail.text, detail.getOppTeamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture_final();
                }
                winner = detail.getOppTeamName();
                mom = getArrangeList(batDetailArr_final, 1)[0][0];
                tossWinner = detail.getMyteamName();
                detail.isMyteamWin = false;
            }
            else
            {

                // Equal totals: the panel shows "Match Drawn" and fixtures receive "tie".
                for (int i = 0; i < 11; i++)
                {
                    string[] arr = {
		    scoreCard.playerName_myteam [i],
		    scoreCard.Score_myteam [i].ToString (),
		    scoreCard.BallCount_myteam [i].ToString (),
		    scoreCard.Score_myteam_inn2 [i].ToString (),
		    scoreCard.Bowl_BallCount_myteam_inn2 [i].ToString ()
	    };
                    batDetailArr_final.Add(arr);
                }
                MOM.text = "MOM : " + getArrangeList_test(batDetailArr_final, 1, 3)[0][0];
                // This replaces the toss text that the win and loss paths pass to the fixtures.
                tossDetail.text = "Match Drawn";
                //if moms then set true else false
                detail.isMOM = false;
                if (getArrangeList_test(batDetailArr_final, 1, 3)[0][0] == scoreCard.playerName_myteam[detail.myBat_id])
                {
                    detail.isMOM = true;

                }
                if (detail.isLeague)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues("tie", "tie", getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture();
                }
                else if (detail.issemifinal)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues_semiFinal("tie", detail.getMyteamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture_semifinal();
                }
                else if (detail.isfinal)
                {
                    PlayerPrefs.SetInt("relationActmatCount", PlayerPrefs.GetInt("relationActmatCount") - 1);
                    detail.fixtureObj.updateValues_Final("tie", detail.getMyteamName(), getArrangeList(batDetailArr_final, 1)[0][0], detail.fixtureObj.NxtFixtureId);
                    detail.fixtureObj.updateFixture_final();
                }
                // In pro mode a tie costs the entry fee, the same as a loss.
                if (detail.lastClicked == "procricket" && !promessageObj.activeInHierarchy)
                {
                    promessageObj.SetActive(true);
                    proLoss.SetActive(true);
                    detail.UpdateTable("profile_pro", "", "", new string[] { "cash" },
                        new string[] { (int.Parse(PlayerPrefs.GetString("mycash_pro")) - PlayerPrefs.GetInt("entry_pro")).ToString() });
                    proMsg_macthfee.text = PlayerPrefs.GetInt("entry_pro").ToString();

                }

                winner = "Tie";

                mom = getArrangeList(batDetailArr_final, 1)[0][0];
                tossWinner = "Tie";
                detail.isMyteamWin = false;
            }
            // Shown after every outcome. Cutscenes and streak counts are skipped in tutorial play.
            manager.PlayerInfoShow.SetActive(true);
            if (!manager.MatchDetail_val.isTutorialPlay)
            {
                if (detail.isMyteamWin)
                {
                    // In career play, a win adds one to continuousMatchwin and resets
                    // continuousOppMatchwin to 0. A loss or a tie does the reverse.
                    if (detail.lastClicked == "career")
                    {
                        PlayerPrefs.SetInt("continuousMatchwin", PlayerPrefs.GetInt("continuousMatchwin", 0) + 1);
                        Debug.Log("asdasdasdasd" + PlayerPrefs.GetInt("continuousMatchwin", 0));
                        PlayerPrefs.SetInt("continuousOppMatchwin", 0);
                    }
                    // On a win, the batting cutscene plays when the innings in progress is the
                    // player's and the bowling cutscene otherwise. The loss branch mirrors this.
                    if (manager.ScoreCard.currentInn == manager.ScoreCard.myInn)
                    {
                        manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().batTeamWinCutscene();
                    }
                    else
                    {
                        manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().bowlTeamWinCutscene();
                    }

                }
                else
                {
                    if (detail.lastClicked == "career")
                    {
                        PlayerPrefs.SetInt("continuousMatchwin", 0);
                        PlayerPrefs.SetInt("continuousOppMatchwin", PlayerPrefs.GetInt("continuousOppMatchwin", 0) + 1);
                    }
                    if (manager.ScoreCard.currentInn != manager.ScoreCard.myInn)
                    {
                        manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().batTeamWinCutscene();
                    }
                    else
                    {
                        manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().bowlTeamWinCutscene();
                    }

                }
            }

        }
		// Career save. It runs once per instance, only for the final panel, and only outside
		// all-play, quick-play and "selection" tournaments. Every figure comes from the player's
		// batter at myBat_id.
		if (!isAddDetail && !detail.isAllPlay && !detail.isquickplay && isfinal && detail.Scores.getTournameforsave()!="selection") {
			// d1 counts innings of 100 or more, d2 counts 50 to 99 and s counts 30 to 49, over
			// both innings. For example, 112 and 41 give d1 = 1 and s = 1.
			int d1 = 0, d2 = 0, s = 0;
			if (scoreCard.Score_myteam [detail.myBat_id] >= 100) {
				d1 = 1;

			} else if (scoreCard.Score_myteam [detail.myBat_id] >= 50) {
				d2 = 1;
			} else if (scoreCard.Score_myteam [detail.myBat_id] >= 30) {

				s = 1;
			}

			if (scoreCard.Score_myteam_inn2 [detail.myBat_id] >= 100) {
				d1 += 1;

			} else if (scoreCard.Score_myteam_inn2 [detail.myBat_id] >= 50) {
				d2 += 1;
			} else if (scoreCard.Score_myteam_inn2 [detail.myBat_id] >= 30) {

				s += 1;
			}
			isAddDetail = true;
			ArrayList arr = new ArrayList ();
			

            // Values for the season row: isOut is always "1". dt, top1 and match are set below to
            // "0", "1" or "2".
            string top1 = "0", match = "0", isOut = "1", dt = "0";
			// dt counts innings in which the batter was not out and myWkt + 2 > myBat_id. For
			// example, 3 wickets with myBat_id 4 gives 5 > 4, so it counts; myBat_id 6 would not.
			// The second innings counts only in a Test, which can make dt "2".
			if (scoreCard.WktDetail_myteam [detail.myBat_id] == "notout" ||scoreCard.WktDetail_myteam [detail.myBat_id] == string.Empty) {

				if (scoreCard.myWkt + 2 > detail.myBat_id) {
                    dt = "1";
				}
            }
            if (scoreCard.WktDetail_myteam_inn2[detail.myBat_id] == "notout" || scoreCard.WktDetail_myteam_inn2[detail.myBat_id] == string.Empty)
            {

                if (detail.isTestMatch && scoreCard.myWkt_inn2 + 2 > detail.myBat_id)
                {
                    if (dt == "1")
                    {
                        dt = "2";

                    }
                    else
                    {
                        dt = "1";
                    }
                }
            }
			// match is "1" when the name saved as mom in the result block is the player's batter
			// and the player's side won or the match was tied.
			if (mom == scoreCard.playerName_myteam [detail.myBat_id]) {
				if (winner == "Tie" || winner == detail.getMyteamName ()) {
					match = "1";
				}
			}

			// top1 uses the same position test as dt, without the not-out condition: "1" for one
			// qualifying innings, "2" when both Test innings qualify.
			if (scoreCard.myWkt + 2 > detail.myBat_id) {
                top1 = "1";
			}

            if (scoreCard.myWkt_inn2 + 2 > detail.myBat_id && detail.isTestMatch)
            {
                if(top1=="1")
                {
                    top1 = "2";
                }
                else
                {
                    top1 = "1";
                }
                
            }
			// Runs and balls faced are summed over both innings. Fours, sixes, wickets and balls
			// bowled come from the first-innings arrays. First-innings runs are also stored alone
			// near the end of the row.
			arr.Add (new string[] {
				detail.profileId, scoreCard.getTournameforsave(), (scoreCard.Score_myteam [detail.myBat_id] +scoreCard.Score_myteam_inn2 [detail.myBat_id]).ToString (),(scoreCard.BallCount_myteam [detail.myBat_id]+scoreCard.BallCount_myteam_inn2 [detail.myBat_id]).ToString (),scoreCard.fourCount_myteam [detail.myBat_id].ToString (), scoreCard.sixCount_myteam[detail.myBat_id].ToString (),s.ToString (),d2.ToString (),d1.ToString (),scoreCard.WktCount_myteam [detail.myBat_id].ToString (),scoreCard.Bowl_BallCount_myteam [detail.myBat_id].ToString (),isOut,dt,string.Empty,string.Empty,match, scoreCard.Score_myteam[detail.myBat_id].ToString(),top1});
			detail.seasonObj.addDatastoSeason (arr);
			



			string[] fields = new string[] { "tour_id", "cap_match", "bat_match", "cap_count_overall" };

			// Captaincy and batting-order counters go down by one with a floor of 0: 0 becomes -1
			// and is reset to 0. The overall captaincy count goes up by one, and all four values
			// are written to the "capton" table.
			scoreCard.capton_match_Count--;
			if (scoreCard.capton_match_Count < 0) {
				scoreCard.capton_match_Count = 0;
			}
			scoreCard.capton_match_Count_overall = scoreCard.capton_match_Count_overall + 1;
			scoreCard.batorder_match_Count--;
			if (scoreCard.batorder_match_Count < 0) {
				scoreCard.batorder_match_Count = 0;
			}
			detail.UpdateTable ("capton", scoreCard.getTournameforsave(), string.Empty, fields, new string[] { scoreCard.getTournameforsave().ToString (), scoreCard.capton_match_Count.ToString (), scoreCard.batorder_match_Count.ToString (), scoreCard.capton_match_Count_overall.ToString () });

			// A bat with an index above 2 is logged as an item used, with the bat's name, the
			// teams, the tour name and the first-innings score.
			if (detail.myInventry.myCurrentBat > 2) {
				detail.InsertInto_common ("Item Used", "Kits", detail.getCurrentTime ().ToString ("dd-MM-yyyy/ HH:mm:ss"), new string[] { "Time", "Kit Name", "Desc" }, new string[] { DateTime.Now.ToString (), detail.myInventry.batName [detail.myInventry.myCurrentBat], detail.getMyteamName () + " VS " + detail.getOppTeamName () + " In " + detail.getCurrentTour () [1] + " Scores " + scoreCard.Score_myteam [detail.myBat_id] });
			

			}
			// In "div3", a match uses one pending energyMatchBending first; only when none are
			// left does energyCount drop by 40.
			if (detail.Scores.getTournameforsave () == "div3") {
				if (detail.myInventry.energyMatchBending > 0) {
					detail.myInventry.energyMatchBending--;
				} else {
					detail.myInventry.energyCount = detail.myInventry.energyCount - 40;
				}
			}
			// The bat in use loses one from its own count first, or else from the common count.
			// Nothing changes when both are 0.
			if (detail.myInventry.batCount [detail.myInventry.myCurrentBat] > 0) {
				detail.myInventry.batCount [detail.myInventry.myCurrentBat]--;
			} else if (detail.myInventry.batCount_common [detail.myInventry.myCurrentBat] > 0) {
				detail.myInventry.batCount_common [detail.myInventry.myCurrentBat]--;
			}
			if (detail.Scores.getTournameforsave () == "selection") {
				detail.myInventry.batCount [0] = 5;
			}

			detail.myInventry.isShow_detail = false;
			// Match earnings come from the finance object, using the first-innings score. The MOM
			// bonus is a tenth by integer division, for example 1250 / 10 = 125, and bonusEarned
			// is fixed at 0.
			scoreCard.CashEarned = detail._finance.getFinanceForMatch (false, detail.getCurrentTour () [1], scoreCard.Score_myteam [detail.myBat_id],1);
			scoreCard.bonusEarned = 0;

			scoreCard.momEarned = 0;
			if (detail.isMOM) {
				scoreCard.momEarned = scoreCard.CashEarned / 10;
			}

			// The sum is added as a float and truncated back to int.
			detail.myInventry.Cash = (int)(detail.myInventry.Cash + ((float)scoreCard.CashEarned + (float)scoreCard.bonusEarned + (float)scoreCard.momEarned));

			// A pending "creepyPersonDeal" pays out when the score is below creepyPersonCondition
			// (20 if unset). The extra is earnings × creepyPersonSalary (5 if unset): for example
			// (1000 + 0 + 100) × 5 = 5500, added on top. Every path resets the deal to "no" and
			// records whether it succeeded.
			if (PlayerPrefs.GetString ("creepyPersonDeal", "no") == "yes") {
				if (PlayerPrefs.GetInt ("creepyPersonCondition", 20) > scoreCard.Score_myteam [detail.myBat_id]) {
					PlayerPrefs.SetString ("creepyPersonDeal", "no");
					detail.myInventry.Cash = (int)(detail.myInventry.Cash + (((float)scoreCard.CashEarned + (float)scoreCard.bonusEarned + (float)scoreCard.momEarned) * (float)PlayerPrefs.GetInt ("creepyPersonSalary", 5)));
					PlayerPrefs.SetString ("creepyPersonDealSuccess", "yes");
				} else {
					PlayerPrefs.SetString ("creepyPersonDeal", "no");
					PlayerPrefs.SetString ("creepyPersonDealSuccess", "no");
				}
			} else {
				PlayerPrefs.SetString ("creepyPersonDeal", "no");
				PlayerPrefs.SetString ("creepyPersonDealSuccess", "no");
			}
			detail.myInventry.updateCurrentBattoCareer ();
			ArrayList arr1 = new ArrayList ();
			// News row: winner, tossWinner, mom, toss text, the batter's first-innings score, both
			// team names, the tournament, the innings number and both first-innings totals.
			arr1.Add(new string[]{ detail.currentProfile,"y","match",winner,tossWinner,mom,tossDetail.text,scoreCard.Score_myteam [detail.myBat_id].ToString (),"y",detail.getMyteamName(),detail.getOppTeamName(),scoreCard.getTournameforsave(),detail.myInnings.ToString(),scoreCard.myTotal.ToString(),scoreCard.oppTotal.ToString() ,"*"});
			detail.setNews (arr1);

			// The star-level component is added here and then started once. The two flags depend
			// on dt and match: dt "1" with match "1" gives (true, false); dt "1" alone gives
			// (false, false); match "1" alone gives (true, true); anything else, including dt "2",
			// gives (false, true).
			this.gameObject.AddComponent<starLevelCalculeter> ();

			if (dt == "1" && match == "1") {
				this.gameObject.GetComponent<starLevelCalculeter> ().startSalculate (scoreCard.Score_myteam [detail.myBat_id] + scoreCard.Score_myteam_inn2 [detail.myBat_id], true, false, detail.sponsors);
			
			} else if (dt == "1") {
				this.gameObject.GetComponent<starLevelCalculeter> ().startSalculate (scoreCard.Score_myteam [detail.myBat_id] + scoreCard.Score_myteam_inn2 [detail.myBat_id], false, false, detail.sponsors);

			} else if (match == "1") {
				this.gameObject.GetComponent<starLevelCalculeter> ().startSalculate (scoreCard.Score_myteam [detail.myBat_id] + scoreCard.Score_myteam_inn2 [detail.myBat_id], true, true, detail.sponsors);

			}
			else {
				this.gameObject.GetComponent<starLevelCalculeter> ().startSalculate (scoreCard.Score_myteam [detail.myBat_id] + scoreCard.Score_myteam_inn2 [detail.myBat_id], false, true, detail.sponsors);
			
			}

			// When isDrop is set, the tournament's "capton" row is reset to state "normal", count
			// 4, drop count 1 and isdrop "false".
			if (detail.isDrop) {
				detail.UpdateTable ("capton", detail.Scores.getTournameforsave_save(), string.Empty, new string[] { "myState", "count_state", "drop_count", "isdrop" }, new string[] { "normal", "4", "1", "false" });
			}

			// For div1 to div3 and their u19 variants, a century reports the 100 achievement;
			// failing that, a fifty reports the 50 one. At most one is reported per match.
			if (scoreCard.getTournameforsave () == "div3") {
				if (d1 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_DIV3_100"); // div3 100+
				} else if (d2 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_DIV3_50"); // div3 50+
				}
			} else if (scoreCard.getTournameforsave () == "div2") {
				if (d1 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_DIV2_100"); // div2 100+
				} else if (d2 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_DIV2_50"); // div2 50+
				}
			} else if (scoreCard.getTournameforsave () == "div1") {
				if (d1 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_DIV1_100"); // div1 100+
				} else if (d2 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_DIV1_50"); // div1 50+
				}
			}
			else if (scoreCard.getTournameforsave () == "div1_u19_wc" || scoreCard.getTournameforsave () == "div2_u19_wc" || scoreCard.getTournameforsave () == "div3_u19_wc") {
				if (d1 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_U19_WC_100"); // u19 100+
				} else if (d2 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_U19_WC_50"); // u19 50+
				}
			} else if (scoreCard.getTournameforsave () == "div1_u19" || scoreCard.getTournameforsave () == "div2_u19" || scoreCard.getTournameforsave () == "div3_u19") {
				if (d1 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_U19_100"); // u19 100+
				} else if (d2 > 0) {
					detail._market.reportAchievement ("ACHIEVEMENT_ID_U19_50"); // u19 50+
				}
			}


            // Skills are updated with the batter's runs over both innings and the fixed values 0
            // and 10.
            detail.skilCal.addSkilsAndUpdate (scoreCard.Score_myteam [detail.myBat_id] + scoreCard.Score_myteam_inn2 [detail.myBat_id], 0,10);
	
		}

	}

    #region

    /// <summary>
    /// Reorders val in place, highest first, by the integer in column id, and returns the same
    /// list. Each position i is compared with every later row and swapped whenever the later value
    /// is larger, so i ends with the largest remaining value. For example, runs 12, 40, 7 become
    /// 40, 12, 7. An empty list comes back unchanged; a non-numeric cell makes int.Parse throw.
    /// </summary>
    private List<string[]> getArrangeList(List<string[]> val, int id)
    {
        // tem is the caller's list, not a copy, so the caller sees the new order.
        List<string[]> tem = val;
        for (int i = 0; i < tem.Count; i++)
        {
            string[] val1 = tem[i];
            for (int j = i + 1; j < tem.Count; j++)
            {
                string[] val2 = tem[j];
                if (int.Parse(val1[id]) < int.Parse(val2[id]))
                {

                    string[] temarr = tem[i];

                    tem[i] = tem[j];
                    tem[j] = temarr;
                    // val1 is re-read after a swap so later comparisons are made against the row
                    // now at position i.
                    val1 = tem[i];
                }
            }
        }

        return tem;
    }
    /// <summary>
    /// Orders rows in place, highest first, by one key built from two columns. The key is the
    /// integer in column id plus the integer in column id2. For example, "45" and "30" give 75,
    /// and "7" and "120" give 127.
    /// </summary>
    private List<string[]> getArrangeList_test(List<string[]> val, int id, int id2)
    {
        // tem is the caller's list, so the ordering persists after the call; the MOM code depends
        // on this when it calls the method twice.
        List<string[]> tem = val;
        // For example, keys 75, 127 and 90 become 127, 90, 75.
        for (int i = 0; i < tem.Count; i++)
        {
            string[] val1 = tem[i];
            for (int j = i + 1; j < tem.Count; j++)
            {
                string[] val2 = tem[j];
                // The key adds the two parsed columns.
                if (int.Parse(val1[id]) + int.Parse(val1[id2]) < int.Parse(val2[id]) + int.Parse(val2[id2]))
                {

                    string[] temarr = tem[i];

                    tem[i] = tem[j];
                    tem[j] = temarr;
                    // As in getArrangeList, val1 follows the row now at position i, so the
                    // remaining rows are compared with the current leader.
                    val1 = tem[i];
                }
            }
        }

        return tem;
    }
    #endregion

}
