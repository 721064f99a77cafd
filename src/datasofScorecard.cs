/*
 * Keeps the scorecard for two sides, my team and the opposing team, as parallel arrays in which
 * one index is one player slot. Identity strings (name, jersey, batting hand, bowling hand and
 * role) sit beside 16-slot counters for runs, balls, fours, sixes, bowling figures and wickets,
 * and a second set of _inn2 arrays and totals covers a second innings. A player's row stays
 * correct only while all of that side's arrays are reordered together, which sweepMyPlayers does
 * for my team. Two helpers flatten an int or string array into one comma-joined string.
 */
using UnityEngine;

public class datasofScorecard : stringFunctions {

	public MatchDetail Detail;
	///my team
	public string[] playerName_myteam;
	/// <summary>
	/// The identity arrays have no initializer, so their length is whatever is assigned to them.
	/// mySquadSelection sizes its copies from playerName_myteam.Length.
	/// </summary>
	public string[] playerJersy_No;
	public string[] battingHand_myteam;
	public string[] Bowl_myteam;
	public string[] Bowl_order_myteam;
	public string[] Bowl_hand_myteam;
	public string[] allrounder_myteam;
	public string[] bowlStyle_selection_myteam;

	/// <summary>
	/// Stat arrays start zeroed with 16 slots each, so any slot index used on them must stay below
	/// 16 even when an identity array is longer. Unity serializes public fields, so a value set in
	/// the Inspector replaces these initializers.
	/// </summary>
	public int[] Score_myteam = new int[16];
	public int[] BallCount_myteam = new int[16];
	public int[] fourCount_myteam = new int[16];
	public int[] sixCount_myteam = new int[16];
	public int[] Bowl_BallCount_myteam = new int[16];
	public int[] Bowl_run_myteam = new int[16];
	public int[] WktCount_myteam = new int[16];
	public string[] WktDetail_myteam = new string[16];
	public int myTotal;
	public int myWkt;
	public int mytotalBall;
	public int myTotal_inn2;
	public int myWkt_inn2;
	public int mytotalBall_inn2;
	public string[] fow_myteam = new string[16];

	///Inn 2
	public int[] Score_myteam_inn2 = new int[16];
	/// <summary>
	/// The _inn2 arrays mirror the first-innings arrays slot for slot. sweepMyPlayers does not
	/// touch them, so a swap moves first-innings figures only.
	/// </summary>
	public int[] BallCount_myteam_inn2 = new int[16];
	public int[] fourCount_myteam_inn2 = new int[16];
	public int[] sixCount_myteam_inn2 = new int[16];
	public int[] Bowl_BallCount_myteam_inn2 = new int[16];
	public int[] Bowl_run_myteam_inn2 = new int[16];
	public int[] WktCount_myteam_inn2 = new int[16];
	public string[] WktDetail_myteam_inn2 = new string[16];
	public string[] fow_myteam_inn2 = new string[16];




	///opp team
	public string[] playerName_oppteam;
	public string[] playerJersy_No_opp;
	public string[] battingHand_oppteam;
	public string[] Bowl_oppteam;
	public string[] Bowl_order_oppteam;
	public string[] Bowl_hand_oppteam;
	public string[] allrounder_oppteam;
	public string[] bowlStyle_selection_oppteam;

	/// <summary>
	/// The opposing side uses the same 16-slot layout, but no method here reorders its arrays.
	/// </summary>
	public int[] Score_oppteam = new int[16];
	public int[] BallCount_oppteam = new int[16];
	public int[] fourCount_oppteam = new int[16];
	public int[] sixCount_oppteam = new int[16];
	public int[] Bowl_BallCount_oppteam = new int[16];
	public int[] Bowl_run_oppteam = new int[16];
	public int[] WktCount_oppteam = new int[16];
	public string[] WktDetail_oppteam = new string[16];
	public int oppTotal;
	public int oppWkt;
	public int opptotalBall;
	public int oppTotal_inn2;
	public int oppWkt_inn2;
	public int opptotalBall_inn2;
	public string[] fow_oppteam = new string[16];

	///Inn 2
	public int[] Score_oppteam_inn2 = new int[16];
	public int[] BallCount_oppteam_inn2 = new int[16];
	public int[] fourCount_oppteam_inn2 = new int[16];
	public int[] sixCount_oppteam_inn2 = new int[16];
	public int[] Bowl_BallCount_oppteam_inn2 = new int[16];
	public int[] Bowl_run_oppteam_inn2 = new int[16];
	public int[] WktCount_oppteam_inn2 = new int[16];
	public string[] WktDetail_oppteam_inn2 = new string[16];
	public string[] fow_oppteam_inn2 = new string[16];

	public int[] myBowlerIds;
	public int[] oppBowlerIds;
	public int batsman1Id = 0;
	public int batsman2Id = 1;
	public int currentBowlerId;
	public string runperball = string.Empty;
	public bool isSelectBowler;
	public bool isbowlInfoShown;
	public int ballCount;
	public int strikerId;

	public GameManager manager;
	public int[] partnership_score = new int[2];
	public int[] partnership_balls=new int[2];

	public int currentPartnerShown;
	public bool isWktShown;
	public int lastWkt;
	public bool isWalkinContinue;
	public int[] nextCele = new int[2];

	public int currentInn;

	public string MomName = string.Empty;
	public int myInn;
	public int myInn_totfour;
	public int myInn_totsix;
	public int partnership;
	public int partnership_ball;
	public bool isLastballWkt;

	public int myextra;
	public int oppextra;
	public int myextra_inn2;
	public int oppextra_inn2;

	public int capton_match_Count;
	public int batorder_match_Count;
	public int capton_match_Count_overall;

	public int[] partner_run = new int[3];
	public int[] partner_ball = new int[3];

	public bool[] animState_bat1 = new bool[9];
	public bool[] animState_bat2 = new bool[9];

	public bool[] isShowCheck = new bool[11];

	/// <summary>
	/// Starts at -1, which is outside every array index.
	/// </summary>
	public int lastBowl_id = -1;
	/// <summary>
	/// Each bowling-order table holds only values from 0 to 5 and ends in 0. Its length is one more
	/// than the number in its name: 21 entries in t20_BowlOrder, 51 in bowlOrder_50, 11, 16 and 6
	/// in the t10, t15 and t5 tables.
	/// </summary>
	public int[] t20_BowlOrder = { 1, 2, 1, 2, 3, 4, 3, 4, 5, 3, 5, 4, 5, 3, 4, 5, 2, 1, 2, 1, 0 };
	public int[] bowlOrder_50 ={ 1, 2, 1, 2, 1, 2, 1, 2, 3, 4, 3, 4, 3, 4, 3, 4, 3, 4, 5, 1, 5, 1, 5, 2, 5, 2, 5, 3, 4, 3, 5, 4, 5, 3, 5, 4, 5, 4, 3, 5, 3, 4, 2, 1, 2, 1, 2, 1, 2, 1, 0 };
	public int[] t10_BowlOrder = { 1, 2, 3, 4, 5, 3, 5, 4, 2, 1, 0 };
	public int[] t15_BowlOrder = { 1, 2, 1, 2, 3, 4, 3, 4, 5, 3, 5, 4, 5, 2, 1, 0 };
	public int[] t5_BowlOrder = { 1, 2, 3, 4, 5, 0 };
	public int maxWicket = 10;

	/// <summary>
	/// Appends each value followed by a comma, so {3, 0, 12} gives "3,0,12," with a trailing comma.
	/// An empty array gives an empty string, and a null array throws on val.Length.
	/// </summary>
	public string intArraytoString(int[] val){
		string returnstr = string.Empty;
		for (int i = 0; i < val.Length; i++) {
			returnstr = returnstr + val[i] + ",";
		}
		return returnstr;
	}
	/// <summary>
	/// String concatenation treats a null element as empty text, so {"a", null} gives "a,,".
	/// </summary>
	public string stringArraytoString(string [] val){
		string returnstr = string.Empty;
		for (int i = 0; i < val.Length; i++) {
			returnstr = returnstr + val[i] + ",";
		}
		return returnstr;
	}

	/// <summary>
	/// Swaps the whole row of two my-team slots, covering identity strings and first-innings stats,
	/// so every attribute still belongs to the same player afterwards. Both indices must be in
	/// range for every array touched, including the 16-slot stat arrays. When start equals end, the
	/// row is left unchanged. Bowl_order_myteam, fow_myteam and the _inn2 arrays keep their
	/// positions.
	/// </summary>
	public void sweepMyPlayers(int start, int end){
		string tempN = playerName_myteam [start];
		string tempJN = playerJersy_No [start];
		string tempBH = battingHand_myteam [start];
		string tempB = Bowl_myteam [start];
		string tempBoH = Bowl_hand_myteam [start];
		string tempAll = allrounder_myteam [start];
		string tempBSS = bowlStyle_selection_myteam [start];

		// Every start value is saved before any write, because the next block overwrites slot
		// start with slot end.
		int tempSc = Score_myteam [start];
		int tempBC = BallCount_myteam [start];
		int tempF = fourCount_myteam [start];
		int tempSix = sixCount_myteam [start];
		int tempBBC = Bowl_BallCount_myteam [start];
		int tempBR = Bowl_run_myteam [start];
		int tempWC = WktCount_myteam [start];
		string tempWD = WktDetail_myteam [start];

		playerName_myteam [start] = playerName_myteam [end];
		playerJersy_No [start] = playerJersy_No [end];
		battingHand_myteam [start] = battingHand_myteam [end];
		Bowl_myteam [start] = Bowl_myteam [end];
		Bowl_hand_myteam [start] = Bowl_hand_myteam [end];
		allrounder_myteam [start] = allrounder_myteam [end];
		bowlStyle_selection_myteam [start] = bowlStyle_selection_myteam [end];
		Score_myteam [start] = Score_myteam [end];
		BallCount_myteam [start] = BallCount_myteam [end];
		fourCount_myteam [start] = fourCount_myteam [end];
		sixCount_myteam [start] = sixCount_myteam [end];
		Bowl_BallCount_myteam [start] = Bowl_BallCount_myteam [end];
		Bowl_run_myteam [start] = Bowl_run_myteam [end];
		WktCount_myteam [start] = WktCount_myteam [end];
		WktDetail_myteam [start] = WktDetail_myteam [end];

		// Finishes the swap by putting the saved start values into slot end.
		playerName_myteam [end] = tempN;
		playerJersy_No [end] = tempJN;
		battingHand_myteam [end] = tempBH;
		Bowl_myteam [end] = tempB;
		Bowl_hand_myteam [end] = tempBoH;
		allrounder_myteam [end] = tempAll;
		bowlStyle_selection_myteam [end] = tempBSS;
		Score_myteam [end] = tempSc;
		BallCount_myteam [end] = tempBC;
		fourCount_myteam [end] = tempF;
		sixCount_myteam [end] = tempSix;
		Bowl_BallCount_myteam [end] = tempBBC;
		Bowl_run_myteam [end] = tempBR;
		WktCount_myteam [end] = tempWC;
		WktDetail_myteam [end] = tempWD;
	}
}
