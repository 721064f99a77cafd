/*
 * Shows the energy item screen and applies energy items. On enable it reads the energy arrays and
 * cash from myInventryList on MatchDetail, then fills an inventory row and an info row for each
 * item. UseEnergy spends one item, refills the meter to 100 and adds that item's match count to
 * energyMatchBending. It then redraws, sends the change through updateCurrentBattoCareer and
 * records a row through UpdateTable.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventryEnergy : MonoBehaviour {
	public Sprite[] energyIcon;
	public string[] energynames;
	public int[] energyCost;
	public int[] energyCount;
	public int[] energyCount_comm;
	public int[] energyPower;
	public int[] energyEnergyAdd;
	public int[] energyAddedByPurchase;
	private myInventryList mylist;
	public Image[] inventryIcon;
	public Text[] inventryenergysCount;
	public Text[] inventryenergysPower;

	public Image[] infoIcon;
	public Text[] infoName;
	public Text[] infoPower;
	public Text[] infoenergysCount;
	public Text[] infoCost;

	public Text bendindMatchTxt;
	public Image energyFill;
	public Text cash_txt;

	void OnEnable(){
		mylist = GameObject.Find("MatchDetail").GetComponent<myInventryList> (); 
		getDetailFromInventry ();
	}
	public void getDetailFromInventry(){
		energynames = mylist.energyItemName;
		energyCost = mylist.energyCost;
		energyCount = mylist.energyItemList;
		energyCount_comm = mylist.energyItemList_common;
		energyAddedByPurchase = mylist.energymatchCount;
		energyPower = mylist.energyPower;
		// The displayed cash is per-profile plus common cash. Above 1000 the text is replaced with
		// per-profile cash alone in thousands, using integer division: Cash 12500 shows as "12K".
		cash_txt.text = (mylist.Cash +mylist.cash_common).ToString ();
		if (mylist.Cash > 1000) {
			cash_txt.text = (mylist.Cash / 1000).ToString () + "K";
		}
		showEnergy ();
	}
	public void showEnergy(){
		// The loop runs over energynames, so energyIcon and every UI array need at least as many
		// entries as there are names (four with the list's defaults).
		for (int i = 0; i < energynames.Length; i++) {
			inventryIcon [i].sprite = energyIcon [i];
			inventryenergysCount[i].text = (energyCount_comm [i] + energyCount [i]).ToString ();
			inventryenergysPower[i].text = energyPower[i].ToString () + "%";

			infoIcon [i].sprite = energyIcon [i];
			infoName [i].text = energynames [i];
			infoPower [i].text = energyPower [i].ToString () + "%";
			infoenergysCount [i].text = energyAddedByPurchase [i].ToString ();
			infoCost [i].text = energyCost [i]+"Z$Z";
		}
		bendindMatchTxt.text = mylist.energyMatchBending.ToString ();
		// The meter runs from 0 to 100 and is scaled to a 0–1 fill, so 75 gives 0.75.
		energyFill.fillAmount = mylist.energyCount / 100.0f;
	}
	/// <summary>
	/// val is 1-based, so val 1 uses index 0. Per-profile items are spent before common ones. If
	/// neither kind is left, nothing changes.
	/// </summary>
	public void UseEnergy(int val){
		if (mylist.energyItemList [val-1] > 0) {
			mylist.energyMatchBending+=mylist.energymatchCount [val-1];
			// Using an item always sets the meter to full rather than adding to it.
			mylist.energyCount = 100;
			mylist.energyItemList [val-1]--;
			getDetailFromInventry ();
			// isShow_detail makes the update below also refresh the career panels through
			// progress.
			mylist.isShow_detail = true;
			mylist.updateCurrentBattoCareer ();
			// The time field uses detailObj.getCurrentTime in day-month-year form, while the first
			// value uses the device clock.
			mylist.detailObj.UpdateTable ("Item Used", "Energy", 
				mylist.detailObj.getCurrentTime ().ToString ("dd-MM-yyyy/ HH:mm:ss"), 
				new string[]{"Time","Kit Name","Desc"}, 
				new string[]{System.DateTime.Now.ToString (), energynames [val - 1], energynames [val-1] + " Used for fill energy"});
		} else if (mylist.energyItemList_common [val-1] > 0) {
			mylist.energyMatchBending+=mylist.energymatchCount [val-1];
			mylist.energyCount = 100;
			mylist.energyItemList_common [val-1]--;
			getDetailFromInventry ();
			mylist.isShow_detail = true;
			mylist.updateCurrentBattoCareer ();
			mylist.detailObj.UpdateTable ("Item Used", "Energy", 
				mylist.detailObj.getCurrentTime ().ToString ("dd-MM-yyyy/ HH:mm:ss"), 
				new string[]{"Time","Kit Name","Desc"}, 
				new string[]{System.DateTime.Now.ToString (), energynames [val - 1], energynames [val-1] + " Used for fill energy"});
		}
	}
}
