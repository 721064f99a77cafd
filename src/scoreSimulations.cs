/*
 * Produces random outcomes for a simulated ball of cricket: whether a wicket falls, how, whether
 * the striker is the one out, whether a wide is bowled, and how many runs are scored. Each method
 * draws a 0–99 roll with UnityEngine.Random and compares it, shifted by an adjustment, against
 * fixed thresholds. The adjustments depend on public match state (isTest, currentOver, maxOver,
 * currentDay, currentRun, wicketCount), which callers must set before asking, because the class
 * never updates it. The private rand and returnVal fields are scratch values overwritten on each
 * call.
 */
using UnityEngine;

public class scoreSimulations : MonoBehaviour
{


    /// <summary>
    /// Wicket threshold per batting position, indexed by bat_id from 0 to 11; lower values make a
    /// wicket easier, so later positions fall more often. A bat_id outside 0–11 throws.
    /// </summary>
    private int[] wicketPersent = { 90, 90, 91, 91, 91, 85, 85, 75, 75, 65, 60, 50 };
    private int wakAdj = 0;
    public int currentOver;
    public int wicketCount;
    public int currentRun;
    public int maxOver = 20;
    public int currentDay;
    public bool isTest;
    private int minVal;
    private int maxVal;
    private int rand;
    private string returnVal = string.Empty;
    private int returnVal_int = 0;
    private int accAdj = 0;
    private bool returnVal_bool;

    /// <summary>
    /// The adjustment is never positive, so it only makes wickets rarer. Example: T20 with wakAdj
    /// -5 and bat_id 0 (threshold 90) needs rand - 5 &gt; 90, so only rolls 96–99 take a wicket.
    /// </summary>
    public bool getWicket(int bat_id,int bowl_id)
    {
        wakAdj = 0;
        if (isTest)
        {
            minVal = -6; maxVal = -12;
            // Checked first, so the first ten and last nine overs of each 90-over block use minVal
            // -4 whatever the day; otherwise days 3 and 4 onward narrow the penalty.
            if ((currentOver % 90) > 80 || (currentOver % 90) < 10)
            {
                minVal = -4;
            }
            else if (currentDay >= 4)
            {
                minVal = -2; maxVal = -10;
            }
            else if (currentDay >= 3)
            {
                minVal = -4; maxVal = -11;
            }
            wakAdj = Random.Range(minVal, maxVal);
            // These score-and-wicket cases replace the day-based value entirely. With 200–299 runs
            // and eight or more down, the adjustment is around -35 to -40, so rand + wakAdj is no
            // more than 64 and only the thresholds 60 and 50 at positions 10 and 11 can still be
            // passed.
            if (currentRun < 100)
            {
                if(wicketCount>=3)
                {
                    wakAdj = Random.Range(-10, -12);
                }
            }
            else if(currentRun<200)
            {
                if (wicketCount >= 5)
                {
                    wakAdj = Random.Range(-20, -25);
                }

            }
            else if(currentRun<300)
            {
                if (wicketCount >= 8)
                {
                    wakAdj = Random.Range(-35, -40);
                }

            }

        }
        else if (maxOver > 30)
        {
            wakAdj = Random.Range(-5, -8);
            // Tested in order, but every branch gives the same range, so any match has the same
            // effect. Example: maxOver 50, currentOver 10 and 3 wickets fail the first test (40
            // left) and pass the second (40 > 35, 3 > 2).
            if ((maxOver - currentOver) > 45 && wicketCount > 1)
            {
                wakAdj = Random.Range(-7, -12);
            }
            else if ((maxOver - currentOver) > 35 && wicketCount > 2)
            {
                wakAdj = Random.Range(-7, -12);
            }
            else if ((maxOver - currentOver) > 25 && wicketCount > 3)
            {
                wakAdj = Random.Range(-7, -12);
            }
            else if ((maxOver - currentOver) > 15 && wicketCount > 5)
            {
                wakAdj = Random.Range(-7, -12);
            }
        }
        else //T20
        {
            wakAdj= Random.Range(-4, -8);
        }
        returnVal_bool = false; rand = Random.Range(0, 100);
        if ((rand + wakAdj) > wicketPersent[bat_id])
        {
            returnVal_bool = true;
        }
        return returnVal_bool;
    }

    public string getWicketType()
    {
        // The three branches cover every roll, so the initial value is always replaced: 0–50 gives
        // catch (51 in 100), 51–70 lbw (20), 71–99 bold (29).
        returnVal = "bold"; rand = Random.Range(0, 100);
        if (rand > 70)
        {
            returnVal = "bold";
        }
        else if (rand > 50)
        {
            returnVal = "lbw";
        }
        else if (rand <= 50)
        {
            returnVal = "catch";
        }
        return returnVal;
    }

    public bool getIsStrikerWkt()
    {
        // Rolls 41–99 return true, 59 chances in 100.
        returnVal_bool = false; rand = Random.Range(0, 100);
        if (rand > 40)
        {
            returnVal_bool = true;

        }
        return returnVal_bool;
    }

    public bool getWideChance()
    {
        // Only rolls 81–99 return true, 19 chances in 100.
        returnVal_bool = false; rand = Random.Range(0, 100);
        if (rand > 80)
        {
            returnVal_bool = true;
        }
        return returnVal_bool;
    }


    /// <summary>
    /// limit matters only at the boundary step: a 4 or 6 needs limit above 3, and otherwise the
    /// roll falls through to the lower bands.
    /// </summary>
    public int getRuns(int limit, int bat_id, GameManager _manager)
    {
        returnVal_int = 0; rand = Random.Range(0, 100); accAdj = 0;
        bool isFieldPlaying = false;
        if (isTest)
        {
            accAdj = Random.Range(-35, -30);
            if ((currentOver % 90) > 80 || (currentOver % 90) < 10)
            {
                accAdj = Random.Range(-45, -40);
            }
        }
        else
        {
            // Non-Test only: when either batsman is myBat_id and isAllPlay is false, the
            // fixed-odds branch below replaces the adjusted roll, and accAdj stays 0.
            if (_manager.ScoreCard.batsman1Id == _manager.MatchDetail_val.myBat_id || _manager.ScoreCard.batsman2Id == _manager.MatchDetail_val.myBat_id)
            {
                if (_manager.MatchDetail_val.isAllPlay == false)
                {
                    isFieldPlaying = true;
                }
            }
            if (isFieldPlaying == false)
            {
                // Matches under 30 overs get -5 to 9, so rand + accAdj can reach 108. Longer
                // matches start with a penalty that is lifted back to -5..9 for bat_id below 7 in
                // the last ten overs, or for bat_id below 3 with 40 or more overs left.
                if (maxOver < 30)
                {
                    accAdj = Random.Range(-5, 10);
                }
                else
                {
                    accAdj = Random.Range(-10, -20);
                    if (bat_id < 7 && (maxOver - currentOver) <= 10)
                    {
                        accAdj = Random.Range(-5, 10);
                    }
                    if (bat_id < 3 && (maxOver - currentOver) >= 40)
                    {
                        accAdj = Random.Range(-5, 10);
                    }
                }
            }
        }
        // Each else-if makes a fresh Random.Range(0, 10) draw, so the bands are sequential. A draw
        // of 9 (10%) gives 1. Otherwise a draw above 7 with limit over 3 gives a boundary, 4 on a
        // further draw of 7–9 and 6 otherwise. Otherwise a draw above 6 gives 1 or 2, and anything
        // else gives 0.
        if (isFieldPlaying && isTest == false)
        {
            if (Random.Range(0, 10) > 8)
            {
                returnVal_int = 1;
            }
            else if (Random.Range(0, 10) > 7 && limit > 3)
            {
                if (Random.Range(0, 10) > 6)
                {
                    returnVal_int = 4;
                }
                else
                {
                    returnVal_int = 6;
                }
            }
            else if (Random.Range(0, 10) > 6)
            {
                returnVal_int = Random.Range(1, 3);
            }
            else
            {
                returnVal_int = 0;
            }
        }
        else
        {

            // In Test accAdj is at most -31, so rand + accAdj is at most 68 and this branch never
            // fires; Test runs top out at 2.
            if ((rand + accAdj) > 80 && limit > 3)
            {
                if (Random.Range(0, 10) > 6)
                {
                    returnVal_int = 4;
                }
                else
                {
                    returnVal_int = 6;
                }
            }
            else if ((rand + accAdj) > 50 && isTest == false)
            {
                // Random.Range(1, 3) gives 1 or 2, since the upper bound is exclusive.
                returnVal_int = UnityEngine.Random.Range(1, 3);
            }
            else if (isTest == true)
            {
                // Random.Range(2, 3) always gives 2 and Random.Range(1, 2) always 1. Example:
                // accAdj -33 and rand 80 give 47, which lands in the above-40 band for 1 run.
                if ((rand + accAdj) > 50)
                {
                    returnVal_int = Random.Range(2, 3);
                }
                else if ((rand + accAdj) > 40)
                {
                    returnVal_int = Random.Range(1, 2);
                }
                else if ((rand + accAdj) > 30)
                {
                    returnVal_int = 1;
                }
                else
                {
                    returnVal_int = 0;
                }
            }
            else
            {
                returnVal_int = 0;
            }
        }
        return returnVal_int;
    }
}
