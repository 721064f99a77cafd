/*
 * Displays one item's name and icon on its assigned Text and Image.
 */
using UnityEngine;
using UnityEngine.UI;
public class showCurrentInventry : MonoBehaviour {
	public Image icon;
	public Text nametxt;
	public void showInfo(string _name,Sprite _icon){
		icon.sprite = _icon;
		nametxt.text = _name;
	}
}
