/*
 * One inventory slot: showInfo fills the slot's icon, name and count and keeps the values.
 * readytoUse opens showInfoObj and hands the stored name, type, id, icon and list to its
 * useInventry component.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventorySubItemShower : MonoBehaviour {
	public string itemtype;
	public string itemName;
	public int itemCount;
	public Image icon;
	public Text nametxt;
	public Text counttxt;
	public myInventryList myList;
	public GameObject showInfoObj;
	public int id;

	public void showInfo(string type,string name_inv,Sprite item_icon,int count,myInventryList _inv_list){
		itemtype = type;
		itemName = name_inv;
		itemCount = count;
		icon.sprite = item_icon;
		nametxt.text = name_inv;
		counttxt.text = count.ToString();
		myList = _inv_list;
	}

	public void readytoUse(){
		showInfoObj.SetActive (true);
		// If showInfo has not supplied a list, it is looked up on MatchDetail.
		if (!myList) {
			myList = GameObject.Find ("MatchDetail").GetComponent<myInventryList> ();
		}
		showInfoObj.GetComponent<useInventry> ().showInfo (itemName,itemtype,id,icon.sprite,myList);
	}
}
