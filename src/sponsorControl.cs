/*
 * Renders the twelve-row sponsor list and handles approving a deal. Each frame, Update redraws
 * every row from the sponsor flags held by MatchDetail. aproveSponsor marks one sponsor approved,
 * advances the level and meter state, pays the contract cash and shows a confirmation alert.
 */
using UnityEngine;
using UnityEngine.UI;

public class sponsorControl : stringFunctions
{
	private int sponsorID;

	public Image[] sponsor_icon;

	public GameObject[] sponsor_lock;

	public GameObject[] sponsor_Btn;

	public Text[] sponsorName;

	public Text[] contractAmd;

	public Image[] apporveImg;

	public Sprite[] spornsorIcon;

	public Sprite approve;

	public Sprite lockImg;

	public Text cashAvailable;

	public Text sponsorAquaried;

	public Sprite approveIcon;

	public Sprite lockIcon;

	private MatchDetail detailObj;

	public GameObject[] itemAlert;

	public Text AlertText;

	public Image _item_img;

	public GameObject btnLeft;

	public GameObject btnRight;

	/// <summary>
	/// sponsorNames, sponsorCash and spornsorIcon are indexed by the same sponsor slot. sponsorCash
	/// is stored as text and parsed when paid.
	/// </summary>
	private string[] sponsorNames = new string[12]
	{
		"Sports Apparel", "Energy Drink", "Deodrant", "Game", "Cars", "Mobile", "Game", "Tv", "Deodrant", "Perfumes",
		"Airlines", "Bank"
	};

	private string[] sponsorCash = new string[12]
	{
		"25000", "50000", "100000", "150000", "250000", "400000", "700000", "1000000", "1250000", "1500000",
		"2075000", "2500000"
	};

	private bool[] isAproved = new bool[12];

	private bool[] isWaiting = new bool[12];

	private void OnEnable()
	{
		detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
	}

	private void Update()
	{
		// Redrawing waits until OnEnable has found MatchDetail. The row count follows the length
		// of sponIds, so every UI array must be at least that long.
		if ((bool)detailObj)
		{
			getSponsorlist();
		}
	}

	private void getSponsorlist()
	{
		isAproved = detailObj.sponsors.sponIds;
		isWaiting = detailObj.sponsors.waiting;
		for (int i = 0; i < isAproved.Length; i++)
		{
			sponsorName[i].text = sponsorNames[i];
			sponsor_icon[i].sprite = spornsorIcon[i];
			contractAmd[i].text = sponsorCash[i];
			// Approval takes precedence over waiting. A slot that is neither shows the lock and
			// the lock icon.
			if (isAproved[i])
			{
				sponsor_Btn[i].SetActive(value: false);
				apporveImg[i].enabled = true;
				apporveImg[i].sprite = approveIcon;
				sponsor_lock[i].SetActive(value: false);
			}
			else if (isWaiting[i])
			{
				sponsor_Btn[i].SetActive(value: true);
				apporveImg[i].enabled = false;
				apporveImg[i].sprite = approveIcon;
				sponsor_lock[i].SetActive(value: false);
			}
			else
			{
				sponsor_Btn[i].SetActive(value: false);
				apporveImg[i].enabled = false;
				apporveImg[i].sprite = lockIcon;
				sponsor_lock[i].SetActive(value: true);
			}
		}
	}

	private void _itemAlert(int val)
	{
		AlertText.text = "You have approved the deal with " + sponsorNames[val];
		_item_img.sprite = spornsorIcon[val];
		btnRight.SetActive(value: false);
		btnLeft.SetActive(value: false);
		for (int i = 0; i < itemAlert.Length; i++)
		{
			itemAlert[i].SetActive(value: true);
		}
	}

	public void aproveSponsor(int val)
	{
		// val is 1-based: approving button 1 updates slot 0 and pays 25000.
		isAproved[val - 1] = true;
		isWaiting[val - 1] = false;
		detailObj.sponsors.sponIds = isAproved;
		detailObj.sponsors.waiting = isWaiting;
		detailObj._relaction.isSponsersAvailable = true;
		detailObj._relaction.updateRelaction();
		_itemAlert(val - 1);
		// The current level becomes the last unlocked one. Reaching a new highest level resets the
		// meter by band: below level 5 to 20 of 50, below 9 to 30 of 100, otherwise 45 of 150.
		detailObj.sponsors.sponsorcurrentunlockLevel = detailObj.sponsors.sponsorLevel;
		if (detailObj.sponsors.sponsorLevel > detailObj.sponsors.sponsorHighestLevel)
		{
			detailObj.sponsors.sponsorHighestLevel = detailObj.sponsors.sponsorLevel;
			if (detailObj.sponsors.sponsorLevel < 5)
			{
				detailObj.sponsors.sponsorMeterMax = 50;
				detailObj.sponsors.sponsorMeterCurrent = 20;
			}
			else if (detailObj.sponsors.sponsorLevel < 9)
			{
				detailObj.sponsors.sponsorMeterMax = 100;
				detailObj.sponsors.sponsorMeterCurrent = 30;
			}
			else
			{
				detailObj.sponsors.sponsorMeterMax = 150;
				detailObj.sponsors.sponsorMeterCurrent = 45;
			}
		}
		detailObj.sponsors.updateSponsors();
		// The contract cash is added after updateSponsors runs, and the career record is then
		// updated with the new balance.
		detailObj.myInventry.Cash += int.Parse(sponsorCash[val - 1]);
		detailObj.myInventry.updateCurrentBattoCareer();
	}
}
