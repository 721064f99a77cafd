/*
 * Each time it is enabled, sets five fill bars from MatchDetail. Four relationship values are
 * divided by 100, so 75 fills three quarters, and the sponsor bar shows the current meter over its
 * maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class showRelactionShip : MonoBehaviour {
 
	public Image Coach_fill;
	public Image Fan_fill;
	public Image GF_fill;
	public Image Team_fill;
	public Image sponsor_fill;

	public MatchDetail _detail;

	void OnEnable(){
		_detail = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();

		Coach_fill.fillAmount = ((float)_detail._relaction.coach / 100);
		Fan_fill.fillAmount = ((float)_detail._relaction.fans / 100);
		GF_fill.fillAmount = ((float)_detail._relaction.GF / 100);
		Team_fill.fillAmount = ((float)_detail._relaction.team / 100);
		sponsor_fill.fillAmount = ((float)_detail.sponsors.sponsorMeterCurrent / (float)_detail.sponsors.sponsorMeterMax);
	}
}
