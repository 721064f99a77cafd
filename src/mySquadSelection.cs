/*
 * Runs the squad screen for my team. When enabled, it copies up to 15 players' attributes from the
 * shared scorecard into local arrays, marks slots 0–10 as the playing eleven and draws the list.
 * Taps flow through sweepItem, which swaps two local slots over two calls, and changeSelection,
 * which toggles one slot's isSelect flag. Both end in setSquade, which writes the local arrays
 * back into the scorecard and redraws names, icons and the selection count. changePlayingXI then
 * moves selected players into the leading slots by swapping rows inside the scorecard itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mySquadSelection : MonoBehaviour {

	public GameManager manager;

	public GameObject[] playerList;
	public Text[] playerNames;
	public Image[] jersy;
	public Image[] batFieldIcon;
	public Image[] CapIcon;
	public Sprite[] batFieldIcons;
	public string[] playerName_myteam;
	public string[] battingHand_myteam;
	public string[] Bowl_myteam;
	public string[] Bowl_hand_myteam;
	public string[] allrounder_myteam;
	public string[] bowlStyle_selection_myteam;
	public int sweepStartId;
	public int sweepEndId;
	/// <summary>
	/// True between the first and second sweepItem calls, while sweepStartId holds the first tapped
	/// slot.
	/// </summary>
	bool issweep;

	/// <summary>
	/// maxSelection appears only in the count text; the checks against 11 below use the literal
	/// value.
	/// </summary>
	public int maxSelection=11;
	public int currentSelection=11;
	/// <summary>
	/// Has 15 entries, so any loop that indexes it by playerList position needs at most 15 list
	/// entries.
	/// </summary>
	public bool[] isSelect=new bool[15];
	public Image[] selectedImg;
	public Sprite[] selectingSprite;
	public GameObject continue_btn;
	public GameObject continue_btn_obj;
	public Text selectionCountTxt;
	public ButtonSounds btnsound;

	public Image flag;
	public Text myTeamName;

	public GameObject backBtn;
	public GameObject stadiumCam;
	public Canvas mainCanvas;
	public GameObject[] allPlayers;

	void OnEnable () {
		stadiumCam.SetActive (true);
		myTeamName.text = manager.MatchDetail_val.getMyteamName ();
		flag.sprite = manager.MatchDetail_val.getmyFlag ();
		// Local arrays take the scorecard's length, but only the first 15 slots are filled; any
		// later slots stay null.
		playerName_myteam = new string[manager.ScoreCard.playerName_myteam.Length];
		battingHand_myteam = new string[manager.ScoreCard.playerName_myteam.Length];
		Bowl_myteam = new string[manager.ScoreCard.playerName_myteam.Length];
		Bowl_hand_myteam = new string[manager.ScoreCard.playerName_myteam.Length];
		allrounder_myteam = new string[manager.ScoreCard.playerName_myteam.Length];
		bowlStyle_selection_myteam = new string[manager.ScoreCard.playerName_myteam.Length];

		for (int i = 0; i < manager.ScoreCard.playerName_myteam.Length; i++) {
			if (i < 15) {
				// An exception for one slot is logged and skips that slot's remaining fields, and
				// the loop goes on to the next slot.
				try {
					playerName_myteam [i] = manager.ScoreCard.playerName_myteam [i];
					battingHand_myteam [i] = manager.ScoreCard.battingHand_myteam [i];
					Bowl_myteam [i] = manager.ScoreCard.Bowl_myteam [i];
					Bowl_hand_myteam [i] = manager.ScoreCard.Bowl_hand_myteam [i];
					allrounder_myteam [i] = manager.ScoreCard.allrounder_myteam [i];
					// When the source style array is shorter, the slot gets "nil" instead of
					// throwing.
					if (manager.ScoreCard.bowlStyle_selection_myteam.Length > i) {
						bowlStyle_selection_myteam [i] = manager.ScoreCard.bowlStyle_selection_myteam [i];
					} else {
						bowlStyle_selection_myteam [i] = "nil";
					}
				} catch (System.Exception e) {
					Debug.Log (e);
				}
			}
		}
		// Selection resets to slots 0–10 every time the screen is enabled, which discards earlier
		// toggles.
		for (int i = 0; i < playerList.Length; i++) {
			if (playerNames.Length > i) {
				isSelect [i] = false;
				if (i < 11) {
					isSelect [i] = true;
				}
			}
		}

		// The back button is hidden unless isAllPlay is true, and nothing here shows it again.
		if (!manager.MatchDetail_val.isAllPlay) {
			backBtn.SetActive (false);
		}

		setSquade ();
		// A coroutine runs up to its first yield before StartCoroutine returns, so the next line
		// disables the canvas before the coroutine can enable it. The canvas then stays hidden for
		// about 2.2 seconds.
		StartCoroutine (enableCanvas ());
		mainCanvas.enabled = false;

		if (!manager.MatchDetail_val.isCap) {
			// Invoking onClick runs the button's listeners as if it had been pressed, so selection
			// is skipped when isCap is false.
			continue_btn_obj.GetComponent<Button>().onClick.Invoke();
		}
	}

	/// <summary>
	/// After 0.2 s, moves every allPlayers object to (1000, 1000, 1000); after 2 s more, shows the
	/// canvas.
	/// </summary>
	IEnumerator enableCanvas () {
		yield return new WaitForSeconds (0.2f);
		for (int i = 0; i < allPlayers.Length; i++) {
			allPlayers [i].transform.position = new Vector3 (1000f, 1000f, 1000f);
		}
		yield return new WaitForSeconds (2f);
		mainCanvas.enabled = true;
	}

	void setSquade () {
		

		// Writes the local arrays back so that swaps made by sweepItem reach the scorecard. Slots
		// beyond the local name array are skipped.
		for (int i = 0; i < playerList.Length; i++) {
			try {
				if (playerName_myteam.Length > i) {
					manager.ScoreCard.playerName_myteam [i] = playerName_myteam [i];
					manager.ScoreCard.battingHand_myteam [i] = battingHand_myteam [i];
					manager.ScoreCard.Bowl_myteam [i] = Bowl_myteam [i];
					manager.ScoreCard.Bowl_hand_myteam [i] = Bowl_hand_myteam [i];
					manager.ScoreCard.allrounder_myteam [i] = allrounder_myteam [i];
					manager.ScoreCard.bowlStyle_selection_myteam [i] = bowlStyle_selection_myteam [i];
				}
			} catch (System.Exception e) {
				Debug.Log (e);
			}
		}

		// The count is rebuilt from isSelect on every call rather than adjusted per toggle.
		currentSelection = 0;

		for (int i = 0; i < playerList.Length; i++) {
			if (playerName_myteam.Length > i) {
				if (playerNames.Length > i) {
					try {
						playerNames [i].text = playerName_myteam [i];
						// Only the first 11 rows get the team jersey sprite.
						if (i < 11) {
							jersy [i].sprite = manager.MatchDetail_val.myTexture_selection;
						}
						if (isSelect [i]) {
							currentSelection++;
							selectedImg [i].sprite = selectingSprite [0];
						} else {
							selectedImg [i].sprite = selectingSprite [1];
						}
						// A C# string switch sends null to default, so null and any unmatched role
						// get the fourth icon.
						switch (manager.ScoreCard.allrounder_myteam [i]) {
						case "Batsmen":
							batFieldIcon [i].sprite = batFieldIcons [0];
							break;
						case "Bowler":
							batFieldIcon [i].sprite = batFieldIcons [1];
							break;
						case "All-Rounder":
							batFieldIcon [i].sprite = batFieldIcons [2];
							break;
						default:
							batFieldIcon [i].sprite = batFieldIcons [3];
							break;
						}
					} catch (System.Exception e) {
						Debug.Log (e);
					}

				}
			} else {
				// Rows with no player behind them are hidden.
				playerList [i].SetActive (false);///remove extra players from 15
			}
		}
		selectionCountTxt.text = currentSelection + "/" + maxSelection;
		// The continue_btn object is active whenever the count differs from 11 and hidden at
		// exactly 11.
		if (currentSelection != 11) {
			continue_btn.SetActive (true);
		} else {
			continue_btn.SetActive (false);
		}
	}


	/// <summary>
	/// Ids from the UI are 1-based. For example, tapping 2 and then 5 swaps local slots 1 and 4.
	/// isSelect is not swapped, so selection stays with the slot position. Tapping the same id
	/// twice swaps a slot with itself.
	/// </summary>
	public void sweepItem(int id){
		id -= 1;
		if (issweep) {
			sweepEndId = id;
			issweep = false;

			string tempN = playerName_myteam [sweepStartId];
			string tempBH = battingHand_myteam [sweepStartId];
			string temB = Bowl_myteam [sweepStartId];
			string temBH = Bowl_hand_myteam [sweepStartId];
			string temAll = allrounder_myteam [sweepStartId];
			string temBSS = bowlStyle_selection_myteam [sweepStartId];

			playerName_myteam [sweepStartId] = playerName_myteam [sweepEndId];
			battingHand_myteam [sweepStartId] = battingHand_myteam [sweepEndId];
			Bowl_myteam [sweepStartId] = Bowl_myteam [sweepEndId];
			Bowl_hand_myteam [sweepStartId] = Bowl_hand_myteam [sweepEndId];
			allrounder_myteam [sweepStartId] = allrounder_myteam [sweepEndId];
			bowlStyle_selection_myteam [sweepStartId] = bowlStyle_selection_myteam [sweepEndId];

			playerName_myteam [sweepEndId] = tempN;
			battingHand_myteam [sweepEndId] = tempBH;
			Bowl_myteam [sweepEndId] = temB;
			Bowl_hand_myteam [sweepEndId] = temBH;
			allrounder_myteam [sweepEndId] = temAll;
			bowlStyle_selection_myteam [sweepEndId] = temBSS;

			setSquade ();
		} else {
			issweep = true;
			sweepStartId = id;
		}
	}

	/// <summary>
	/// The id is 1-based, and there is no cap, so the count can go above 11.
	/// </summary>
	public void changeSelection(int val){
		btnsound.playBtnSound ();
		val -= 1;
		if (isSelect [val]) {
			isSelect [val] = false;
		} else {
			isSelect [val] = true;
		}
		setSquade ();
	}

	/// <summary>
	/// Walks slots 0–14 and fills each unselected slot with the next selected one. For example, if
	/// slot 3 is off and slot 11 is the first selected slot after it, the two scorecard rows swap,
	/// slot 3 becomes selected and slot 11 unselected.
	/// </summary>
	public void changePlayingXI(){
		for (int i = 0; i < playerName_myteam.Length; i++) {
			if (i < 15) {
				if(isSelect[i] == false) {
					///swaping working
					int selId=getNextSelectionId(i);
					manager.ScoreCard.sweepMyPlayers (selId, i);
					isSelect[i]=true;
					isSelect[selId]=false;
				}
			}
		}
		// Only the scorecard rows were reordered; the local arrays keep their old order.
		manager.ScoreCard.UpdateTeamList ();
	}

	/// <summary>
	/// Returns the first index at or after currentId whose isSelect is true, or currentId itself if
	/// there is none.
	/// </summary>
	int getNextSelectionId(int currentId){
		int val = currentId;
		for (int i = currentId; i < isSelect.Length; i++) {
			if (isSelect[i]) {
				val=i;
				break;
			}
		}
		return val;
	}

	public void gotoQuickPlay(){
		// Loads the scene by name, so "Practice_Match" must be in the build's scene list.
		SceneManager.LoadScene ("Practice_Match");
	}
}
