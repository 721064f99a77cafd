/*
 * Shows the user's batting summary for the match, then reveals its stat panels one at a time.
 * Start hides every panel, fills runs, strike rate, cashEarned, momEarned, name and avatar from
 * ScoreCardManager and MatchDetail, and starts the reveal coroutine. closeStats first speeds up
 * the reveal and only hides the object once the reveal has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class summeryStats : MonoBehaviour
{
    public MatchDetail _detailobj;
    public ScoreCardManager _scoreCard;
    public Text totalMatch, playerRun, Avg, _50s, _100s, playerStrikerate, matchsWon, matchslost, matchstied,mom,playername,cashEarned,startCount;
    public Image avatar;
    public Image startFill;
    public GameObject[] statsallObj;
    bool isfast, isEnd;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < statsallObj.Length; i++)
            statsallObj[i].SetActive(false);
        playerRun.text = _scoreCard.Score_myteam[_detailobj.myBat_id].ToString();
        if (_scoreCard.BallCount_myteam[_detailobj.myBat_id] > 0)
        {
            // Strike rate keeps two truncated decimals using integer math: 7 runs off 3 balls
            // gives 70000/3 = 23333, shown as 233.33. With no balls faced the text is left
            // unchanged.
            int value = (_scoreCard.Score_myteam[_detailobj.myBat_id] * 10000) / _scoreCard.BallCount_myteam[_detailobj.myBat_id];
            playerStrikerate.text = (value / 100.0f).ToString();
        }
        cashEarned.text = _scoreCard.CashEarned.ToString();
        mom.text = _scoreCard.momEarned.ToString();
        avatar.sprite = _detailobj.fbconnect.profilePic;
        playername.text = _scoreCard.playerName_myteam[_detailobj.myBat_id];

        StartCoroutine(animationStart());
    }

    IEnumerator animationStart()
    {
        for (int i = 0; i < statsallObj.Length; i++)
        {
            statsallObj[i].SetActive(true);
            if (!isfast)
            {
                yield return new WaitForSeconds(0.5f);
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
            }
        }
        isEnd = true;
    }
    public void closeStats()
    {
        if (isEnd)
        {
            StopCoroutine(animationStart());
            this.gameObject.SetActive(false);
        }
        else
        {
            isfast = true;
        }
    }
}
