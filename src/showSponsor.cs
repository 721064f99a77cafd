/*
 * Fills one sponsor row from the caller's icon, name and approval sprite, and shows the waiting
 * marker only when iswait is true.
 */
using UnityEngine.UI;
using UnityEngine;

public class showSponsor : MonoBehaviour
{
	public Image sponsorIcon;

	public Text sponsorName;

	public Image apporoveState;

	public GameObject waiting;

	public void setSponsors(Sprite icon, string name, Sprite isaprove, bool iswait)
	{
		apporoveState.sprite = isaprove;
		sponsorIcon.sprite = icon;
		sponsorName.text = name;
		if (iswait)
		{
			waiting.SetActive(value: true);
		}
		else
		{
			waiting.SetActive(value: false);
		}
	}
}
