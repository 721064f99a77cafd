using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The score arrays, team lists and flags used below, such as strikerId, batsman1Id, ballCount and
/// isSelectBowler, are not declared here and come from datasofScorecard.
/// </summary>
public class ScoreCardManager: datasofScorecard
{
    public int CashEarned;
    public int bonusEarned;
    public int momEarned;
    /// <summary>
    /// Becomes true when a third distinct bowler is picked after the two recorded in last2bowlId;
    /// nothing in this class clears it.
    /// </summary>
    public bool isSweepBowler;
    /// <summary>
    /// Wickets in the current over, counted by addWicket and zeroed whenever a bowler is selected.
    /// </summary>
    public int thisoverWkt;
    /// <summary>
    /// Balls bowled in the current over, counted by addBall and zeroed whenever a bowler is
    /// selected.
    /// </summary>
    public int thisoverBallCount;
    public int thisoverRuns;
    /// <summary>
    /// Number of slots filled in last6run; it stops at 5, and after that each new result shifts the
    /// strip instead.
    /// </summary>
    public int last6count;
    /// <summary>
    /// Text of recent ball results (run counts or extra codes), written by addScore and addExtra
    /// and blanked at each bowler selection.
    /// </summary>
    public string[] last6run = new string[] {string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public bool isGameEnd;
    /// <summary>
    /// Set only by resetAll, for the pro-cricket and daily-challenge modes.
    /// </summary>
    bool isDelayedEnd;
    /// <summary>
    /// Index of the fielder used in run-out and catch text; it keeps its last value until
    /// setCurrentFielderId is called again.
    /// </summary>
    int currentFielderId;
    /// <summary>
    /// The first two distinct bowler indices seen, with -1 meaning the slot is still empty.
    /// </summary>
    int[] last2bowlId = new int[] { -1,-1};
    public string nameForTour_store = string.Empty;
    /// <summary>
    /// Countdown that showNextAd tests before showing an ad; 12 is its reset value here and in
    /// resetadsBallcount.
    /// </summary>
    int addBallRemain = 12;
    /// <summary>
    /// Clears every total, reallocates every per-player array and sets the wicket limit for the
    /// selected mode; it must run before any scoring method, since they all index these arrays.
    /// </summary>
    public void resetAll()
    {
        myTotal = 0;
        myWkt = 0;
        mytotalBall = 0;
        oppTotal = 0;
        oppWkt = 0;
        opptotalBall = 0;
        myTotal_inn2 = 0;
        myWkt_inn2 = 0;
        mytotalBall_inn2 = 0;
        oppTotal_inn2 = 0;
        oppWkt_inn2 = 0;
        opptotalBall_inn2 = 0;

        currentInn = 1;

        currentBowlerId = 0;

        // Dropping each reference and then allocating below means no figures from an earlier match
        // survive the reset.
        Score_oppteam = null;
        BallCount_oppteam = null;
        Bowl_BallCount_oppteam = null;
        Bowl_run_oppteam = null;
        WktCount_oppteam = null;

        Score_myteam = null;
        BallCount_myteam = null;
        Bowl_BallCount_myteam = null;
        Bowl_run_myteam = null;
        WktCount_myteam = null;
        WktDetail_myteam = null;

        Score_oppteam_inn2 = null;
        BallCount_oppteam_inn2 = null;
        Bowl_BallCount_oppteam_inn2 = null;
        Bowl_run_oppteam_inn2 = null;
        WktCount_oppteam_inn2 = null;

        Score_myteam_inn2 = null;
        BallCount_myteam_inn2 = null;
        Bowl_BallCount_myteam_inn2 = null;
        Bowl_run_myteam_inn2 = null;
        WktCount_myteam_inn2 = null;
        WktDetail_myteam_inn2 = null;

        // Sixteen slots cover player indices 0 to 10 and also id 11, which addWicket assigns as
        // the next batsman after a tenth wicket.
        Score_oppteam = new int[16];
        BallCount_oppteam = new int[16];
        Bowl_BallCount_oppteam = new int[16];
        Bowl_run_oppteam = new int[16];
        fourCount_myteam = new int[16];
        sixCount_myteam = new int[16];
        WktDetail_myteam = new string[16];
        WktDetail_myteam_inn2 = new string[16];
        WktDetail_oppteam = new string[16];
        WktDetail_oppteam_inn2 = new string[16];

        fow_myteam = new string[16];
        fow_myteam_inn2 = new string[16];

        WktCount_oppteam = new int[16];

        Score_myteam = new int[16];
        BallCount_myteam = new int[16];
        Bowl_BallCount_myteam = new int[16];
        Bowl_run_myteam = new int[16];
        WktCount_myteam = new int[16];
        fourCount_oppteam = new int[16];
        sixCount_oppteam = new int[16];

        Score_oppteam_inn2 = new int[16];
        BallCount_oppteam_inn2 = new int[16];
        Bowl_BallCount_oppteam_inn2 = new int[16];
        Bowl_run_oppteam_inn2 = new int[16];

        fourCount_myteam_inn2 = new int[16];
        sixCount_myteam_inn2 = new int[16];
        WktCount_oppteam_inn2 = new int[16];

        Score_myteam_inn2 = new int[16];
        BallCount_myteam_inn2 = new int[16];
        Bowl_BallCount_myteam_inn2 = new int[16];
        Bowl_run_myteam_inn2 = new int[16];
        WktCount_myteam_inn2 = new int[16];
        fourCount_oppteam_inn2 = new int[16];
        sixCount_oppteam_inn2 = new int[16];

        fow_oppteam = new string[16];
        fow_oppteam_inn2 = new string[16];

        // partnership_score and partnership_balls hold one entry per crease position: index 0 for
        // batsman1Id and 1 for batsman2Id.
        partnership = 0;
        partnership_ball = 0;
        partnership_score = new int[2];
        partnership_balls = new int[2];
        currentPartnerShown = 0;

        // Snapshot of the player's innings number; most methods compare currentInn against it, but
        // getStrikerHand and getisBowlerRightHand read Detail.myInnings directly.
        myInn = Detail.myInnings;

        // Ten wickets ends an innings by default; only the player's side uses maxWicket, because
        // the opponent's checks in checkInningsEnd compare with a fixed 10.
        maxWicket = 10;
        myextra = 0;
        myextra_inn2 = 0;
        oppextra = 0;
        oppextra_inn2 = 0;
        myInn_totfour = 0;
        myInn_totsix = 0;
        // Pro-cricket reads its limit from PlayerPrefs and the daily challenge reads it from a
        // getdailChallenge component on the same GameObject; both also set isDelayedEnd.
        if (Detail.lastClicked == "procricket")
        {
            maxWicket = PlayerPrefs.GetInt("maxWkt_pro");
            isDelayedEnd = true;
        }
        else if (Detail.lastClicked == "dailyChallenge")
        {
            maxWicket = gameObject.GetComponent<getdailChallenge>().maxwicket;
            isDelayedEnd = true;
        }

    }
    /// <summary>
    /// Each Detail player list is read as columns: 0 names, 1 batting hand, 2 all-rounder, 3
    /// bowling hand, 4 bowl-style selection, 5 bowling type, 6 jersey number and 7 bowling order.
    /// </summary>
    public void UpdateTeamList()
    {
        playerName_myteam = Detail.myPlayerList[0];
        battingHand_myteam = Detail.myPlayerList[1];
        Bowl_myteam = Detail.myPlayerList[5];
        Bowl_hand_myteam = Detail.myPlayerList[3];
        allrounder_myteam = Detail.myPlayerList[2];
        bowlStyle_selection_myteam = Detail.myPlayerList[4];
        playerJersy_No = Detail.myPlayerList[6];
        Bowl_order_myteam = Detail.myPlayerList[7];
        // The bowler pool is derived from the bowling-type column, so it must be rebuilt whenever
        // that column changes.
        myBowlerIds = filterBowlers(Bowl_myteam);


        playerName_oppteam = Detail.oppPlayerList[0];
        battingHand_oppteam = Detail.oppPlayerList[1];
        Bowl_oppteam = Detail.oppPlayerList[5];
        Bowl_hand_oppteam = Detail.oppPlayerList[3];
        allrounder_oppteam = Detail.oppPlayerList[2];
        bowlStyle_selection_oppteam = Detail.oppPlayerList[4];
        playerJersy_No_opp = Detail.oppPlayerList[6];
        Bowl_order_oppteam = Detail.oppPlayerList[7];
        oppBowlerIds = filterBowlers(Bowl_oppteam);
    }
    /// <summary>
    /// Returns the indices, among the first 11 entries, whose type is "medium", "spin" or "legspin"
    /// (case-insensitive), in ascending order; "fast" is not in the list. The first pass only sizes
    /// the array and the second fills it. For example, if entries 6, 8, 9 and 10 match, the result
    /// is {6, 8, 9, 10}. The input needs at least 11 non-null entries.
    /// </summary>
    int[] filterBowlers(string[] val)
    {
        int count = 0;
        for (int i = 0;i<11;i++)
        {
            if(val[i].ToLower() == "medium" || val[i].ToLower() == "spin" || val[i].ToLower() == "legspin")
            {
                count++;
            }
        }
        int[] test = new int[count];
        count = 0;
        for (int i = 0; i < 11; i++)
        {
            if (val[i].ToLower() == "medium" || val[i].ToLower() == "spin" || val[i].ToLower() == "legspin")
            {
                test[count] = i;
                count++;
            }
        }
        return test;
    }
    /// <summary>
    /// Picks the bowler for the next over, swaps strike, prepares the field, starts the simulation
    /// coroutine and clears the per-over state.
    /// </summary>
    public void auto_selectBowler()
    {
        // Clears the per-ball text that addScore, addExtra and addWicket append to during an over.
        runperball = string.Empty;
        int iteration = 0;
        if (Detail.isTestMatch)
        {
            // If getMaxOver then reports 90, none of the table lookups below match, and the
            // rotation pick stands for the whole test.
            Detail.setMaxOver(90);
        }
        // Here the opponent is batting, so the player's side bowls, and the over number comes from
        // the opponent's ball count.
        if (myInn != currentInn)
        {
            if (currentInn < 3)
            {
                // Rotation over all but the last pool entry. For example, with four pool entries
                // and 25 balls bowled: over 25/6 = 4, 4 % 3 = 1, so myBowlerIds[1] bowls.
                currentBowlerId = myBowlerIds[(opptotalBall / 6) % (myBowlerIds.Length - 1)];
                // The completed-over count is also the index into the fixed bowling-order table
                // for the match length.
                iteration = opptotalBall / 6;
            }
            else
            {
                currentBowlerId = myBowlerIds[(opptotalBall_inn2 / 6) % (myBowlerIds.Length - 1)];
                iteration = opptotalBall_inn2 / 6;
            }
            // For 20, 50, 10, 15 and 5-over matches, the table value for this over is matched
            // against each player's bowling-order number, and a match replaces the rotation pick.
            if (Detail.getMaxOver() == 20)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    // The break keeps the first player with that order number.
                    if (t20_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 50)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (bowlOrder_50[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 10)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (t10_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 15)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (t15_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 5)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (t5_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            // In all-play or cap matches, the selectBowler object is turned on unless the innings
            // is being skipped.
            if (manager.MatchDetail_val.isAllPlay ||manager.MatchDetail_val.isCap)
            {
                if (!manager.isSkipInn)
                {
                    manager.selectBowler.SetActive(true);
                }
            }
        }
        else
        {
            // The player's side is batting, so the opponent's pool and the player's ball count
            // drive the choice.
            if (currentInn < 3)
            {
                currentBowlerId = oppBowlerIds[(mytotalBall / 6) % (oppBowlerIds.Length - 1)];
                iteration = mytotalBall / 6;
            }
            else
            {
                currentBowlerId = oppBowlerIds[(mytotalBall_inn2 / 6) % (oppBowlerIds.Length - 1)];
                iteration = mytotalBall_inn2 / 6;
            }
            if (Detail.getMaxOver() == 20)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    // This loop has no break, so if several players share the order number, the
                    // last one wins.
                    if (t20_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                    }
                }
            }
            else if (Detail.getMaxOver() == 50)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (bowlOrder_50[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                    }
                }
            }
            else if (Detail.getMaxOver() == 10)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (t10_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 15)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (t15_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 5)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (t5_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                    }
                }
            }
        }

        // A new over switches the striker to the other batsman at the crease.
        if (strikerId == batsman1Id)
        {
            strikerId = batsman2Id;
        }
        else
        {
            strikerId = batsman1Id;
        }
        // Marks this over as having its bowler; addBall clears the flag after the sixth ball, and
        // isOverEndShow acts only while it is false.
        isSelectBowler = true;

        // manager is used here before the null check just below, so it must already be set,
        // normally by setCurrentInnings.
        manager.hackEyeFn.clearAllArray();
        if (!manager)
            manager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // The powerplay check runs before the field setup is chosen.
        manager._fieldingManager.chkFieldSetup_powerplay();
        manager._fieldingManager.selectFieldSetup();

        // Only this variant starts the simulation coroutine; the _simulater version leaves that to
        // its caller.
        StartCoroutine(manager.startSimulation());
        // Records up to two distinct bowlers; a repeat of either recorded bowler changes nothing,
        // and a third distinct one sets isSweepBowler.
        if (last2bowlId[0] == -1|| last2bowlId[0] == currentBowlerId)
        {
            last2bowlId[0] = currentBowlerId;
        }
        else
        {
            if (last2bowlId[1] == -1 || last2bowlId[1] == currentBowlerId)
            {
                last2bowlId[1] = currentBowlerId;
            }
            else
            {
                isSweepBowler = true;
            }
        }
        // The strip and the per-over counters restart with each new over.
        for (int i = 0; i < last6run.Length; i++)
        {
            last6run[i] = string.Empty;
        }
        last6count = 0;
        thisoverWkt = 0;
        thisoverBallCount = 0;
        isbowlInfoShown = false;
    }
    /// <summary>
    /// Same bowler choice as auto_selectBowler, but it also clears manager.isSkipOver, does not
    /// start the simulation coroutine, and keeps fewer breaks in the table lookups.
    /// </summary>
    public void auto_selectBowler_simulater()
    {
        manager.isSkipOver = false;
        manager.hackEyeFn.clearAllArray();
        runperball = string.Empty;
        int iteration = 0;
        if (Detail.isTestMatch)
        {
            Detail.setMaxOver(90);
        }
        if (myInn != currentInn)
        {
            if(currentInn<3)
            {
                currentBowlerId = myBowlerIds[(opptotalBall / 6) % (myBowlerIds.Length - 1)];
                iteration = opptotalBall / 6;
            }
            else
            {
                currentBowlerId = myBowlerIds[(opptotalBall_inn2 / 6) % (myBowlerIds.Length - 1)];
                iteration = opptotalBall_inn2 / 6;
            }
            if(Detail.getMaxOver()==20)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (t20_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                    }
                }
            }
            else if (Detail.getMaxOver() == 50)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (bowlOrder_50[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                    }
                }
            }
            else if (Detail.getMaxOver() == 10)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (t10_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 15)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (t15_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 5)
            {
                for (int i = 0; i < Bowl_order_myteam.Length; i++)
                {
                    if (t5_BowlOrder[iteration] == stringtoint(Bowl_order_myteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            if (manager.MatchDetail_val.isAllPlay || manager.MatchDetail_val.isCap)
            {
                if (!manager.isSkipInn)
                {
                    manager.selectBowler.SetActive(true);
                }
            }
        }
        else
        {
            if (currentInn < 3)
            {
                currentBowlerId = oppBowlerIds[(mytotalBall / 6) % (oppBowlerIds.Length - 1)];
                iteration = mytotalBall / 6;
            }
            else
            {
                currentBowlerId = oppBowlerIds[(mytotalBall_inn2 / 6) % (oppBowlerIds.Length - 1)];
                iteration = mytotalBall_inn2 / 6;
            }
            // When the opponent bowls in a 20-over match, the table lookup is skipped once
            // iteration reaches 20.
            if (Detail.getMaxOver() == 20 && iteration<20)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (t20_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                    }
                }
            }
            else if (Detail.getMaxOver() == 50)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (bowlOrder_50[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                    }
                }
            }
            else if (Detail.getMaxOver() == 10)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (t10_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 15)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (t15_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }
            else if (Detail.getMaxOver() == 5)
            {
                for (int i = 0; i < Bowl_order_oppteam.Length; i++)
                {
                    if (t5_BowlOrder[iteration] == stringtoint(Bowl_order_oppteam[i]))
                    {
                        currentBowlerId = i;
                        break;
                    }
                }
            }

        }
        if (strikerId == batsman1Id)
        {
            strikerId = batsman2Id;
        }
        else
        {
            strikerId = batsman1Id;
        }
        // The field setup is chosen before isSelectBowler is set, which is the reverse of
        // auto_selectBowler.
        manager._fieldingManager.chkFieldSetup_powerplay();
        manager._fieldingManager.selectFieldSetup();
        isSelectBowler = true;
        if (last2bowlId[0] == -1 || last2bowlId[0] == currentBowlerId)
        {
            last2bowlId[0] = currentBowlerId;
        }
        else
        {
            if (last2bowlId[1] == -1 || last2bowlId[1] == currentBowlerId)
            {
                last2bowlId[1] = currentBowlerId;
            }
            else
            {
                isSweepBowler = true;
            }
        }
        for (int i=0;i<last6run.Length;i++)
        {
            last6run[i] = string.Empty;
        }
        last6count = 0;
        thisoverWkt = 0;
        thisoverBallCount = 0;
        isbowlInfoShown = false;
    }

    /// <summary>
    /// Reverses one legal ball for the batting side: total balls, the bowler's balls, ballCount,
    /// and the partnership ball of the current striker's crease position. It does not touch the
    /// batsman's own ball count or partnership_ball.
    /// </summary>
    public void removeBall()
    {
        if (currentInn == myInn)
        {
            if (currentInn < 3)
            {
                mytotalBall--;
                Bowl_BallCount_oppteam[currentBowlerId]--;
            }
            else
            {
                mytotalBall_inn2--;
                Bowl_BallCount_oppteam_inn2[currentBowlerId]--;
            }
            ballCount--;
        }
        else
        {
            if (currentInn < 3)
            {
                opptotalBall--;
                Bowl_BallCount_myteam[currentBowlerId]--;
            }
            else
            {
                opptotalBall_inn2--;
                Bowl_BallCount_myteam_inn2[currentBowlerId]--;
            }
            ballCount--;
        }
        if (strikerId == batsman1Id)
        {
            partnership_balls[0]--;
        }
        else
        {
            partnership_balls[1]--;
        }

    }
    /// <summary>
    /// Counts one legal delivery for the batting side, the bowler and the batsman, keeps ballCount
    /// in step with the over, then checks for an innings end.
    /// </summary>
    public void addBall()
    {
        partnership_ball++;
        if (currentInn == myInn)
        {
            if (currentInn < 3)
            {
                mytotalBall++;
                Bowl_BallCount_oppteam[currentBowlerId]++;
                // After a striker's wicket, addWicket has already put the new batsman in
                // strikerId, so the ball is charged to lastWkt, the dismissed batsman.
                if (!isLastballWkt)
                    BallCount_myteam[strikerId]++;
                else
                {
                    BallCount_myteam[lastWkt]++;
                }

                // Both batsmen now at the crease are marked not out; a dismissed batsman is no
                // longer batsman1Id or batsman2Id, so his dismissal text stays.
                WktDetail_myteam[batsman1Id] = "notout";
                WktDetail_myteam[batsman2Id] = "notout";
                ballCount++;
                // If ballCount has drifted past 5 away from an over boundary, it is resynced from
                // the total. For example, ballCount 6 with 13 balls gives 13 % 6 = 1.
                if (ballCount > 5 && mytotalBall % 6 != 0)
                {
                    ballCount = mytotalBall % 6;
                }
            }
            else
            {
                mytotalBall_inn2++;
                Bowl_BallCount_oppteam_inn2[currentBowlerId]++;
                if (!isLastballWkt)
                    BallCount_myteam_inn2[strikerId]++;
                else
                {
                    BallCount_myteam_inn2[lastWkt]++;
                }
                WktDetail_myteam_inn2[batsman1Id] = "notout";
                WktDetail_myteam_inn2[batsman2Id] = "notout";
                ballCount++;
                if (ballCount > 5 && mytotalBall_inn2 % 6 != 0)
                {
                    ballCount = mytotalBall_inn2 % 6;
                }
            }
            // Six balls close the over: ballCount restarts and clearing isSelectBowler lets
            // isOverEndShow pick the next bowler.
            if (ballCount >= 6)
            {
                ballCount = 0;
                isSelectBowler = false;
            }
        }
        else
        {
            if (currentInn < 3)
            {
                opptotalBall++;
                Bowl_BallCount_myteam[currentBowlerId]++;
                if (!isLastballWkt)
                    BallCount_oppteam[strikerId]++;
                else
                {
                    BallCount_oppteam[lastWkt]++;
                }
                WktDetail_oppteam[batsman1Id] = "notout";
                WktDetail_oppteam[batsman2Id] = "notout";

                ballCount++;
                if (ballCount > 5 && opptotalBall % 6 != 0)
                {
                    ballCount = opptotalBall % 6;
                }
            }
            else
            {
                opptotalBall_inn2++;
                Bowl_BallCount_myteam_inn2[currentBowlerId]++;
                if (!isLastballWkt)
                    BallCount_oppteam_inn2[strikerId]++;
                else
                {
                    BallCount_oppteam_inn2[lastWkt]++;
                }
                WktDetail_oppteam_inn2[batsman1Id] = "notout";
                WktDetail_oppteam_inn2[batsman2Id] = "notout";

                ballCount++;
                if (ballCount > 5 && opptotalBall_inn2 % 6 != 0)
                {
                    ballCount = opptotalBall_inn2 % 6;
                }
            }
            if (ballCount >= 6)
            {
                ballCount = 0;
                isSelectBowler = false;
            }

        }
        // A ball that took a wicket is not counted toward the partnership, since addWicket has
        // already restarted it.
        if (!isLastballWkt)
        {
            if (strikerId == batsman1Id)
            {
                partnership_balls[0]++;
            }
            else
            {
                partnership_balls[1]++;
            }
        }

        // Ads are only considered outside all-play matches and when match_id is not "selection".
        if(!Detail.isAllPlay && Detail.match_id!="selection")
        {
            showNextAd();
        }

        // The wicket flag lasts for one delivery, so the next ball goes back to the striker.
        isLastballWkt = false;
        thisoverBallCount++;
        checkInningsEnd();

    }
    /// <summary>
    /// Runs only after addBall has closed an over. In the first over it always picks the next
    /// bowler directly. Later, val chooses the simulator path; otherwise the player's batting
    /// innings shows the over-end screen, and the opponent's batting innings auto-selects unless
    /// the innings has ended.
    /// </summary>
    public void isOverEndShow(bool val)
    {
        if (!isSelectBowler)
        {
            manager.sweepUmpires();
            if (currentInn == myInn)
            {
                if (currentInn < 3)
                {
                    // Fewer than six balls means the over just closed was the first, and the
                    // over-end screen is not shown for it.
                    if (mytotalBall < 6)
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            auto_selectBowler();
                        }
                    }
                    else
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            // Inside this branch currentInn already equals myInn, so this test is
                            // always true and the over-end screen is shown.
                            if (myInn == currentInn)
                            {
                                manager.showOverEnd();

                            }
                            else if (!manager.isInnEnd)
                            {
                                auto_selectBowler();
                            }

                        }
                    }
                }
                else
                {
                    if (mytotalBall_inn2 < 6)
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            auto_selectBowler();
                        }
                    }
                    else
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            if (myInn == currentInn)
                            {
                                manager.showOverEnd();

                            }
                            else if (!manager.isInnEnd)
                            {
                                auto_selectBowler();
                            }

                        }
                    }
                }
            }
            else
            {
                if (currentInn < 3)
                {
                    if (opptotalBall < 6)
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            auto_selectBowler();
                        }
                    }
                    else
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            // Here the opponent is batting, so this test is false and the bowler
                            // is picked automatically unless manager.isInnEnd is set.
                            if (myInn == currentInn)
                            {
                                manager.showOverEnd();

                            }
                            else if (!manager.isInnEnd)
                            {
                                auto_selectBowler();
                            }

                        }
                    }
                }
                else
                {
                    if (opptotalBall_inn2 < 6)
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            auto_selectBowler();
                        }
                    }
                    else
                    {
                        if (val)
                        {
                            auto_selectBowler_simulater();
                        }
                        else
                        {
                            if (myInn == currentInn)
                            {
                                manager.showOverEnd();

                            }
                            else if (!manager.isInnEnd)
                            {
                                auto_selectBowler();
                            }

                        }
                    }
                }
            }
            // Set after the bowler selection, which clears it, so that isChkBowlinfoShow reports
            // the new bowler once.
            isbowlInfoShown = true;
        }
        // This runs whether or not an over had ended.
        checkInningsEnd();
    }
    /// <summary>
    /// Adds one extra run to the batting total, the bowler's conceded runs, the side's extras and
    /// the partnership. It does not count a legal ball or check for an innings end; a no-ball
    /// ("nb") still adds a ball faced by the striker.
    /// </summary>
    public void addExtra(string ExtraType)
    {
        runperball += " " + ExtraType;
        if (currentInn == myInn)
        {
            if (currentInn < 3)
            {
                myTotal++;
                Bowl_run_oppteam[currentBowlerId]++;
                myextra++;
                if (ExtraType == "nb")
                {
                    BallCount_myteam[strikerId]++;
                }
            }
            else
            {
                myTotal_inn2++;
                Bowl_run_oppteam_inn2[currentBowlerId]++;
                myextra_inn2++;
                if (ExtraType == "nb")
                {
                    BallCount_myteam_inn2[strikerId]++;
                }
            }
        }
        else
        {
            if (currentInn < 3)
            {
                oppTotal++;
                Bowl_run_myteam[currentBowlerId]++;
                oppextra++;
                if (ExtraType == "nb")
                {
                    BallCount_oppteam[strikerId]++;
                }
            }
            else
            {
                oppTotal_inn2++;
                Bowl_run_myteam_inn2[currentBowlerId]++;
                oppextra_inn2++;
                if (ExtraType == "nb")
                {
                    BallCount_oppteam_inn2[strikerId]++;
                }
            }
        }
        this.partnership++;
        // Fills the first five slots in order. After that, each entry shifts slots 1 to 5 down by
        // one and writes the new result into slot 5.
        if (last6count < 5)
        {
            last6run[last6count] = ExtraType;
            last6count++;
        }
        else
        {
            for (int i = 0; i < last6run.Length; i++)
            {
                if (i < 5)
                {
                    last6run[i] = last6run[i + 1];
                }
                else
                {
                    last6run[i] = ExtraType;
                }
            }
        }
    }
    /// <summary>
    /// Records runs off the bat: wagon-wheel trace, per-ball text, the totals of the batting side,
    /// bowler and batsman, partnership, strike rotation and the result strip, then checks whether
    /// the innings is over. Fours and sixes are not counted here.
    /// </summary>
    public void addScore(int run)
    {
        // The wagon trace is closed and written before the index check below, so it happens even
        // for an out-of-range striker.
        manager.wagon.endTrace();
        manager.wagon.writeWagon(run);
        runperball += " " + run.ToString();
        // Only player indices 0 to 10 are scored; any larger strikerId skips every update below,
        // including the innings check.
        if (strikerId <= 10)
        {
            if (currentInn == myInn)
            {
                if (currentInn < 3)
                {
                    myTotal += run;
                    Bowl_run_oppteam[currentBowlerId] += run;
                    Score_myteam[strikerId] += run;
                }
                else
                {
                    myTotal_inn2 += run;
                    Bowl_run_oppteam_inn2[currentBowlerId] += run;
                    Score_myteam_inn2[strikerId] += run;
                }
            }
            else
            {
                if (currentInn < 3)
                {
                    oppTotal += run;
                    Bowl_run_myteam[currentBowlerId] += run;
                    Score_oppteam[strikerId] += run;
                }
                else
                {
                    oppTotal_inn2 += run;
                    Bowl_run_myteam_inn2[currentBowlerId] += run;
                    Score_oppteam_inn2[strikerId] += run;
                }
            }

            this.partnership += run;
            if (strikerId == batsman1Id)
            {
                partnership_score[0] += run;
            }
            else
            {
                partnership_score[1] += run;
            }
            // Odd runs mean the batsmen finished at opposite ends. For example, 3 runs gives 3 % 2
            // = 1, so the striker swaps, while 2 or 4 leave him on strike.
            if (run % 2 != 0)
            {
                if (strikerId == batsman1Id)
                {
                    strikerId = batsman2Id;
                }
                else
                {
                    strikerId = batsman1Id;
                }
            }
            if (last6count < 5)
            {
                last6run[last6count] = run.ToString();
                last6count++;
            }
            else
            {
                for (int i = 0; i < last6run.Length; i++)
                {
                    if (i < 5)
                    {
                        last6run[i] = last6run[i + 1];
                    }
                    else
                    {
                        last6run[i] = run.ToString();
                    }
                }
            }

            checkInningsEnd();
        }


    }
    /// <summary>
    /// Reads the current bowler's type from the side that is fielding and returns true for "fast"
    /// or "medium" (case-insensitive).
    /// </summary>
    public bool isFastBowler()
    {
        string currentBowlerHand = string.Empty;
        if (currentInn == myInn)
        {
            currentBowlerHand = Bowl_oppteam[currentBowlerId];
        }
        else
        {
            currentBowlerHand = Bowl_myteam[currentBowlerId];
        }

        if(currentBowlerHand.ToLower()=="fast"||currentBowlerHand.ToLower()=="medium")
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns false only for "legspin"; every other type, including "fast", "medium" and "spin",
    /// returns true.
    /// </summary>
    public bool isOffSpin()
    {
        string currentBowlerHand = string.Empty;
        if (currentInn == myInn)
        {
            currentBowlerHand = Bowl_oppteam[currentBowlerId];
        }
        else
        {
            currentBowlerHand = Bowl_myteam[currentBowlerId];
        }

        if (currentBowlerHand.ToLower() == "legspin")
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Must be called before addWicket for run-outs and catches, because getDetailOfCurrentWkt
    /// reads this index.
    /// </summary>
    public void setCurrentFielderId(int val)
    {
        currentFielderId = val;
    }
    /// <summary>
    /// Builds dismissal text from the fielding side's names. isMyteam true means the player's side
    /// is batting, so the opponent's names are used. The order is: bowled, then run out, then
    /// caught (shown as "(c&amp;b)" when fielder and bowler are the same player), and any other
    /// case is treated as stumped.
    /// </summary>
    string getDetailOfCurrentWkt(bool isMyteam,bool isrunout, bool isCatch, bool isBowled)
    {
        string val = string.Empty;
        if (isMyteam)
        {
            if (isBowled)
            {
                val = "(b)" + playerName_oppteam[currentBowlerId];
            }
            else
            {
                if (isrunout)
                {
                    val = "(R/O)" + playerName_oppteam[currentFielderId];
                }
                else
                {
                    if (isCatch)
                    {
                        if (currentFielderId == currentBowlerId)
                        {
                            val = "(c&b)" + playerName_oppteam[currentBowlerId];
                        }
                        else
                        {
                            val = "(c)" + playerName_oppteam[currentFielderId] + "(b)" + playerName_oppteam[currentBowlerId];

                        }

                    }
                    else
                    {
                        // A stumping is always credited to the player in slot 10 of the fielding
                        // side.
                        val = "(st)" + playerName_oppteam[10];
                    }
                }
            }
        }
        else
        {
            if (isBowled)
            {
                val = "(b)" + playerName_myteam[currentBowlerId];
            }
            else
            {
                if (isrunout)
                {
                    val = "(R/O)" + playerName_myteam[currentFielderId];
                }
                else
                {
                    if (isCatch)
                    {
                        if (currentFielderId == currentBowlerId)
                        {
                            val = "(c&b)" + playerName_myteam[currentBowlerId];
                        }
                        else
                        {
                            val = "(c)" + playerName_myteam[currentFielderId] + "(b)" + playerName_myteam[currentBowlerId];

                        }
                    }
                    else
                    {
                        val = "(st)" + playerName_myteam[10];
                    }
                }
            }
        }
        return val;
    }
    /// <summary>
    /// Ends the current partnership, records the fall of wicket, the bowler's wicket and the
    /// dismissal text, sends in the next batsman at the dismissed batsman's crease position, then
    /// checks for an innings end. isstriker tells whether the striker or the non-striker is out.
    /// </summary>
    public void addWicket(bool isstriker, bool isrunout, bool isCatch, bool isBowled)
    {
        this.partnership = 0;
        partnership_ball = 0;
        partnership_score = new int[2];
        partnership_balls = new int[2];
        currentPartnerShown = 0;
        runperball += " W";
        thisoverWkt++;
        int newBatsmanId = 0;
        if (currentInn == myInn)
        {
            if (currentInn < 3)
            {
                // The fall-of-wicket entry is the total before the wicket count is raised. For
                // example, 87 runs with 2 wickets already down gives "87/3" in slot 2.
                fow_myteam[myWkt] = myTotal + "/" + (myWkt + 1);
                myWkt++;
                // Run-outs do not count toward the bowler's wickets.
                if (!isrunout)
                {
                    WktCount_oppteam[currentBowlerId]++;
                }
                // The batting order is the player index order. The openers are 0 and 1, so after
                // the first wicket myWkt is 1 and player 2 comes in.
                newBatsmanId = myWkt + 1;
                if (isstriker)
                {
                    // Tells the coming addBall to charge this delivery to the dismissed batsman
                    // instead of the new striker.
                    isLastballWkt = true;
                    WktDetail_myteam[strikerId] = getDetailOfCurrentWkt(true, isrunout, isCatch, isBowled);
                }
                else
                {
                    // The non-striker is whichever batsman is not strikerId.
                    if (strikerId != batsman1Id)
                    {
                        WktDetail_myteam[batsman1Id] = getDetailOfCurrentWkt(true, isrunout, isCatch, isBowled);
                    }
                    else
                    {
                        WktDetail_myteam[batsman2Id] = getDetailOfCurrentWkt(true, isrunout, isCatch, isBowled);
                    }




                }
            }
            else
            {
                fow_myteam_inn2[myWkt_inn2] = myTotal_inn2 + "/" + (myWkt_inn2 + 1);
                myWkt_inn2++;
                if (!isrunout)
                {
                    WktCount_oppteam_inn2[currentBowlerId]++;
                }

                newBatsmanId = myWkt_inn2 + 1;
                if (isstriker)
                {
                    isLastballWkt = true;
                    WktDetail_myteam_inn2[strikerId] = getDetailOfCurrentWkt(true, isrunout, isCatch, isBowled);
                }
                else
                {
                    if (strikerId != batsman1Id)
                    {
                        WktDetail_myteam_inn2[batsman1Id] = getDetailOfCurrentWkt(true, isrunout, isCatch, isBowled);
                    }
                    else
                    {
                        WktDetail_myteam_inn2[batsman2Id] = getDetailOfCurrentWkt(true, isrunout, isCatch, isBowled);

                    }


                }
            }
        }
        else
        {
            if (currentInn < 3)
            {
                fow_oppteam[oppWkt] = oppTotal + "/" + (oppWkt + 1);
                oppWkt++;
                if (!isrunout)
                {
                    WktCount_myteam[currentBowlerId]++;
                }
                newBatsmanId = oppWkt + 1;
                if (isstriker)
                {
                    isLastballWkt = true;
                    WktDetail_oppteam[strikerId] = getDetailOfCurrentWkt(false, isrunout, isCatch, isBowled);
                }
                else
                {
                    if (strikerId != batsman1Id)
                    {
                        WktDetail_oppteam[batsman1Id] = getDetailOfCurrentWkt(false, isrunout, isCatch, isBowled);
                    }
                    else
                    {
                        WktDetail_oppteam[batsman2Id] = getDetailOfCurrentWkt(false, isrunout, isCatch, isBowled);
                    }

                }
            }
            else
            {
                fow_oppteam_inn2[oppWkt_inn2] = oppTotal_inn2 + "/" + (oppWkt_inn2 + 1);
                oppWkt_inn2++;
                if (!isrunout)
                {
                    WktCount_myteam_inn2[currentBowlerId]++;
                }
                newBatsmanId = oppWkt_inn2 + 1;
                if (isstriker)
                {
                    isLastballWkt = true;
                    WktDetail_oppteam_inn2[strikerId] = getDetailOfCurrentWkt(false, isrunout, isCatch, isBowled);
                }
                else
                {
                    if (strikerId != batsman1Id)
                    {
                        WktDetail_oppteam_inn2[batsman1Id] = getDetailOfCurrentWkt(false, isrunout, isCatch, isBowled);
                    }
                    else
                    {
                        WktDetail_oppteam_inn2[batsman2Id] = getDetailOfCurrentWkt(false, isrunout, isCatch, isBowled);
                    }

                }

            }
        }

        // The new batsman takes the dismissed batsman's crease slot, and lastWkt keeps the
        // dismissed id for addBall and isWalkoutShown. When the striker is out, the newcomer also
        // takes strike.
        if (isstriker)
        {
            if (strikerId == batsman1Id)
            {
                lastWkt = batsman1Id;
                batsman1Id = newBatsmanId;
            }
            else
            {
                lastWkt = batsman2Id;
                batsman2Id = newBatsmanId;
            }
            strikerId = newBatsmanId;
        }
        else
        {
            if (strikerId != batsman1Id)
            {
                lastWkt = batsman1Id;
                batsman1Id = newBatsmanId;
            }
            else
            {
                lastWkt = batsman2Id;
                batsman2Id = newBatsmanId;
            }
        }
        // The new batsman's crease slot restarts its fifty and hundred milestone tracking.
        if(newBatsmanId==batsman1Id)
        {
            nextCele[0] = 0;
        }
        else
        {
            nextCele[1] = 0;
        }
        // Consumed by isWalkoutShown and read by checkInningsEnd to set isWalkinContinue.
        isWktShown = true;
        checkInningsEnd();
    }

    void checkInningsEnd()
    {
        // A simulated ball's runs or wicket come before the ball itself is counted (resetAllObj):
        // the check waits for the count, so the ball that ends the innings is in the overs.
        if (manager.issimulationRun && manager._isAddBall) return;
        // Isbreak ends up in manager.isInnEnd at the end of this method, unless the early return
        // above skips the whole check.
        bool Isbreak = false;
        // The daily challenge looks only at the player's figures, so it ends on the target or on
        // overs and wickets, whichever comes first.
        if (Detail.lastClicked == "dailyChallenge")
        {
            // The target counts as met when runs reach challengeTargetRun, fours plus sixes reach
            // challenge4count, and sixes reach challenge6count.
            if (Detail.challengeTargetRun <= myTotal && Detail.challenge4count <= myInn_totfour + myInn_totsix && Detail.challenge6count <= myInn_totsix)
            {
                Isbreak = true;
            }
            else
            {
                if (((Detail.getMaxOvers() * 6) <= mytotalBall && !Detail.isTestMatch) || myWkt >= maxWicket)
                {
                    Isbreak = true;
                }
            }
            if (Isbreak)
            {
                // Batsmen, striker, bowler and over state go back to innings-start values before
                // the summary is shown.
                batsman1Id = 0;
                batsman2Id = 1;
                currentBowlerId = 0;
                isSelectBowler = false;
                isbowlInfoShown = false;
                ballCount = 0;
                strikerId = 0;
                manager.overEnd.SetActive(false);
                manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().overEndCutScene(false);
                if (currentInn == 1)
                {
                    manager.showInningsSummary();
                }
                else
                {
                    manager.showMatchSummary();
                }
            }
        }
        else if (!Detail.isTestMatch)
        {
            // Limited-overs first innings: the batting side's innings ends when its balls reach
            // the over limit or its wickets reach the cap.
            if (currentInn == 1)
            {

                if (currentInn == myInn)
                {
                    // For example, a 20-over match ends the innings at 20 * 6 = 120 balls.
                    if (((Detail.getMaxOvers() * 6) <= mytotalBall && !Detail.isTestMatch) || myWkt >= maxWicket)
                    {
                        Isbreak = true;
                    }

                }
                else
                {
                    // The opponent's wicket cap is a fixed 10, not maxWicket.
                    if ((Detail.getMaxOvers() * 6) <= opptotalBall || oppWkt >= 10)
                    {
                        Isbreak = true;
                    }

                }
                if (Isbreak)
                {
                    batsman1Id = 0;
                    batsman2Id = 1;
                    currentBowlerId = 0;
                    isSelectBowler = false;
                    isbowlInfoShown = false;
                    ballCount = 0;
                    strikerId = 0;
                    manager.overEnd.SetActive(false);
                    manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().overEndCutScene(false);
                    manager.showInningsSummary();
                }
                else
                {
                    // After a wicket that does not end the player's innings, isWalkinContinue is
                    // set so the next batsman's walk-in can continue.
                    if (isWktShown && myInn == currentInn)
                    {
                        isWalkinContinue = true;
                    }
                }
            }
            else
            {
                if (currentInn == myInn)
                {
                    // Second innings: the chase also ends as soon as the batting side passes the
                    // other total. For example, with the opponent on 150, reaching 151 ends the
                    // match.
                    if ((Detail.getMaxOvers() * 6) <= mytotalBall || myWkt >= maxWicket || myTotal > oppTotal)
                    {
                        Isbreak = true;
                    }

                }
                else
                {
                    if ((Detail.getMaxOvers() * 6) <= opptotalBall || oppWkt >= 10 || oppTotal > myTotal)
                    {
                        Isbreak = true;
                    }

                }
                // This ending does not reset batsmen or bowler, unlike the first innings; it marks
                // the innings over and hides the simulator scorecard before the match summary.
                if (Isbreak)
                {
                    isbowlInfoShown = false;
                    manager.overEnd.SetActive(false);
                    manager.isInnEnd = true;
                    manager.scoreCardObj_sim.SetActive(false);
                    manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().overEndCutScene(false);
                    manager.showMatchSummary();
                }
                else
                {
                    if (isWktShown && myInn == currentInn)
                    {
                        isWalkinContinue = true;
                    }
                }

            }
        }
        else
        {
            // Test match: the innings ends when the batting side reaches manager.getDeclareVal()
            // on top of any first-innings total of the other side, or loses all its wickets. The
            // second-innings counters apply from innings 3.
            if (Detail.isTestMatch)
            {
                //1st innings
                if (currentInn == 1)
                {
                    if (currentInn == myInn)
                    {
                        // First innings: declaring at the declare value, or being all out, hands
                        // over with SideChange.
                        if (manager.getDeclareVal() <= myTotal || myWkt >= maxWicket)
                        {
                            Isbreak = true;
                            manager.SideChange("First Innings End");
                        }
                    }
                    else
                    {
                        if (manager.getDeclareVal() <= oppTotal || oppWkt >= 10)
                        {
                            Isbreak = true;
                            manager.SideChange("First Innings End");
                        }
                    }
                }
                else if (currentInn == 2)
                {
                    if (currentInn == myInn)
                    {
                        // Second innings: the declare value is counted on top of the other side's
                        // first-innings total. For example, with a declare value of 200 against
                        // 300, the innings ends at 500.
                        if (manager.getDeclareVal() + oppTotal <= myTotal || myWkt >= maxWicket)
                        {
                            Isbreak = true;
                            manager.SideChange("second Innings End");
                        }
                    }
                    else
                    {
                        if (manager.getDeclareVal() + myTotal <= oppTotal || oppWkt >= 10)
                        {
                            Isbreak = true;
                            manager.SideChange("second Innings End");
                        }
                    }
                }
                else if (currentInn == 3)
                {
                    if (currentInn == myInn)
                    {
                        // Third innings: a declaration needs the lead condition plus at least 100
                        // second-innings runs for the player's side, or more than 100 for the
                        // opponent's. Ten wickets also ends it.
                        if ((manager.getDeclareVal() + oppTotal <= myTotal + myTotal_inn2 && myTotal_inn2 >= 100) || myWkt_inn2 >= 10)
                        {
                            Isbreak = true;
                            // If the side that batted third has passed the other's first-innings
                            // total, the match goes to a fourth innings; otherwise it ends here.
                            if (oppTotal < myTotal + myTotal_inn2)
                            {
                                manager.SideChange("third Innings End");
                            }
                            else
                            {
                                manager.showMatchSummary();
                            }
                        }
                    }
                    else
                    {
                        if ((manager.getDeclareVal() + myTotal <= oppTotal + oppTotal_inn2 && oppTotal_inn2 > 100) || oppWkt_inn2 >= 10)
                        {
                            Isbreak = true;
                            if (myTotal <= oppTotal + oppTotal_inn2)
                            {
                                manager.SideChange("third Innings End");
                            }
                            else
                            {
                                manager.showMatchSummary();
                            }
                        }
                    }
                }
                else
                {
                    // Fourth innings: the match ends when the chasing side passes the combined
                    // total or loses ten wickets.
                    if (currentInn == myInn)
                    {
                        if (oppTotal_inn2 + oppTotal < myTotal + myTotal_inn2 || myWkt_inn2 >= 10)
                        {
                            Isbreak = true;
                            manager.showMatchSummary();
                        }
                    }
                    else
                    {
                        if (myTotal_inn2 + myTotal < oppTotal + oppTotal_inn2 || oppWkt_inn2 >= 10)
                        {
                            Isbreak = true;
                            manager.showMatchSummary();
                        }
                    }
                }
                if (!Isbreak)
                {
                    // Completed overs from all four ball counters are summed, and manager.isBreak
                    // is called at each multiple of 30. This test holds on every call made while
                    // the count sits on that multiple.
                    int TotalOvers = (mytotalBall / 6) + (opptotalBall / 6) + (mytotalBall_inn2 / 6) + (opptotalBall_inn2 / 6);
                    if (TotalOvers % 30 == 0 && TotalOvers != 0)
                    {
                        manager.isBreak(TotalOvers);
                    }
                }
            }
        }
        manager.isInnEnd = Isbreak;
    }
    /// <summary>
    /// Starts an innings: clears partnership and milestone tracking, puts batsmen 0 and 1 in with 0
    /// on strike, and stores the GameManager that the other methods use. For innings after the
    /// first it picks a bowler at once; auto_selectBowler then swaps strike, so batsman 1 faces
    /// first.
    /// </summary>
    public void setCurrentInnings(int val, GameManager man)
    {
        isWktShown = false;
        this.partnership = 0;
        partnership_ball = 0;
        nextCele = new int[2];
        partnership_score = new int[2];
        partnership_balls = new int[2];
        currentPartnerShown = 0;
        currentInn = val;
        batsman1Id = 0;
        batsman2Id = 1;
        strikerId = 0;

        manager = man;
        if (val != 1)
        {
            auto_selectBowler();
        }

        // When the opponent bats a later innings, the innings-end flag is cleared and the
        // manager's objects are reset to start play.
        if (val != 1)
        {
            if (currentInn != myInn)
            {
                manager.isInnEnd = false;
                manager.resetAllObj();
            }
        }
    }

    /// <summary>
    /// Reports each 50-run step of the partnership once. For example, at 57 with nothing shown it
    /// returns true and moves the mark to 50; it returns true again only when the partnership
    /// reaches 100.
    /// </summary>
    public bool isPartnershipShow()
    {
        bool chk = false;
        if (currentPartnerShown + 50 <= this.partnership)
        {
            chk = true;
            currentPartnerShown += 50;
        }
        return chk;
    }
    /// <summary>
    /// Returns true once after isOverEndShow has set the flag, and clears it so the bowler info is
    /// shown only once per over.
    /// </summary>
    public bool isChkBowlinfoShow()
    {
        int overnum = 0;
        if (currentInn <= 2)
        {
            overnum = mytotalBall / 6;
        }
        else
        {
            overnum = mytotalBall_inn2 / 6;
        }
        if (isbowlInfoShown)
        {
            isbowlInfoShown = false;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only while the player's side bats, returns the id of a batsman who has passed his next
    /// 50-run mark, checking batsman1 first, or -1 if neither has. For example, a score of 103 with
    /// the mark at 50 moves the mark to 100 and returns his id.
    /// </summary>
    public int ischkFiftyHundredCele()
    {
        if (currentInn == myInn)
        {
            if (currentInn < 3)
            {
                if (nextCele[0] + 50 <= Score_myteam[batsman1Id])
                {
                    nextCele[0] += 50;
                    return batsman1Id;
                }
                else
                {
                    if (nextCele[1] + 50 <= Score_myteam[batsman2Id])
                    {
                        nextCele[1] += 50;
                        return batsman2Id;
                    }
                    else
                    {
                        return -1;
                    }

                }

            }
            else
            {
                if (nextCele[0] + 50 <= Score_myteam_inn2[batsman1Id])
                {
                    nextCele[0] += 50;
                    return batsman1Id;
                }
                else
                {
                    if (nextCele[1] + 50 <= Score_myteam_inn2[batsman2Id])
                    {
                        nextCele[1] += 50;
                        return batsman2Id;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
        }
        else
        {
            return -1;
        }


    }
    /// <summary>
    /// Consumes the wicket flag set by addWicket. In career mode it returns true only when the
    /// dismissed batsman is the player's own (Detail.myBat_id); in other modes it returns true for
    /// any wicket.
    /// </summary>
    public bool isWalkoutShown()
    {
        if (isWktShown)
        {
            isWktShown = false;
            if (Detail.lastClicked == "career")
            {
                if (lastWkt == Detail.myBat_id)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }

        }
        else
        {
            return false;
        }
    }
    public void setTourNameForSave(string val)
    {
        nameForTour_store = val;
    }
    public string getTournameforsave()
    {
        return nameForTour_store;
    }
    /// <summary>
    /// For the "country" name, it reads a per-profile PlayerPrefs value keyed by Detail.profileId.
    /// </summary>
    public string getTournameforsave_save()
    {
        string val = getTournameforsave();
        if(val== "country")
        {
            if (PlayerPrefs.GetInt(Detail.profileId + "oneandoneId") == 1)
            {
                val = val + " test";
            }
            else if (PlayerPrefs.GetInt(Detail.profileId + "oneandoneId") == 3)
            {
                val = val + " t20";
            }
        }
        return nameForTour_store;
    }

    /// <summary>
    /// Runs of the side now batting; innings 3 and 4 read the second-innings totals.
    /// </summary>
    public int getCurrentRuns()
    {
        if (currentInn == myInn)
        {
            if (currentInn > 2)
            {
                return myTotal_inn2;
            }
            else
            {
                return myTotal;
            }
        }
        else
        {
            if (currentInn > 2)
            {
                return oppTotal_inn2;
            }
            else
            {
                return oppTotal;
            }
        }
    }
    /// <summary>
    /// True only when the striker's batting-hand entry is "right" (case-insensitive); any other
    /// value returns false.
    /// </summary>
    public bool getStrikerHand()
    {
        bool val = false;
        string str = "right";
        if(Detail.myInnings==currentInn)
        {
            str = battingHand_myteam[strikerId];
        }
        else
        {
            str = battingHand_oppteam[strikerId];
        }
        if(str.ToLower() == "right")
        {
            val = true;
        }
        return val;
    }
    /// <summary>
    /// Reads the hand of the bowler from the fielding side and returns true only for "right"
    /// (case-insensitive).
    /// </summary>
    public bool getisBowlerRightHand()
    {
        bool val = false;
        string str = "right";
        if (Detail.myInnings == currentInn)
        {
            str = Bowl_hand_oppteam[currentBowlerId];
        }
        else
        {
            str = Bowl_hand_myteam[currentBowlerId];
        }
        if (str.ToLower() == "right")
        {
            val = true;
        }
        return val;
    }

    public void resetadsBallcount()
    {
        addBallRemain = 12;
    }
    /// <summary>
    /// Shows an ad only in the player's own innings (Detail.myInnings or Detail.myLastInnings),
    /// while Detail.myBat_id is on strike and addBallRemain is zero or below, and then resets the
    /// countdown to 12.
    /// </summary>
    public void showNextAd()
    {
        if (currentInn == Detail.myInnings || currentInn == Detail.myLastInnings)
        {
            if (strikerId == Detail.myBat_id)
            {
                if (addBallRemain <= 0)
                {
                    addBallRemain = 12;
                    Detail.adsApi.ShowNormalAd();
                }
            }
        }
    }    
}
