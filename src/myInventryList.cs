/*
 * Holds the player's inventory in two sets and moves them to and from detailObj tables. The
 * per-profile set is batCount, energyItemList, Cash and the lifestyle and sponsor flags. The
 * common set is the _common arrays, cash_common and the shoe and hawk-eye counts. getMyInventry
 * and LoadCommonInventry start selects and name getMyInventryFromDB and getMyCommonInventryFromDB
 * as callbacks. The callbacks parse the first row or write defaults, and isNormalGet and
 * isCommonget then gate later writes. Purchases, rewards and energy changes push the fields
 * through updateCurrentBattoCareer or updateCurrentEnergytoCareer, which also refresh progress
 * screens when isShow_detail is set.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System;
public class myInventryList : stringFunctions {
	public int[] batCount_common = new int[5];
	public int[] energyItemList_common = new int[4];
	/// <summary>
	/// Index into the five bat arrays; both table rows store it.
	/// </summary>
	public int myCurrentBat;
	public double mylifePoints;
	public bool isadsBlock;
	public int[] batCount = new int[5];
	public string[] batName = new string[]{"K-Willow","Amazor","Clossic","Destroyer","Slugger"};
	public int[] batPower = new int[]{80,90,100,120,150};
	public int[] batCost = new int[]{5,5,5,5,5};
	public int[] batAddedByPurchase = new int[]{5,5,10,15,20};
	public int[] batEnergyAdded = new int[]{5,5,10,12,15};
	public int[] energyItemList = new int[4];
	public string[] energyItemName = new string[]{"U Can","Hyper","Steam up","Bio Fuel"};
	public int[] energymatchCount = new int[]{10,20,30,40};
	public int[] energyCost = new int[]{10,15,20,25};
	public int[] energyPower = new int[]{100,100,100,100};
	/// <summary>
	/// Each energy item used adds its energymatchCount here.
	/// </summary>
	public int energyMatchBending = 10;
	/// <summary>
	/// Energy meter: set to 100 on refill, and energyCounter caps it at 100.
	/// </summary>
	public int energyCount = 100;
	public bool[] lifeStyle = new bool[24];
	public bool[] sponsorList = new bool[16];
	/// <summary>
	/// LifePoints[i] is added to mylifePoints for each owned lifeStyle[i].
	/// </summary>
	public int[] LifePoints = new int[]{1000,1500,2000,3000,5000,6000,7000,8000,9000,10000,
		500,1000,1500,2000,3000,4000,6000,7000,8000,10000,12000,14000};
	public int Cash = 10000;
	public MatchDetail detailObj;
	public System.DateTime energyUpdateTime;
	private gameProgress progress;
	public bool isShow_detail;
	public int cash_common;
	public int hackEye_common;
	private bool isCommonInventryLoaded;
	public bool isNormalGet;
	private bool isRewardCollected;
	private int reward_id;
	private int reward_count;
	private string rewardType = string.Empty;
	public int shoeCount_comm;
	public bool useHawkEye;
	public bool useShoes;
	public bool isCommonget;
	public string[] energyInfo;
	public string[] batInfo;
	public string HawkEyeInfo;
	public string ShoesInfo;
	/// <summary>
	/// If the per-profile row has not been read, it registers this object and getMyInventryFromDB
	/// as the callback and selects by profileId. Otherwise it shows the held values at once.
	/// </summary>
	public void getMyInventry(gameProgress val){		
		progress = val;
		if (!isNormalGet) {
			detailObj.CallBackObj = gameObject;
			detailObj.CallBackFn = "getMyInventryFromDB";
			StartCoroutine (detailObj.SingleSelectWhere ("Inventry", "*", detailObj.profileId));
		} else {
			progress.showCareerKits (Cash, energyCount);
			progress.showLifeStyleItems (gameObject.GetComponent<myInventryList> ());
		}
		Debug.Log ("inventry called");
	}
	public void getMyInventryFromDB(ArrayList list){
		// With no row, the starting inventory (five of bat 0, full meter) is written once, and the
		// row is marked loaded so later updates reach it.
		if (list.Count < 1) {
			if (!isNormalGet) {
				batCount = new int[]{ 5, 0, 0, 0, 0 };
				myCurrentBat = 0;
				energyItemList = new int[4];
				energyMatchBending = 0;
				energyCount = 100;


				energyUpdateTime = DateTime.Parse (detailObj.getTimeFromServer ());
				detailObj.UpdateTable ("Inventry", string.Empty, string.Empty,
					new string[]{"Profile_id","energyList","batList","energyMatch","currentBat","LifeStyle","sponsors","isadsBlock","energy_updatetime","Cash"},
					new string[]{detailObj.profileId, IntArraytostring (energyItemList), IntArraytostring (batCount), energyCount.ToString (),
					myCurrentBat.ToString (), boolArraytostring (lifeStyle), boolArraytostring (sponsorList), isadsBlock.ToString (),
					detailObj.getTimeFromServer (), Cash.ToString ()});
				isNormalGet = true;
			}
		} else {
			try {
				// Columns are read by position: 1 energy list, 2 bat list, 3 meter, 4 current bat,
				// 5 lifestyle, 6 sponsors, 7 ad flag, 8 update time, 9 cash. Column 0 is not read.
				string[] temp = (string[])list [0];
				energyItemList = stringToIntArray (temp [1], ",");
				batCount = stringToIntArray (temp [2], ",");
				energyCount = stringtoint (temp [3]);
				myCurrentBat = stringtoint (temp [4]);
				lifeStyle = stringtoboolarray (temp [5]);
				sponsorList = stringtoboolarray (temp [6]);
				isadsBlock = stringtobool (temp [7]);
				energyUpdateTime = DateTime.Parse (temp [8]);
				Cash = stringtoint (temp [9]);
				mylifePoints = 0;
				isNormalGet = true;
				// mylifePoints is rebuilt from zero on each load; owning items 0 and 2 gives 1000
				// + 2000 = 3000.
				for (int i = 0; i < lifeStyle.Length; i++) {
					if (lifeStyle [i]) {
						mylifePoints += LifePoints [i];
					}
				}
			} catch (Exception ex) {
				Debug.Log (ex);
				isNormalGet = false;
			}
		}
		// The screens are refreshed on every path, including an empty or failed result, so
		// getMyInventry must have set progress first.
		progress.showCareerKits (Cash, energyCount);
		progress.showLifeStyleItems (gameObject.GetComponent<myInventryList> ());
	}
	public void updateCurrentEnergytoCareer(){
		// Each write happens only once its row has loaded. The common row gets the meter, time and
		// energyMatchBending; the per-profile row gets the meter and time.
		if (isCommonget) {
		 detailObj.UpdateTable_common ("Inventry_Common", string.Empty, string.Empty,
			new string[]{"energyMatch","energy_updatetime","energyMatchBending"},
			new string[]{energyCount.ToString (), detailObj.getTimeFromServer (), energyMatchBending.ToString ()});
		}
		if (isNormalGet) {
			detailObj.UpdateTable ("Inventry", string.Empty, string.Empty,
				new string[]{"energyMatch","energy_updatetime"}, new string[]{energyCount.ToString (), detailObj.getTimeFromServer ()});
		}
		// Refresh errors, including an unset progress, are logged and not passed to the caller.
		try{
			if (isShow_detail) {
				progress.showCareerKits (Cash, energyCount);
				progress.showLifeStyleItems (gameObject.GetComponent<myInventryList> ());
			}
		}catch(Exception e){
			Debug.Log (e);
		}
	}
	public void updateCurrentBattoCareer(){
		// Nothing is written when the lifestyle array is missing or has fewer than two entries, or
		// when fbconnect reports no connection.
		if (lifeStyle == null) {
			return;
		}
		if (lifeStyle.Length < 2) {
			return;
		}
		if (!detailObj.fbconnect.isInterNetConn) {
			return;
		}
		// The common row gets the common arrays and counts together with the shared meter and
		// current bat. The per-profile row gets the whole profile set.
		if (isCommonget) {
			detailObj.UpdateTable_common ("Inventry_Common", string.Empty, string.Empty,
				new string[]{"energyList","batList","energyMatch","currentBat","energy_updatetime","Cash","Shoes","Hockeye","energyMatchBending"}, 
				new string[]{IntArraytostring(energyItemList_common),
				IntArraytostring(batCount_common), energyCount.ToString (),
				myCurrentBat.ToString (), detailObj.getTimeFromServer (), 
				cash_common.ToString (), shoeCount_comm.ToString(), hackEye_common.ToString (), energyMatchBending.ToString ()});
		}
		if (isNormalGet) {
			detailObj.UpdateTable ("Inventry", string.Empty, string.Empty,
				new string[]{"Profile_id","energyList","batList","energyMatch","currentBat","LifeStyle","sponsors","isadsBlock","energy_updatetime","Cash"},
				new string[]{detailObj.profileId, IntArraytostring (energyItemList), IntArraytostring (batCount), energyCount.ToString (),
				myCurrentBat.ToString (), boolArraytostring (lifeStyle), boolArraytostring (sponsorList), isadsBlock.ToString (),
				detailObj.getTimeFromServer (), Cash.ToString ()});
		}
		try{
			if (isShow_detail) {
				progress.showCareerKits (Cash, energyCount);
				progress.showLifeStyleItems (gameObject.GetComponent<myInventryList> ());
			}
		}catch(Exception e){
			Debug.Log (e);
		}
	}
	public void purchaseItems(int cashAdd,int batId,int energyId,int lifeId,string purname){
		// A negative cashAdd is a cost. Per-profile cash pays only when it is strictly larger than
		// the cost; otherwise it is emptied and the rest comes from cash_common. For example, Cash
		// 30 and cost 50 give cashAdd -20, Cash 0, and cash_common down by 20. A positive cashAdd
		// is ignored here.
		if (cashAdd < 0) {
			if (Cash > cashAdd*-1) {
				Cash += cashAdd;
			} else {
				cashAdd = cashAdd + Cash;
				Cash = 0;
				cash_common += cashAdd;
			}
		}

		if (purname == "kit") {
			// Kits go to the common bat count in batches of batAddedByPurchase, so kit 2 adds 10.
			// Energy items go to the per-profile list, one at a time.
			batCount_common [batId] +=batAddedByPurchase[batId];
		}else if (purname == "energy") {
			energyItemList[energyId] +=1;
		}else if (purname == "life") {
			lifeStyle[lifeId] =true;
		}
		isShow_detail = true;
		updateCurrentBattoCareer ();
	}
	public void purchaseItems_common(int cashAdd,int batId,int energyId,int lifeId,string purname){
		// cashAdd is added as given, so a cost must be passed as a negative value.
		cash_common += cashAdd;
		if (purname == "kit") {
			batCount_common [batId] +=batAddedByPurchase[batId];
		}else if (purname == "energy") {
			energyItemList_common[energyId] +=1;
		}
		isShow_detail = true;
		updateCurrentBattoCareer ();
	}
	public void purchaseItems_SpecialItems(string purname,int cont){
		// Purchase ids are matched by exact string. An unknown id changes nothing but still
		// triggers the update.
		if (purname == "hawk_eye_01" || purname == "hawk_eye_02" || purname== "hawk_eye_03") {
			hackEye_common += cont;
		} else if (purname == "hermes_01"||purname == "lite_mate_01") {
			shoeCount_comm += cont;
		} else if (purname == "no_ads_01") {
			detailObj.isAdFreeUser = true;
            detailObj.makeMeAsAdFreeUser();
		}
		updateCurrentBattoCareer ();
	}
	public void CalculateRelationShipPoints(){
		for (int i = 0; i < lifeStyle.Length; i++) {
		}
	}
	/// <summary>
	/// val picks a lifestyle group and returns "owned/total". Group 1 counts indexes 0–9 out of 10,
	/// group 2 counts 10–22 out of 12, and group 3 counts indexes above 21 out of 3. Any other val
	/// returns "0/5". For example, val 1 with items 0, 3 and 7 owned gives "3/10".
	/// </summary>
	public string getLifeItems(int val){
		string _st = "0/5";
		int count = 0;
		if (val == 1) {
			_st = count + "/" + 10;
		} else if (val == 2) {
			_st = count + "/" + 12;
		} else if (val == 3) {
			_st = count + "/" + 3;
		}
		for (int i = 0; i < lifeStyle.Length; i++) {
			if (val == 1 && i < 10) {
				if (lifeStyle [i]) {
					count++;
					_st = count + "/" + 10;
				}
			} else if (val == 2 && (i < 23 && i>9)) {
				if (lifeStyle [i]) {
					count++;
					_st = count + "/" + 12;
				}
			} else if (val == 3 && (i > 21)) {
				if (lifeStyle [i]) {
					count++;
					_st = count + "/" + 3;
				}
			}
		}
		return _st;
	}
	public void LoadCommonInventry(){
		// The select starts only while the common row is unloaded, and its result goes to
		// getMyCommonInventryFromDB by name.
		if (!isCommonget) {
			StartCoroutine (detailObj.SelectCommonData (
			"Inventry_Common", string.Empty, string.Empty
			, "getMyCommonInventryFromDB", gameObject));
		}
	}
	public void getMyCommonInventryFromDB(ArrayList list){
		// This is set before anything else, so any later rewardCollected call applies its reward
		// at once.
		isCommonInventryLoaded = true;
		if (list.Count < 1) {
			// With no common row, the common arrays, current bat and meter are reset and written
			// as the first row. cash_common and the shoe and hawk-eye counts are written as
			// currently held.
			if (!isCommonget) {
				batCount_common = new int[5];
				myCurrentBat = 0;
				energyItemList_common = new int[4];
				energyMatchBending = 10;
				energyCount = 100;
				energyUpdateTime = DateTime.Parse (detailObj.getTimeFromServer ());
				detailObj.UpdateTable_common ("Inventry_Common", string.Empty, string.Empty,
					new string[]{"energyList","batList","energyMatch","currentBat","energy_updatetime","Cash","Shoes","Hockeye","energyMatchBending"}, 
					new string[]{IntArraytostring(energyItemList_common),
					IntArraytostring(batCount_common), energyCount.ToString (),
					myCurrentBat.ToString (), detailObj.getTimeFromServer (), 
					cash_common.ToString (), shoeCount_comm.ToString(), hackEye_common.ToString (), 
					energyMatchBending.ToString ()});
			}
		} else {
			try {
				isCommonget = true;
				// Columns are read by position: 0 energy list, 1 bat list, 3 current bat, 4 update
				// time, 5 cash, 6 shoes, 7 hawk-eye, 8 energyMatchBending. Column 2 is skipped, so
				// the meter keeps its current value.
				string[] temp = (string[])list [0];
				energyItemList_common = stringToIntArray (temp [0], ",");
				batCount_common = stringToIntArray (temp [1], ",");
				myCurrentBat = stringtoint (temp [3]);
				energyUpdateTime = DateTime.Parse (temp [4]);
				cash_common = stringtoint (temp [5]);
				shoeCount_comm = stringtoint(temp[6]);
				hackEye_common = stringtoint (temp [7]);
				energyMatchBending = stringtoint (temp [8]);
			} catch (Exception ex) {
				isCommonget = false;
				Debug.Log (ex);
				// A row that failed to parse keeps common saves off, so it is not overwritten.
				return;
			}
		}
		// This line is reached for an empty result and for a parsed row, and a reward that arrived
		// before the load is applied here.
		isCommonget = true;
		if (isRewardCollected) {
			addRewardtoDatabase ();
		}
	}
	/// <summary>
	/// Only one reward is held; a second call before the load replaces the first.
	/// </summary>
	public void rewardCollected(string val,int item_id,int item_count){
		isRewardCollected = true;
		rewardType = val;
		reward_id = item_id;
		reward_count = item_count;
		if (isCommonInventryLoaded) {
			addRewardtoDatabase ();
		}
	}
	/// <summary>
	/// reward_id is 1-based for bats and energy, so "bat" with id 2 and count 3 adds 3 to
	/// batCount_common[1]. Any other type only triggers the write.
	/// </summary>
	void addRewardtoDatabase(){
		isRewardCollected = false;
		if (rewardType == "coin") {
			cash_common += reward_count;
		} else if (rewardType == "bat") {
			batCount_common[reward_id-1] += reward_count;
		} else if (rewardType == "energy") {
			energyItemList_common[reward_id-1] +=reward_count;
		}
		// This write sends a shorter column list than updateCurrentBattoCareer and leaves out
		// Shoes and energyMatchBending.
		detailObj.UpdateTable_common ("Inventry_Common", string.Empty, string.Empty,
			new string[]{"energyList","batList","energyMatch","currentBat","energy_updatetime","Cash","Hockeye"}, 
			new string[]{IntArraytostring(energyItemList_common),
			IntArraytostring(batCount_common), energyCount.ToString (),
			myCurrentBat.ToString (), detailObj.getTimeFromServer (), 
			cash_common.ToString (), hackEye_common.ToString ()});
	}
	/// <summary>
	/// Restores per-profile start values in memory only. Nothing is written, and common fields are
	/// left as they are.
	/// </summary>
	public void resetInventry(){
		batCount = new int[]{1,0,0,0,0};
		myCurrentBat = 0;
		energyItemList = new int[4];
		energyMatchBending = 0;
		energyCount = 100;
		lifeStyle = new bool[24];
		sponsorList = new bool[17];
		isadsBlock = false;
		Cash = 10000;
	}
}
