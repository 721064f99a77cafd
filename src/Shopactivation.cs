/*
 * Keeps the shop's lock overlays in step with the main menu. On enable it shows the internet alert
 * when offline. Each frame it either shows every lock, or copies one of four per-mode flag arrays
 * onto them, chosen by the menu's last-clicked mode.
 */
using UnityEngine;

public class Shopactivation : MonoBehaviour
{
	public GameObject[] lock_all;

	public bool[] isShown_carrer;

	public bool[] isShown_pro;

	public bool[] isShown_daily;

	public bool[] isShown_alltime;

	public mainmenuActions _mainmenu;

	private void OnEnable()
	{
		if (!_mainmenu.fb.isInterNetConn)
		{
			_mainmenu.InternetAlort.SetActive(value: true);
		}
	}

	private void Update()
	{
		// A logged-out or offline player sees every lock, whatever mode was last clicked.
		if (!_mainmenu.detailObj.isLogin || !_mainmenu.fb.isInterNetConn)
		{
			for (int i = 0; i < lock_all.Length; i++)
			{
				lock_all[i].SetActive(value: true);
			}
		}
		else if (_mainmenu.lastClicked.ToLower() == "none")
		{
			// Each flag array is read with the same index as lock_all, so it must be at least as
			// long. A lastClicked value matching none of the four modes leaves the locks as they
			// were.
			for (int j = 0; j < lock_all.Length; j++)
			{
				lock_all[j].SetActive(isShown_alltime[j]);
			}
		}
		else if (_mainmenu.lastClicked.ToLower() == "career")
		{
			for (int k = 0; k < lock_all.Length; k++)
			{
				lock_all[k].SetActive(isShown_carrer[k]);
			}
		}
		else if (_mainmenu.lastClicked.ToLower() == "procricket")
		{
			for (int l = 0; l < lock_all.Length; l++)
			{
				lock_all[l].SetActive(isShown_pro[l]);
			}
		}
		else if (_mainmenu.lastClicked.ToLower() == "dailychallenge")
		{
			for (int m = 0; m < lock_all.Length; m++)
			{
				lock_all[m].SetActive(isShown_daily[m]);
			}
		}
	}
}
