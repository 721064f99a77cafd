/*
 * Lets the user's side choose the next bowler from up to eleven rows built from the scorecard's
 * myBowlerIds. OnEnable finds the current bowler's row and moves off it if it was the row
 * confirmed last time. showBowler locks rows that are empty, over the ball limit or last
 * confirmed. continueBowl writes the choice to the scorecard, hides the panel and calls
 * resetAllObj.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectNextBowler : MonoBehaviour
{
    public Text[] PlayerNames;
    public Text[] bowlStyle;
    public GameObject[] playerSelectionImg;
    public int currentSelection = -1;
    /// <summary>
    /// Row confirmed by the last continueBowl. It is kept across panel openings, so that row is
    /// locked the next time the panel opens.
    /// </summary>
    private int oldSelection = -1;
    public GameManager _gameManager;
    public ScoreCardManager _scorecard;
    public Image Flag;
    public GameObject lockObj;
    private void OnEnable()
    {
        _scorecard = _gameManager.ScoreCard;
        Flag.sprite = _gameManager.MatchDetail_val.getmyFlag();
        for (int i = 0; i < 11; i++)
        {
            // If no row holds currentBowlerId, currentSelection keeps its earlier value.
            if (i < _scorecard.myBowlerIds.Length)
            {
                if (_scorecard.myBowlerIds[i] == _scorecard.currentBowlerId)
                {
                    currentSelection = i;
                    break;
                }
            }
        }
        if(oldSelection != -1)
        {
            if(currentSelection == oldSelection)
            {
                for (int i = 0; i < 11; i++)
                {
                    if (i < _scorecard.myBowlerIds.Length)
                    {
                        if(!_gameManager.MatchDetail_val.isTestMatch)
                        {
                            // The limit is a fifth of the match's balls: for 20 overs, 20 * 6 / 5
                            // = 24 balls. Test matches skip the limit and take the first other
                            // row.
                            if (i != oldSelection && _scorecard.Bowl_BallCount_myteam[_scorecard.myBowlerIds[i]] < (_gameManager.MatchDetail_val.getMaxOvers() * 6) / 5)
                            {
                                currentSelection = i;
                                break;
                            }
                        }
                        else
                        {
                            if(i!= oldSelection)
                            {
                                currentSelection = i;
                                break;
                            }
                        }
                    }
                }
            }
        }

        // lockObj stays on until a row is pressed through setCurrentBowler.
        lockObj.SetActive(true);
        showBowler();
    }
    public void showBowler()
    {
        for (int i = 0; i < 11; i++)
        {
            if (i % 2 == 0)
            {
                playerSelectionImg[i].GetComponent<Image>().color = new Color(0.15686275f, 0.17254902f, 0.20784314f);
            }
            else
            {
                playerSelectionImg[i].GetComponent<Image>().color = new Color(0.14117648f, 0.15686275f, 0.20f);
            }
            playerSelectionImg[i].GetComponent<Button>().enabled = true;
            if (i >= _scorecard.myBowlerIds.Length)
            {
                PlayerNames[i].text = string.Empty;
                bowlStyle[i].text = string.Empty;
                playerSelectionImg[i].GetComponent<Button>().enabled = false;
            }
            else
            {
                // In a Test match only the last confirmed row is locked; otherwise a row is also
                // locked once its bowler has reached the ball limit.
                if(!_gameManager.MatchDetail_val.isTestMatch || i == oldSelection)
                {
                    if (_scorecard.Bowl_BallCount_myteam[_scorecard.myBowlerIds[i]] >= (_gameManager.MatchDetail_val.getMaxOvers() * 6) / 5 || i == oldSelection)
                    {
                        playerSelectionImg[i].GetComponent<Image>().color = new Color(0.47843137f, 0.14901961f, 0f);
                        playerSelectionImg[i].GetComponent<Button>().enabled = false;
                    }
                }
                

                
                if (i == currentSelection)
                {
                    playerSelectionImg[i].GetComponent<Image>().color = new Color(0.49019608f, 0.45882353f, 0f);
                    playerSelectionImg[i].GetComponent<Button>().enabled = false;
                }
                PlayerNames[i].text = _scorecard.playerName_myteam[_scorecard.myBowlerIds[i]];
                bowlStyle[i].text = _scorecard.bowlStyle_selection_myteam[_scorecard.myBowlerIds[i]];
            }
        }

    }
    public void setCurrentBowler(int val)
    {
        // val is one-based, so the first button passes 1 for row 0.
        currentSelection = val - 1;
        lockObj.SetActive(false);
        showBowler();
    }

    public void continueBowl()
    {
        oldSelection = currentSelection;
        // Needs currentSelection to be a valid row; the value stored is the player id, not the row
        // index.
        _scorecard.currentBowlerId = _scorecard.myBowlerIds[currentSelection];
        base.gameObject.SetActive(false);
        _gameManager.resetAllObj();
    }
}
