/*
 * Builds the in-match inventory panel from the myInventryList component on the "MatchDetail"
 * object. On enable it clears the hawk-eye and shoe use flags, hides the info object, copies the
 * list's arrays and draws them. A coroutine then repeats the copy and redraw every two seconds.
 * showMyInfo fills the inventryObj slots in a fixed order: bats, then energy items, then shoes,
 * then hawk-eye. Only entries with a positive total get a slot. It also fills the current bat and
 * energy summary in myInfoObj.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class InventryCommon : MonoBehaviour {
	private myInventryList mylist;
	public Sprite[] batIcon;
	public string[] batnames;
	public int[] batCount;
	public int[] batCount_common;

	public Sprite[] energyIcon;
	public string[] energynames;
	public int[] energyCount;
	public int[] energyCount_comm;
	public int[] energyPower;

	public GameObject[] inventryObj;
	public GameObject[] myInfoObj;

	public GameObject info;
	public int shoe_count;
	public int hawkEye_count;

	public Sprite shoeIcon;
	public Sprite hawkeyeSprite;

	private bool isDetailGetSuccess;
	void OnEnable(){
		mylist = GameObject.Find("MatchDetail").GetComponent<myInventryList> ();
		mylist.useHawkEye = false;
		mylist.useShoes = false;
		info.SetActive (false);
		getDetailFromInventry ();
		StartCoroutine (getdetailContinue ());
	}
	/// <summary>
	/// Instead of looping, it starts a fresh copy of itself after each two-second wait, so the
	/// chain keeps going until coroutines on this behaviour are stopped.
	/// </summary>
	IEnumerator getdetailContinue(){
		yield return new WaitForSeconds (2);
		getDetailFromInventry ();
		StartCoroutine (getdetailContinue ());
	}
	/// <summary>
	/// Arrays are assigned by reference, so these fields follow in-place changes to the list's
	/// arrays. They stay on the old array if the list replaces one with a new array.
	/// </summary>
	public void getDetailFromInventry(){
		energynames = mylist.energyItemName;
		energyCount = mylist.energyItemList;
		energyCount_comm = mylist.energyItemList_common;
		energyPower = mylist.energyPower;
		batnames = mylist.batName;
		batCount = mylist.batCount;
		batCount_common = mylist.batCount_common;
		shoe_count = mylist.shoeCount_comm;
		hawkEye_count = mylist.hackEye_common;
		showMyInfo ();
	}
	public void showMyInfo(){
		// counter is the next free slot and is shared by all four groups, so inventryObj needs a
		// slot for every entry with a positive total. For example, two bats, one energy item and
		// shoes fill slots 0 and 1 with bats, 2 with energy and 3 with shoes.
		int counter = 0;
		// Every slot is hidden first, so slots left over from an earlier, longer draw do not stay
		// visible.
		for (int i = 0; i < inventryObj.Length; i++) {
			inventryObj [i].SetActive (false);
		}

		for (int k = 0; k < batnames.Length; k++) {
			// The count shown is the per-profile count plus the common count. The id passed on is
			// the bat index k, so batIcon must be in the same order as batnames.
			if (batCount [k] + batCount_common [k] > 0) {
				inventryObj [counter].SetActive (true);
				inventryObj [counter].GetComponent<inventorySubItemShower> ().
				showInfo ("bat", batnames [k], batIcon [k], batCount [k] + batCount_common [k], mylist);
				inventryObj [counter].GetComponent<inventorySubItemShower> ().id = k;
				counter++;
			}
		}
		for (int j = 0; j < energynames.Length; j++) {
			if (energyCount [j] + energyCount_comm [j] > 0) {
				inventryObj [counter].SetActive (true);
				inventryObj [counter].GetComponent<inventorySubItemShower> ().showInfo ("energy", energynames [j], energyIcon [j],
					energyCount [j] + energyCount_comm [j], mylist);
				inventryObj [counter].GetComponent<inventorySubItemShower> ().id = j;
				counter++;
			}
		}
		// shoe_count and hawkEye_count are the common counts, copied from the list.
		if (shoe_count > 0) {
			inventryObj [counter].SetActive (true);
			inventryObj [counter].GetComponent<inventorySubItemShower> ().showInfo ("shoe", "Shoes", shoeIcon, shoe_count, mylist);
			// Shoes and hawk-eye have no index of their own, so both get id 1.
			inventryObj [counter].GetComponent<inventorySubItemShower> ().id = 1;
			counter++;
		}
		if (hawkEye_count > 0) {
			inventryObj [counter].SetActive (true);
			inventryObj [counter].GetComponent<inventorySubItemShower> ().showInfo ("hawkeye", "HawkEye", hawkeyeSprite,
				hawkEye_count, mylist);
			inventryObj [counter].GetComponent<inventorySubItemShower> ().id = 1;
			counter++;
		}
		// The current bat's panel is filled only while that bat's combined count is positive;
		// otherwise it is hidden.
		if(mylist.batCount [mylist.myCurrentBat] + mylist.batCount_common [mylist.myCurrentBat]>0){
			myInfoObj[0].GetComponent<showCurrentInventry>().showInfo (batnames [mylist.myCurrentBat], batIcon [mylist.myCurrentBat]);
		}else{
			myInfoObj[0].SetActive(false);
		}
		// This checks the energy meter (energyCount), not the item counts, and always shows the
		// first energy item's name and icon.
		if(mylist.energyCount>0){
			myInfoObj[1].GetComponent<showCurrentInventry>().showInfo (energynames [0],energyIcon [0]);
		}else{
			myInfoObj[1].SetActive(false);
		}
	}
}
