/*
 * Builds the partnership card from the scorecard: the total and its balls, each batter's name with
 * runs and balls, and an extras line when the total exceeds the batters' runs. It then sets the
 * team flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class partnership : MonoBehaviour
{
    public GameManager _gameManager;
    public GameObject _parent;
    public Text info, scoreDetail, extraDetail;
    public Image flag;

    public void showInfo()
    {
        // Balls are the two batters' counts added, so 20 and 14 show "in 34  Balls".
        info.text = _gameManager.ScoreCard.partnership + "  in " + (_gameManager.ScoreCard.partnership_balls[0] + _gameManager.ScoreCard.partnership_balls[1]) + "  Balls";
        scoreDetail.text = _gameManager.ScoreCard.playerName_myteam[_gameManager.ScoreCard.batsman1Id] + "  " +
                            _gameManager.ScoreCard.partnership_score[0] + "(" + _gameManager.ScoreCard.partnership_balls[0] +
                            ")       " + _gameManager.ScoreCard.playerName_myteam[_gameManager.ScoreCard.batsman2Id] + "  " +
                             _gameManager.ScoreCard.partnership_score[1] + "(" + _gameManager.ScoreCard.partnership_balls[1] + ")";

        // Cleared first so an earlier partnership's extras line does not stay when there are none
        // now.
        extraDetail.text = string.Empty;
        // Extras are the total minus both batters' runs. For example, a partnership of 45 with 20
        // and 18 shows "Extras : 7".
        if(_gameManager.ScoreCard.partnership > (_gameManager.ScoreCard.partnership_score[0] + _gameManager.ScoreCard.partnership_score[1]))
        {
            // Only shown when the total is above the batters' sum, so the value shown is positive.
            extraDetail.text = "Extras : " + (_gameManager.ScoreCard.partnership - (_gameManager.ScoreCard.partnership_score[0] + _gameManager.ScoreCard.partnership_score[1]));
        }
        flag.sprite = _gameManager.MatchDetail_val.getmyFlag();
    }




    /// <summary>
    /// Waits four seconds, resets the game's objects, then hides this card and its parent.
    /// </summary>
    IEnumerator endOfPartnership()
    {

        yield return new WaitForSeconds(4f);
        _gameManager.resetAllObj();
        this.gameObject.SetActive(false);
        _parent.SetActive(false);

    }
}
