/*
 * Builds a made-up batting card for an innings from its total runs, balls and wickets.
 * simulateScores splits runs and balls evenly among the wkt+2 batters who batted and marks two of
 * them not out. It then moves random shares of runs and balls between batters, so the figures vary
 * while each column keeps its sum. It returns an ArrayList of three arrays: runs, balls and out
 * status.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class instantScorecard : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
    }
    /// <summary>
    /// player_SRate holds each batter's balls faced; slots past wkt+1 keep 0 runs, 0 balls and a
    /// null status.
    /// </summary>
    public ArrayList simulateScores(int total, int balls,int wkt,int inn)
    {
        ArrayList sendData = new ArrayList();

        int r1 = 0, r2 = 0;
        string[] player_Name = new string[11];
        int[] player_Score = new int[11];
        int[] player_SRate = new int[11];
        string[] player_Outs = new string[11];

        r2 = wkt + 1;
        // r1 is a random batter before index wkt, and r2 is the last to bat, wkt+1; these two are
        // Not Out. With wkt at 0 the range is empty and r1 is 0.
        r1 = Random.Range(0, wkt);
        int score = total/(wkt + 2);
        int balll = balls / (wkt + 2);
        // The integer Random.Range excludes its maximum, so this is always 0: the remainder goes
        // to the first batter unless more than two wickets fell, in which case it goes to one of
        // the first four.
        int zr = Random.Range(0, 1);
        if (wkt > 2)
        {
            zr = Random.Range(0, 4);
        }
        for (int i = 0; i < 11; i++)
        {
            player_Name[i] = "Player " + (i + 1);
            if (i < (wkt + 2))
            {
                if (i == zr)
                {
                    // The remainder goes to one batter so the column still sums to the total; e.g.
                    // 152 over 5 gives 30 each plus 2 extra. The remainder is taken over the
                    // wkt+2 batters.
                    player_Score[i] = score + total % (wkt + 2);
                    // Same remainder rule for balls.
                    player_SRate[i] = balll+ balls % (wkt + 2);
                }
                else
                {
                    player_Score[i] = score ;
                    player_SRate[i] = balll ;
                }
                if (i == r1 || i == r2)
                {
                    player_Outs[i] = "Not Out";
                   
                }
                else
                {
                    player_Outs[i] = "Out";
                   

                }

            }            
        }
        for (int i = 0; i < 11; i++)
        {
            if (i <= wkt)
            {
                int val = Random.Range(0, 100);
                // r3 is a later batter in i+1..wkt; when i equals wkt the range is empty and
                // Random.Range returns i+1, the last batter, capped at the last of the 11 slots.
                int r3 = Mathf.Min(Random.Range(i+1, wkt+1), 10);
                int update_run = 0, update_ball = 0;
                if (i == r1 || i == r2)
                {
                    // Not-out batters draw 60 to 99, so on their own turn they take runs from a
                    // later batter rather than give them away.
                    val = Random.Range(60, 100);
                }

                // Below 26 the batter gives 50 to 99 percent of their runs and balls to batter r3,
                // and below 51 up to 49 percent; from 51 they take 50 to 99 percent of r3's, and
                // from 75 up to 49 percent. Example: 30 runs off 24 balls with v1 at 60 gives away
                // 18 runs and 14 balls, leaving 12 off 10.
                if (val < 26)
                {
                    int v1 = Random.Range(50, 100);
                    // With one ball or none the whole amount moves instead of a percentage.
                    if (player_SRate[i] > 1)
                    {
                        update_run = ((player_Score[i] * v1) / 100) * -1;
                        update_ball = ((player_SRate[i] * v1) / 100) * -1;
                    }
                    else
                    {
                        update_run = (player_Score[i]) * -1;
                        update_ball = (player_SRate[i]) * -1;
                    }
                }
                else if (val < 51)
                {
                    int v1 = Random.Range(0, 50);
                    if (player_SRate[i] > 1)
                    {
                        update_run = ((player_Score[i] * v1) / 100) * -1;
                        update_ball = ((player_SRate[i] * v1) / 100) * -1;

                    }
                    else
                    {
                        update_run = (player_Score[i]) * -1;
                        update_ball = (player_SRate[i]) * -1;
                    }

                }
                else if (val < 75)
                {
                    int v1 = Random.Range(50, 100);
                    if ((i - 1) > wkt)
                    {
                        v1 = Random.Range(80,100);
                    }
                    if (player_SRate[r3] > 1)
                    {
                        update_run = ((player_Score[r3] * v1) / 100);
                        update_ball = ((player_SRate[r3] * v1) / 100);
                    }
                    else
                    {
                        update_run = (player_Score[r3] );
                        update_ball = (player_SRate[r3]);
                    }
                }
                else
                {
                    int v1 = Random.Range(0, 50);
                    if ((i - 1) > wkt)
                    {
                        v1 = Random.Range(80, 100);
                    }
                    if (player_SRate[r3] > 1)
                    {

                        update_run = ((player_Score[r3] * v1) / 100);
                        update_ball = ((player_SRate[r3] * v1) / 100);

                    }
                    else
                    {
                        update_run = (player_Score[r3] );
                        update_ball = (player_SRate[r3] );
                    }
                }
                // The same amounts are taken from r3, so the run and ball totals stay unchanged.
                player_SRate[i] += update_ball;
                player_Score[i] += update_run;

                player_SRate[r3] -= update_ball;
                player_Score[r3] -= update_run;
            }
        }
        sendData.Add(player_Score);
        sendData.Add(player_SRate);
        sendData.Add(player_Outs);
        return sendData;
    }
}
