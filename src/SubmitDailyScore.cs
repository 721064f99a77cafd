/*
 * Result screen for a daily challenge match. It stays active only when the match was started from
 * the daily challenge entry. It checks the innings against three targets, grants the configured
 * reward when all of them are met, and fills in the result texts. submitScore then optionally
 * posts the total to the leaderboard and returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.RemoteConfig;
public class SubmitDailyScore : stringFunctions
{
    public GameManager _manager;

    public Text score_txt;

    public Text chalenge_txt;

    public Text four_txt;

    public Text six_txt;

    public Text result;

    public Text reward;

    public Image rewardIcon;

    public Text rewardInfo;

    private void Start()
    {
        // For any other match type this object switches off before touching any challenge data.
        if (_manager.MatchDetail_val.lastClicked != "dailyChallenge")
        {
            base.gameObject.SetActive(false);
            return;
        }
        chalenge_txt.text = _manager.MatchDetail_val.chalangeDetail;
        // The reward text is comma-separated: type, then amount for coins or a 1-based item id for
        // bats and energy, then a count. "coin,200" grants 200 coins with id 0, and "bat,3,1"
        // grants one of bat index 2.
        string[] array = stringtoarray(_manager.MatchDetail_val.challengeReward, ",");
        score_txt.text = "Total : " + _manager.ScoreCard.myTotal.ToString();
        four_txt.text = "Four : " + _manager.ScoreCard.myInn_totfour.ToString();
        six_txt.text = "Six : " + _manager.ScoreCard.myInn_totsix.ToString();
        if (_manager.MatchDetail_val.challengeTargetRun <= _manager.ScoreCard.myTotal)
        {
            // The boundary target counts fours and sixes together, so 2 fours and 2 sixes meet a
            // target of 4.
            if (_manager.MatchDetail_val.challenge4count <= _manager.ScoreCard.myInn_totfour + _manager.ScoreCard.myInn_totsix)
            {
                if (_manager.MatchDetail_val.challenge6count <= _manager.ScoreCard.myInn_totsix)
                {
                    rewardIcon.GetComponent<Image>().enabled = true;
                    result.text = "Successfully Completed the Challenge";
                    rewardIcon.sprite = _manager.MatchDetail_val.rewardSprite;
                    rewardInfo.text = "Reward : ";
                    // A reward type other than these three gets the success text and icon but
                    // grants nothing.
                    if (array[0] == "coin")
                    {
                        reward.text = array[1];
                        _manager.MatchDetail_val.myInventry.rewardCollected(array[0], 0, stringtoint(array[1]));
                    }
                    else if (array[0] == "bat")
                    {
                        reward.text = _manager.MatchDetail_val.myInventry.batName[stringtoint(array[1]) - 1];
                        _manager.MatchDetail_val.myInventry.rewardCollected(array[0], stringtoint(array[1]), stringtoint(array[2]));
                    }
                    else if (array[0] == "energy")
                    {
                        reward.text = _manager.MatchDetail_val.myInventry.energyItemName[stringtoint(array[1]) - 1];
                        _manager.MatchDetail_val.myInventry.rewardCollected(array[0], stringtoint(array[1]), stringtoint(array[2]));
                    }
                    _manager.MatchDetail_val.isChallengeCompelete = true;
                    return;
                }
            }
        }
        // Failing any one of the three targets falls through to here and marks the challenge
        // incomplete.
        _manager.MatchDetail_val.isChallengeCompelete = false;
        result.text = "Challenge :UnSuccessfull";
        rewardIcon.GetComponent<Image>().enabled = false;
        reward.text = string.Empty;
        rewardInfo.text = string.Empty;
    }

    public void submitScore(bool val)
    {
        if (val)
        {
            // The total is posted only when the player chose to submit and it is strictly greater
            // than the stored score.
            if (_manager.MatchDetail_val.dailychallenge.myScore < _manager.ScoreCard.myTotal)
            {
                _manager.MatchDetail_val.UpdateLeaderboard_dailychallenge(_manager.ScoreCard.myTotal);
            }
        }
        _manager.loadmainmenu();
    }
    
}
