/*
 * Shows an eleven-row batting list read from the GameManager's ScoreCardManager and lets a row
 * press reorder the batting side. OnEnable takes the scorecard, the flag and the selected batsman
 * before the first redraw. sweepBatsman changes the order through the scorecard, refreshes its
 * team list and then redraws, so the rows mirror the scorecard.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectNextBatsman : MonoBehaviour
{

    public Text[] PlayerNames;
    public Text[] battingStyle;
    public Text[] striking;
    public GameObject[] playerSelectionImg;

    public int currentSelection;

    public GameManager _gameManager;
    public ScoreCardManager _scorecard;
    public Image Flag;
    public GameObject[] playerInfo;

    private void OnEnable()
    {
        _scorecard = _gameManager.ScoreCard;
        Flag.sprite = _gameManager.MatchDetail_val.getmyFlag();
        // currentSelection becomes the higher of the two batsman ids, for example 5 when the ids
        // are 3 and 5, and sweepBatsman swaps a picked row with it.
        currentSelection = _scorecard.batsman2Id;
        if (_scorecard.batsman1Id > _scorecard.batsman2Id)
        {
            currentSelection = _scorecard.batsman1Id;
        }
        showBatsman();
        for (int i = 0; i < playerInfo.Length; i++)
        {
            playerInfo[i].SetActive(false);
        }
    }
    public void showBatsman()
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
            striking[i].text = string.Empty;
            // Any row before the higher batsman id is locked. With ids 3 and 5, rows 0 to 4 lock,
            // and then rows 3 and 5 are recoloured below, which leaves row 3's button off and row
            // 5's on.
            if (i < _scorecard.batsman1Id || i < _scorecard.batsman2Id)
            {
                playerSelectionImg[i].GetComponent<Image>().color = new Color(0.47843137f, 0.14901961f, 0f);
                playerSelectionImg[i].GetComponent<Button>().enabled = false;
            }
            if (i == _scorecard.batsman1Id || i == _scorecard.batsman2Id)
            {
                playerSelectionImg[i].GetComponent<Image>().color = new Color(0.49019608f, 0.45882353f, 0f);
                if (i == _scorecard.strikerId)
                {
                    striking[i].text = "Striker";
                }
                else
                {
                    striking[i].text = "Nonstriker";
                }
            }

            PlayerNames[i].text = _scorecard.playerName_myteam[i];
            // Any value other than "right", in any letter case, shows Left Hand.
            if (_scorecard.battingHand_myteam[i].ToLower() == "right")
            {
                battingStyle[i].text = "Right Hand";
            }else
            {
                battingStyle[i].text = "Left Hand";
            }
            
        }
    }

    public void sweepBatsman(int val)
    {
        // val is one-based. A row that is neither current batsman is swapped with
        // currentSelection. Picking a current batsman swaps the pair only when both ids are below
        // 2; otherwise no swap is made.
        int changeVal = val - 1;
        if (_scorecard.batsman1Id != changeVal && _scorecard.batsman2Id != changeVal)
        {
            _scorecard.sweepMyPlayers(changeVal, currentSelection);
        }else if (_scorecard.batsman1Id < 2 && _scorecard.batsman2Id < 2)
        {
            _scorecard.sweepMyPlayers(_scorecard.batsman1Id, _scorecard.batsman2Id);
        }
        // The bowlers are found again in their new slots, as after the squad screen's swaps.
        _scorecard.UpdateTeamList();
        showBatsman();
    }

}
