/*
 * Once showCurrentKit supplies an inventory, shows the selected bat's name, icon, per-profile
 * match count and power every frame; before that Update does nothing. batIcons must follow the
 * list's bat order.
 */
using UnityEngine;
using UnityEngine.UI;

public class updateKits_career : MonoBehaviour {
	public Text batName;
	public Image batIcon;
	public Text batCount;
	public Text batPower;
	public Sprite[] batIcons;
	myInventryList _inventry;
	public void showCurrentKit(myInventryList inventry){
		_inventry = inventry;
	}

	void Update(){
		if (_inventry) {
			batName.text = _inventry.batName [_inventry.myCurrentBat];
			batIcon.sprite = batIcons [_inventry.myCurrentBat];
			batCount.text = "Matches :  " + _inventry.batCount [_inventry.myCurrentBat] + " Matches";
			batPower.text = "Bat Power :  " + _inventry.batPower[_inventry.myCurrentBat] + "%";
		}
	}
}
