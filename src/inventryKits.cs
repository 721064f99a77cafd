/*
 * Shows the bat kit screen. On enable it reads the bat arrays and cash from myInventryList on
 * MatchDetail, fills a row and an info card for each bat, and shows the selected bat.
 * changeCurrentBat switches the selection, redraws and passes the change to
 * updateCurrentBattoCareer.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventryKits : MonoBehaviour {
	public Sprite[] batIcon;
	public string[] batnames;
	public int[] batCost;
	public int[] batCount;
	public int[] batCount_common;
	public int[] batPower;
	public int[] batEnergyAdd;
	public int[] batAddedByPurchase;
	private myInventryList mylist;
	public Image[] inventryIcon;
	public Text[] inventryEnergy;
	public Text[] inventryBatsCount;

	public Image[] infoIcon;
	public Text[] infoName;
	public Text[] infoPower;
	public Text[] infoBatsCount;
	public Text[] infoCost;

	public Text current_batname;
	public Text current_batEnergy;
	public Text current_batcount;
	public Image current_batPower;
	public Text cash_txt;

	void OnEnable(){
		mylist = GameObject.Find("MatchDetail").GetComponent<myInventryList> ();
		getDetailFromInventry ();
	}
	public void getDetailFromInventry(){
		batnames = mylist.batName;
		batCost = mylist.batCost ;
		batCount = mylist.batCount ;
		batCount_common = mylist.batCount_common;
		batAddedByPurchase= mylist.batAddedByPurchase ;
		batEnergyAdd = mylist.batEnergyAdded ;
		batPower = mylist.batPower;
		cash_txt.text = (mylist.Cash + mylist.cash_common).ToString ();
		showKits ();
	}
	public void showKits(){
		for (int i = 0; i < batnames.Length; i++) {
			inventryIcon [i].sprite = batIcon [i];
			inventryEnergy[i].text = batPower [i].ToString ();
			inventryBatsCount[i].text = (batCount [i]+batCount_common [i]).ToString ();

			infoIcon [i].sprite = batIcon [i];
			infoName [i].text = batnames [i];
			infoPower [i].text = batPower[i].ToString () +"%";
			infoBatsCount [i].text = batAddedByPurchase [i].ToString ();
			infoCost [i].text = batCost [i] + "Z$Z";
		}
		current_batname.text = batnames[mylist.myCurrentBat];
		current_batEnergy.text = batPower [mylist.myCurrentBat].ToString ();
		// Only the per-profile count is shown here; the rows above add the common count as well.
		current_batcount.text = batCount [mylist.myCurrentBat].ToString ();
		// Power is offset by 50 before scaling, so the default powers 80 to 150 fill from 0.3 to
		// 1.0.
		current_batPower.fillAmount = (batPower [mylist.myCurrentBat]-50)/ 100.0f;
	}
	public void changeCurrentBat(int val){
		// val is 1-based and must run from 1 to the number of bats, or showKits indexes outside
		// the arrays.
		mylist.myCurrentBat = val-1;
		showKits ();
		mylist.isShow_detail=true;
		mylist.updateCurrentBattoCareer ();
	}
}
