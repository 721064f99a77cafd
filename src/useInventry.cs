/*
 * Drives one inventory entry in the UI. showInfo stores the item's name, icon, type and id and
 * fills its description from myInventryList; useProduct then applies the item by that same type
 * string. Bats set the current bat id, energy items spend one unit and refill energy, and shoes
 * and hawkeye set flags. Each type shows its own currentItemInfo slot: 0 bat, 1 energy, 2 shoe, 3
 * hawkeye.
 */
using UnityEngine;
using UnityEngine.UI;

public class useInventry : MonoBehaviour {

	private myInventryList mylist;
	public Image icon;
	public Text nametxt, infotxt;
	public string type;
	public int Id;
	public GameObject[] currentItemInfo;

	public useInventry()
	{

	}

	/// <summary>
	/// Must run before useProduct so type and Id are set. Bat and energy text come from per-id
	/// arrays indexed by product_id, while shoe and hawkeye each use a single string.
	/// </summary>
	public void showInfo(string itemname, string itemtype, int product_id, Sprite icon_sprite, myInventryList _inv_list)
	{
		nametxt.text = itemname;
		type = itemtype;
		Id = product_id;
		icon.sprite = icon_sprite;
		mylist = _inv_list;
		// Unity's object test skips the description when no infotxt is assigned.
		if (infotxt)
		{
			if (type == "bat")
			{
				infotxt.text = mylist.batInfo[Id];
			}
			else if (type == "energy")
			{
				infotxt.text = mylist.energyInfo[Id];
			}
			else if (type == "shoe")
			{
				infotxt.text = mylist.ShoesInfo;
			}
			else if (type == "hawkeye")
			{
				infotxt.text = mylist.HawkEyeInfo;
			}
		}
	}

	public void useProduct()
	{
		// Falls back to the myInventryList on the MatchDetail object when showInfo never supplied
		// one.
		if (!mylist)
		{
			mylist = GameObject.Find("MatchDetail").GetComponent<myInventryList>();
		}
		if (type == "bat")
		{
			currentItemInfo[0].SetActive(true);
			currentItemInfo[0].GetComponent<showCurrentInventry>().showInfo(nametxt.text, icon.sprite);
			mylist.myCurrentBat = Id;
		}
		else if (type == "energy")
		{
			// Units in energyItemList are spent before energyItemList_common; for example, with
			// counts 0 and 2 the common count drops to 1. Either path adds the item's match count,
			// sets energyCount to 100 and writes an "Item Used" row.
			if (mylist.energyItemList[Id] > 0)
			{
				mylist.energyMatchBending += mylist.energymatchCount[Id];
				mylist.energyCount = 100;
				mylist.energyItemList[Id]--;
				mylist.isShow_detail = true;
				mylist.updateCurrentBattoCareer();
				mylist.detailObj.UpdateTable("Item Used", "Energy",mylist.detailObj.getCurrentTime().ToString("dd-MM-yyyy/ HH:mm:ss"), new string[] { "Time", "Kit Name", "Desc" }, new string[] { System.DateTime.Now.ToString(), nametxt.text, nametxt.text + " Used for fill energy" });
			} else if(mylist.energyItemList_common[Id] > 0)
			 {
				mylist.energyMatchBending += mylist.energymatchCount[Id];
				mylist.energyCount = 100;
				mylist.energyItemList_common[Id]--;
				mylist.isShow_detail = true;
				mylist.updateCurrentBattoCareer();
				mylist.detailObj.UpdateTable("Item Used", "Energy",mylist.detailObj.getCurrentTime().ToString("dd-MM-yyyy/ HH:mm:ss"), new string[] { "Time", "Kit Name", "Desc" }, new string[] { System.DateTime.Now.ToString(), nametxt.text, nametxt.text + " Used for fill energy" });
			}
			currentItemInfo[1].SetActive(true);
			currentItemInfo[1].GetComponent<showCurrentInventry>().showInfo(nametxt.text, icon.sprite);
		}

		else if (type == "shoe")
		{
			currentItemInfo[2].SetActive(true);
			currentItemInfo[2].GetComponent<showCurrentInventry>().showInfo(nametxt.text, icon.sprite);
			mylist.useShoes = true;
		}
		else if (type == "hawkeye")
		{
			currentItemInfo[3].SetActive(true);
			currentItemInfo[3].GetComponent<showCurrentInventry>().showInfo(nametxt.text, icon.sprite);
			mylist.useHawkEye = true;
		}

	}
}
