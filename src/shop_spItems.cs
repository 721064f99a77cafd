/*
 * Handles buying special items. selectSpItem stores the chosen slot in currentShop, fills the
 * alert icons and text, and either starts a store purchase or shows a cash or confirm alert.
 * purchaseSuccess and the getters all read that shared index. On success the item is logged and
 * added to the inventory, the success alert is shown, and an analytics event is sent when online.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;
using Firebase.Auth;
using Facebook.Unity;
using Firebase.Database;
using TMPro;

public class shop_spItems : MonoBehaviour
{
	private int currentShop;

	public Sprite[] ItemIcons;

	/// <summary>
	/// ItemNames, ItemCount, isInapp and ItemDesc are parallel arrays of six indexed by
	/// currentShop, and ItemIcons must cover the same indexes, so their order has to stay aligned.
	/// </summary>
	private string[] ItemNames = new string[6]
	{
		"hawk_eye_01",
		"hawk_eye_02",
		"hawk_eye_03",
		"hermes_01",
		"lite_mate_01",
		"no_ads_01"
	};

	private int[] ItemCount = new int[6] { 30, 20, 10, 50, 15, 1 };

	private bool[] isInapp = new bool[6] { true, true, true, true, true, true };

	public MatchDetail _detail;

	public GameObject _alort_parent;

	public GameObject _alort_purchaseStart;

	public GameObject _alort_purchaseSuccess;

	public GameObject _alort_LowCash;

	public Image[] icon_alort;

	public Text[] desc_alort;

	private string[] ItemDesc = new string[6]
	{
		"Helps you to judge the line and length of a ball before it is delivered",
		"Watch the ball like a hawk and blast the bowlers for 20 games",
		"Get the powerful Hawk eye and judge the line and length better for 10 games",
		"Fly like a god with the lightest footwear to add a boost to your running",
		"Get a collection of 15 lite mate shoes to help give you a boost to your running",
		"All ads in the game will become inactive except reward ads"
	};

	private void Start()
	{
		_detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
	}

	public void purchaseSuccess()
	{
		// As initialised, every isInapp entry is true, so this branch is the one taken for every
		// item.
		if (isInapp[currentShop] || _detail.lastClicked.ToLower() == "none")
		{
			// The row key carries the current time so each purchase gets its own entry. Desc joins
			// the count straight onto the description text, e.g. 30 followed by the first hawk eye
			// description.
			_detail.InsertInto_common("Shop", "SpecialItems", "In App - " + _detail.getCurrentTime().ToString("dd-MM-yyyy/ HH:mm:ss"), new string[4] { "Time", "Kit Name", "Is InApp", "Desc" }, new string[4]
			{
				DateTime.Now.ToString(),
				ItemNames[currentShop],
				isInapp[currentShop].ToString(),
				ItemCount[currentShop] + getDesc()
			});
			_detail.myInventry.purchaseItems_SpecialItems(ItemNames[currentShop], ItemCount[currentShop]);
		}
		else
		{
			_detail.myInventry.purchaseItems(0, currentShop, currentShop, currentShop, ItemNames[currentShop]);
		}
		_detail.myInventry.updateCurrentBattoCareer();
		_alort_parent.SetActive(value: true);
		_alort_LowCash.SetActive(value: false);
		_alort_purchaseStart.SetActive(value: false);
		_alort_purchaseSuccess.SetActive(value: true);
		// The success alert is shown before the connectivity check, so an offline purchase still
		// completes locally and skips only analytics.
		if (!_detail.fbconnect.isInterNetConn)
		{
			return;
		}
		// Any analytics failure, such as there being no current user, is caught and logged as its
		// own event, so the purchase flow is not broken.
		try
		{
			if (_detail.isLogin && !_detail.isAnonymousUser)
			{
				Firebase.Analytics.FirebaseAnalytics.LogEvent("buy_success", new Firebase.Analytics.Parameter(Firebase.Analytics.FirebaseAnalytics.ParameterItemId, "Special item"), new Firebase.Analytics.Parameter("ProductName", ItemNames[currentShop].ToString()), new Firebase.Analytics.Parameter("user_id", Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId));
			}
		}
		catch (Exception ex)
		{
			Firebase.Analytics.FirebaseAnalytics.LogEvent("multipleparamErr", "analyticserr", ex.Message.ToString());
		}
	}

	public void selectSpItem(int val)
	{
		// val is 1-based from the UI: selecting 1 gives currentShop 0, hawk_eye_01. A value
		// outside 1 to 6 throws on the array reads below.
		currentShop = val - 1;
		// icon_alort and desc_alort are filled in pairs, so desc_alort must be at least as long as
		// icon_alort.
		for (int i = 0; i < icon_alort.Length; i++)
		{
			icon_alort[i].sprite = ItemIcons[currentShop];
			desc_alort[i].text = ItemDesc[currentShop];
		}
		if (isInapp[currentShop])
		{
			_detail._market.startPurchase(base.gameObject, "splitem", ItemNames[currentShop]);
		}
		else if (_detail.myInventry.Cash < 0)
		{
			_alort_parent.SetActive(value: true);
			_alort_LowCash.SetActive(value: true);
			_alort_purchaseStart.SetActive(value: false);
			_alort_purchaseSuccess.SetActive(value: false);
		}
		else
		{
			_alort_parent.SetActive(value: true);
			_alort_LowCash.SetActive(value: false);
			_alort_purchaseStart.SetActive(value: true);
			_alort_purchaseSuccess.SetActive(value: false);
		}
		// Points the alert back at this object and names the method it should use as its success
		// callback.
		_alort_parent.GetComponent<PurchaseAlort>()._parent = base.gameObject;
		_alort_parent.GetComponent<PurchaseAlort>().successFn = "purchaseSuccess";
	}

	public string getDesc()
	{
		return ItemDesc[currentShop];
	}

	public string getNames()
	{
		return ItemNames[currentShop];
	}

	public int getId()
	{
		return currentShop;
	}

	public Sprite getIcon()
	{
		return ItemIcons[currentShop];
	}

	public bool getIsinapp()
	{
		return isInapp[currentShop];
	}
}
