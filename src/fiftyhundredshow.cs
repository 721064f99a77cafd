/*
 * Fills a batting milestone card for the player with index id from the scorecard. It picks the
 * first or second innings arrays by the current innings, then sets the team flag and an avatar
 * chosen by the mode the match was started from.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class fiftyhundredshow : MonoBehaviour
{
    public GameManager _gameManager;
    public GameObject _parent;
    public Text Player_name, age, balls, runs, six, fours, srr;
    public Image avatar, flag;

    public void showInfo(int id)
    {

        // currentInn below 3 reads the first-innings arrays and 3 or above reads the _inn2 arrays.
        // The name always comes from the same player list.
        if (_gameManager.ScoreCard.currentInn < 3)
        {

            Player_name.text = _gameManager.ScoreCard.playerName_myteam[id];
            balls.text = _gameManager.ScoreCard.BallCount_myteam[id].ToString();
            runs.text = _gameManager.ScoreCard.Score_myteam[id].ToString();
            six.text = _gameManager.ScoreCard.sixCount_myteam[id].ToString();
            fours.text = _gameManager.ScoreCard.fourCount_myteam[id].ToString();
        // Integer runs times 10000 divided by balls, then divided by 100f, keeps two decimals. For
        // example, 50 runs off 33 balls gives 500000 / 33 = 15151, shown as 151.51.
        srr.text = (_gameManager.ScoreCard.Score_myteam[id] * 10000 / _gameManager.ScoreCard.BallCount_myteam[id] / 100f).ToString();

        }
        else
        {
            Player_name.text = _gameManager.ScoreCard.playerName_myteam[id];
            balls.text = _gameManager.ScoreCard.BallCount_myteam_inn2[id].ToString();
            runs.text = _gameManager.ScoreCard.Score_myteam_inn2[id].ToString();
            six.text = _gameManager.ScoreCard.sixCount_myteam_inn2[id].ToString();
            fours.text = _gameManager.ScoreCard.fourCount_myteam_inn2[id].ToString();
            srr.text = (_gameManager.ScoreCard.Score_myteam_inn2[id] * 10000 / _gameManager.ScoreCard.BallCount_myteam_inn2[id] / 100f).ToString();

        }
        
        flag.sprite = _gameManager.MatchDetail_val.getmyFlag();
        // Career mode shows the profile picture; every other mode shows the alternate image.
        if (_gameManager.MatchDetail_val.lastClicked == "career")
        {

            avatar.sprite = _gameManager.MatchDetail_val.fbconnect.profilePic;

        }
        else
        {
            avatar.sprite = _gameManager.MatchDetail_val.fbconnect.alternateImg;
        }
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
