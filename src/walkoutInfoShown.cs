using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The card shown while the dismissed batter walks off (ScoreCard.lastWkt): name, runs and balls,
/// fours and sixes, and how he was out, from the batting side's scorecard for this innings.
/// </summary>
public class walkoutInfoShown : MonoBehaviour
{
    public GameManager _gameManager;
    public Text playerName, runs, boundaries, outDetail;

    public void showInfo()
    {
        if (!_gameManager)
        {
            _gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        }
        ScoreCardManager card = _gameManager.ScoreCard;
        int id = card.lastWkt;
        bool myBatting = card.currentInn == card.myInn;
        // Innings 1 and 2 fill the first-innings arrays; a Test's innings 3 and 4 the _inn2 ones.
        bool firstInn = card.currentInn < 3;
        if (myBatting)
        {
            show(card.playerName_myteam[id], firstInn ? card.Score_myteam[id] : card.Score_myteam_inn2[id],
                firstInn ? card.BallCount_myteam[id] : card.BallCount_myteam_inn2[id],
                firstInn ? card.fourCount_myteam[id] : card.fourCount_myteam_inn2[id],
                firstInn ? card.sixCount_myteam[id] : card.sixCount_myteam_inn2[id],
                firstInn ? card.WktDetail_myteam[id] : card.WktDetail_myteam_inn2[id]);
        }
        else
        {
            show(card.playerName_oppteam[id], firstInn ? card.Score_oppteam[id] : card.Score_oppteam_inn2[id],
                firstInn ? card.BallCount_oppteam[id] : card.BallCount_oppteam_inn2[id],
                firstInn ? card.fourCount_oppteam[id] : card.fourCount_oppteam_inn2[id],
                firstInn ? card.sixCount_oppteam[id] : card.sixCount_oppteam_inn2[id],
                firstInn ? card.WktDetail_oppteam[id] : card.WktDetail_oppteam_inn2[id]);
        }
    }

    void show(string name, int run, int ball, int four, int six, string detail)
    {
        playerName.text = name;
        runs.text = run + " (" + ball + ")";
        boundaries.text = "4s: " + four + "  6s: " + six;
        outDetail.text = detail;
    }
}
