/*
 * Fills a cricket scorecard panel for one innings from the shared ScoreCardManager and MatchDetail
 * components. Start shows the innings in currentInn, while the public overload lets a caller pick
 * any innings number. Both entry points first resolve the two components. A number of 2 or less
 * then reads the first-innings fields, and anything higher reads the _inn2 fields. Within each,
 * the batting side is chosen by comparing the number with myInn and myLastInnings. The flags,
 * total, overs, extras, batting, bowling and fall-of-wicket texts are then overwritten from that
 * side's arrays, so no earlier view lingers.
 */
using UnityEngine;
using UnityEngine.UI;
public class showScoreCard : MonoBehaviour
{
    /// <summary>
    /// Source of every score value shown; if left unassigned it is found on the object named
    /// MatchDetail.
    /// </summary>
    public ScoreCardManager scoreCard;
    public MatchDetail Detail;

    /// <summary>
    /// batsmanFlag takes the batting side's flag and blowerFlag the fielding side's, so the two
    /// swap depending on which team bats in the shown innings.
    /// </summary>
    public Image batsmanFlag,blowerFlag;
    public Text total_txt, over_txt;
    /// <summary>
    /// Parallel row arrays: index i of each batting array is one batsman row and index i of each
    /// bowling array is one bowler row. The loops run to the length of batsmanNam_txt and
    /// bowlerName_txt, so every other array in the same group needs at least that many entries.
    /// </summary>
    public Text[] batsmanNam_txt, batsmanOutState_txt, batsmanRun_txt, batsmanBall_txt,
        bowlerName_txt, bowlerBall_txt, bowlerRun_txt, bowlerWkt_txt;
    public Text[] fow_txt;
    public Text extras;
    void Start()
    {
        showCurrentScoreCard();

    }

    /// <summary>
    /// Lazily resolves both components from the scene object named MatchDetail, keeping any
    /// inspector assignment. It runs before every refresh so the public overload can be called
    /// before Start has run.
    /// </summary>
    void setAllDetail()
    {

        if (!scoreCard)
        {
            scoreCard = GameObject.Find("MatchDetail").GetComponent<ScoreCardManager>();
            
        }
        if (!Detail)
        {
            Detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }
    }
    /// <summary>
    /// Refreshes for the innings the scorecard marks as current; setAllDetail must run first
    /// because reading currentInn needs scoreCard.
    /// </summary>
    public void showCurrentScoreCard()
    {
        setAllDetail();
        showCurrentScoreCard(scoreCard.currentInn);
    }
    /// <summary>
    /// val is an innings number: any value of 2 or less, including 0 or negatives, selects
    /// first-innings data, and 3 or more selects the _inn2 data. Each of the four branches repeats
    /// the same steps: flags, total, overs, extras, batsmen, bowlers, fall of wickets.
    /// </summary>
    public void showCurrentScoreCard(int val)
    {
        setAllDetail();
        if(val<=2)
        {
            // The user's team bats in this innings if val is its own innings number or its last
            // innings; otherwise the opponents are shown batting. For example with myInn 1, val 1
            // shows the user's team and val 2 shows the opponents unless myLastInnings is 2.
            if (val == scoreCard.myInn|| scoreCard.Detail.myLastInnings== val)
            {
                batsmanFlag.sprite = Detail.getmyFlag();
                blowerFlag.sprite = Detail.getOppFlag();

                total_txt.text = scoreCard.myTotal.ToString() + "-" + scoreCard.myWkt.ToString();
                // Overs come from the ball count: 27 balls gives 27/6 = 4 and 27%6 = 3, shown as
                // 4.3.
                over_txt.text = ((scoreCard.mytotalBall / 6).ToString() + "." + (scoreCard.mytotalBall % 6).ToString());
                extras.text = "Extras : " + scoreCard.myextra.ToString();
                // Names fill every row regardless of how many have batted, so playerName_myteam
                // also needs at least batsmanNam_txt.Length entries.
                for (int i = 0; i < batsmanNam_txt.Length; i++)
                {
                    batsmanNam_txt[i].text = scoreCard.playerName_myteam[i];
                    // Rows past the innings' wickets + 1 have not batted yet (after w wickets the
                    // batsmen in slots 0 to w+1 have come in), so their figures are blanked.
                    if (i > scoreCard.myWkt + 1)
                    {
                        batsmanRun_txt[i].text = string.Empty;
                        batsmanBall_txt[i].text = string.Empty;
                        batsmanOutState_txt[i].text = string.Empty;
                    }
                    else
                    {

                        batsmanRun_txt[i].text = scoreCard.Score_myteam[i].ToString();
                        batsmanBall_txt[i].text = scoreCard.BallCount_myteam[i].ToString();
                        batsmanOutState_txt[i].text = scoreCard.WktDetail_myteam[i];
                    }

                }
                // Bowler rows follow the order in oppBowlerIds, and each id indexes the bowling
                // team's per-player arrays. Rows past the end of that list are cleared so no
                // figures from an earlier view stay on screen.
                for (int i = 0; i < bowlerName_txt.Length; i++)
                {
                    if (i < scoreCard.oppBowlerIds.Length)
                    {
                        bowlerName_txt[i].text = scoreCard.playerName_oppteam[scoreCard.oppBowlerIds[i]];
                        bowlerBall_txt[i].text = ((scoreCard.Bowl_BallCount_oppteam[scoreCard.oppBowlerIds[i]] / 6).ToString() + "." + (scoreCard.Bowl_BallCount_oppteam[scoreCard.oppBowlerIds[i]] % 6).ToString());
                        bowlerRun_txt[i].text = scoreCard.Bowl_run_oppteam[scoreCard.oppBowlerIds[i]].ToString();
                        bowlerWkt_txt[i].text = scoreCard.WktCount_oppteam[scoreCard.oppBowlerIds[i]].ToString();
                    }
                    else
                    {
                        bowlerName_txt[i].text = string.Empty;
                        bowlerBall_txt[i].text = string.Empty;
                        bowlerRun_txt[i].text = string.Empty;
                        bowlerWkt_txt[i].text = string.Empty;
                    }

                }
                // Fall-of-wicket strings are copied as stored, one per label; fow_myteam needs at
                // least fow_txt.Length entries.
                for (int i = 0; i < fow_txt.Length; i++)
                {
                    fow_txt[i].text = scoreCard.fow_myteam[i];
                }
            }
            else
            {

                // Mirror of the branch above with the teams swapped: opposing batsmen, the user's
                // bowlers taken from myBowlerIds, and the opp totals.
                batsmanFlag.sprite = Detail.getOppFlag();
                blowerFlag.sprite = Detail.getmyFlag();
                total_txt.text = scoreCard.oppTotal.ToString() + "-" + scoreCard.oppWkt.ToString();
                over_txt.text = ((scoreCard.opptotalBall / 6).ToString() + "." + (scoreCard.opptotalBall % 6).ToString());
                extras.text = "Extras : " + scoreCard.oppextra.ToString();
                for (int i = 0; i < batsmanNam_txt.Length; i++)
                {
                    batsmanNam_txt[i].text = scoreCard.playerName_oppteam[i];
                    // Same cutoff as the user's side: with oppWkt 3, rows 0 to 4 show figures and
                    // rows 5 onward are blank.
                    if (i > scoreCard.oppWkt + 1)
                    {
                        batsmanRun_txt[i].text = string.Empty;
                        batsmanBall_txt[i].text = string.Empty;
                        batsmanOutState_txt[i].text = string.Empty;
                    }
                    else
                    {
                        batsmanRun_txt[i].text = scoreCard.Score_oppteam[i].ToString();
                        batsmanBall_txt[i].text = scoreCard.BallCount_oppteam[i].ToString();
                        batsmanOutState_txt[i].text = scoreCard.WktDetail_oppteam[i];
                    }
                }
                for (int i = 0; i < bowlerName_txt.Length; i++)
                {
                    // myBowlerIds orders the user's bowlers and indexes the myteam bowling arrays,
                    // as oppBowlerIds does for the opponents.
                    if (i < scoreCard.myBowlerIds.Length)
                    {
                        bowlerName_txt[i].text = scoreCard.playerName_myteam[scoreCard.myBowlerIds[i]];
                        bowlerBall_txt[i].text = ((scoreCard.Bowl_BallCount_myteam[scoreCard.myBowlerIds[i]] / 6).ToString() + "." + (scoreCard.Bowl_BallCount_myteam[scoreCard.myBowlerIds[i]] % 6).ToString());
                        bowlerRun_txt[i].text = scoreCard.Bowl_run_myteam[scoreCard.myBowlerIds[i]].ToString();
                        bowlerWkt_txt[i].text = scoreCard.WktCount_myteam[scoreCard.myBowlerIds[i]].ToString();
                    }
                    else
                    {
                        bowlerName_txt[i].text = string.Empty;
                        bowlerBall_txt[i].text = string.Empty;
                        bowlerRun_txt[i].text = string.Empty;
                        bowlerWkt_txt[i].text = string.Empty;
                    }

                }
                for (int i = 0; i < fow_txt.Length; i++)
                {
                    fow_txt[i].text = scoreCard.fow_oppteam[i];
                }

            }
        }
        else
        {
            // Second-innings view: same team choice as the first block, but figures come from the
            // _inn2 arrays, while player names and bowler id lists are shared with the first
            // innings.
            if (val == scoreCard.myInn || scoreCard.Detail.myLastInnings == val)
            {
                batsmanFlag.sprite = Detail.getmyFlag();
                blowerFlag.sprite = Detail.getOppFlag();
                // The total joins both innings: first-innings runs without wickets, then
                // second-innings runs-wickets. For example myTotal 150, myTotal_inn2 120 and
                // myWkt_inn2 4 give 150&120-4.
                total_txt.text = scoreCard.myTotal + "&" + scoreCard.myTotal_inn2.ToString() + "-" + scoreCard.myWkt_inn2.ToString();
                over_txt.text = ((scoreCard.mytotalBall_inn2 / 6).ToString() + "." + (scoreCard.mytotalBall_inn2 % 6).ToString());
                extras.text = "Extras : " + scoreCard.myextra_inn2.ToString();
                for (int i = 0; i < batsmanNam_txt.Length; i++)
                {
                    batsmanNam_txt[i].text = scoreCard.playerName_myteam[i];
                    // Visible rows depend on second-innings wickets only, so a slot that batted in
                    // the first innings stays blank here until the second-innings wickets reach
                    // it.
                    if (i > scoreCard.myWkt_inn2 + 1)
                    {
                        batsmanRun_txt[i].text = string.Empty;
                        batsmanBall_txt[i].text = string.Empty;
                        batsmanOutState_txt[i].text = string.Empty;
                    }
                    else
                    {
                        batsmanRun_txt[i].text = scoreCard.Score_myteam_inn2[i].ToString();
                        batsmanBall_txt[i].text = scoreCard.BallCount_myteam_inn2[i].ToString();
                        batsmanOutState_txt[i].text = scoreCard.WktDetail_myteam_inn2[i];
                    }

                }
                for (int i = 0; i < bowlerName_txt.Length; i++)
                {
                    if (i < scoreCard.oppBowlerIds.Length)
                    {
                        bowlerName_txt[i].text = scoreCard.playerName_oppteam[scoreCard.oppBowlerIds[i]];
                        // Bowling overs use the _inn2 ball counts, so a bowler's first-innings
                        // spell is not counted here.
                        bowlerBall_txt[i].text = ((scoreCard.Bowl_BallCount_oppteam_inn2[scoreCard.oppBowlerIds[i]] / 6).ToString() + "." + (scoreCard.Bowl_BallCount_oppteam_inn2[scoreCard.oppBowlerIds[i]] % 6).ToString());
                        bowlerRun_txt[i].text = scoreCard.Bowl_run_oppteam_inn2[scoreCard.oppBowlerIds[i]].ToString();
                        bowlerWkt_txt[i].text = scoreCard.WktCount_oppteam_inn2[scoreCard.oppBowlerIds[i]].ToString();
                    }
                    else
                    {
                        bowlerName_txt[i].text = string.Empty;
                        bowlerBall_txt[i].text = string.Empty;
                        bowlerRun_txt[i].text = string.Empty;
                        bowlerWkt_txt[i].text = string.Empty;
                    }
                }
                for (int i = 0; i < fow_txt.Length; i++)
                {
                    fow_txt[i].text = scoreCard.fow_myteam_inn2[i];
                }
            }
            else
            {

                batsmanFlag.sprite = Detail.getOppFlag();
                blowerFlag.sprite = Detail.getmyFlag();
                total_txt.text = scoreCard.oppTotal + "&" + scoreCard.oppTotal_inn2 + "-" + scoreCard.oppWkt_inn2;
                over_txt.text = ((scoreCard.opptotalBall_inn2 / 6).ToString() + "." + (scoreCard.opptotalBall_inn2 % 6).ToString());
                extras.text = "Extras : " + scoreCard.oppextra_inn2.ToString();
                for (int i = 0; i < batsmanNam_txt.Length; i++)
                {
                    batsmanNam_txt[i].text = scoreCard.playerName_oppteam[i];
                    if (i > scoreCard.oppWkt_inn2 + 1)
                    {
                        batsmanRun_txt[i].text = string.Empty;
                        batsmanBall_txt[i].text = string.Empty;
                        batsmanOutState_txt[i].text = string.Empty;
                    }
                    else
                    {
                        batsmanRun_txt[i].text = scoreCard.Score_oppteam_inn2[i].ToString();
                        batsmanBall_txt[i].text = scoreCard.BallCount_oppteam_inn2[i].ToString();
                        batsmanOutState_txt[i].text = scoreCard.WktDetail_oppteam_inn2[i];
                    }
                }
                for (int i = 0; i < bowlerName_txt.Length; i++)
                {
                    if (i < scoreCard.myBowlerIds.Length)
                    {
                        bowlerName_txt[i].text = scoreCard.playerName_myteam[scoreCard.myBowlerIds[i]];
                        bowlerBall_txt[i].text = ((scoreCard.Bowl_BallCount_myteam_inn2[scoreCard.myBowlerIds[i]] / 6).ToString() + "." + (scoreCard.Bowl_BallCount_myteam_inn2[scoreCard.myBowlerIds[i]] % 6).ToString());
                        bowlerRun_txt[i].text = scoreCard.Bowl_run_myteam_inn2[scoreCard.myBowlerIds[i]].ToString();
                        bowlerWkt_txt[i].text = scoreCard.WktCount_myteam_inn2[scoreCard.myBowlerIds[i]].ToString();
                    }
                    else
                    {
                        bowlerName_txt[i].text = string.Empty;
                        bowlerBall_txt[i].text = string.Empty;
                        bowlerRun_txt[i].text = string.Empty;
                        bowlerWkt_txt[i].text = string.Empty;
                    }
                }
                // Second-innings fall-of-wicket strings for the opponents; fow_oppteam_inn2 needs
                // at least fow_txt.Length entries.
                for (int i = 0; i < fow_txt.Length; i++)
                {
                    fow_txt[i].text = scoreCard.fow_oppteam_inn2[i];
                }
            }
        }
    }
    
}
