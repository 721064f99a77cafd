/*
 * Sells four energy items: two are paid for with coins and two through in-app purchase. Start
 * fills each slot's icon and price from parallel arrays and hides the coin icon on in-app slots.
 * selectenergy stores the 1-based choice, then either starts a store purchase for an in-app item
 * or opens the alert with the low-cash or confirm panel, and points PurchaseAlort at
 * purchaseSuccess. purchaseSuccess charges or records through the inventory, shows the success
 * panel and logs analytics. The getters expose the current item's fields, including matchCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop_energy : MonoBehaviour {

	
	private int currentShop;
	
	public Sprite[] energyIcons;
		
	public MatchDetail _detail;
	
	string[] energynames=new string[]{"U Can","Hyper","Steam up","Bio Fuel"};

	string[] energyDesc=new string[]{"U Can","Hyper","Steam up","Bio Fuel"};
	/// <summary>
	/// These arrays are index-aligned: entry 2, Steam up, has matchCount 30 and price 20 and is
	/// in-app.
	/// </summary>
	int[] matchCount=new int[]{1,2,30,40};

	int[] power=new int[]{100,100,100,100};
	
	int[] amd=new int[]{10,15,20,25};

	bool[] isInapp=new bool[]{false,false,true,true};
	
	public GameObject _alort_parent;
	public GameObject _alort_purchaseStart;
	public GameObject _alort_purchaseSuccess;
	public GameObject _alort_LowCash;

	public Image[] icon_alort;
	public Text[] desc_alort;
	public Image[] energy_Image;
	public Text[] energy_amd;
	public Image[] energy_amd_icon;
	
	void Start(){
		_detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		
		for(int i=0;i<energy_Image.Length;i++){
			
			energy_Image[i].sprite=energyIcons[i];
			energy_amd[i].text=amd[i].ToString();
			
			// In-app items are paid for through the store, so the coin icon next to their amount
			// is hidden.
			if (isInapp[i])
			{
				energy_amd_icon[i].enabled=false;
			}
			
		}
	}
	
	void showShopItems(){

	}

	public void purchaseSuccess(){
		
		

		// On the common-balance path, an in-app item is passed with amount 0 because the store
		// took payment. A coin item bought from "none" is charged -amd, for example -10 for U Can.
		if ((isInapp [currentShop])||(_detail.lastClicked.ToLower () == "none")) {
			
			// insert back end data
			_detail.InsertInto_common ("Shop", "Energy", "In App - " + _detail.getCurrentTime ().ToString ("dd-MM-yyyy/ HH:mm:ss"), new string[] {
				"Time",
				"Kit Name",
				"Is InApp",
				"Desc"
			}, new string[] {
				System.DateTime.Now.ToString (),
				energynames[currentShop],
				isInapp [currentShop].ToString (),
				energynames[currentShop] + " Successfully added to your inventry"
			});
			
			_detail.myInventry.purchaseItems_common (isInapp [currentShop] ? 0 : amd [currentShop]*-1,  currentShop, currentShop, currentShop,"energy");
			
		} else {
			
			// A coin purchase made outside the main menu is charged to the normal balance, for
			// example -15 for Hyper.
			_detail.myInventry.purchaseItems (amd [currentShop]*-1,  currentShop, currentShop, currentShop,"energy");
			
		}

		_detail.myInventry.updateCurrentBattoCareer ();
		_alort_parent.SetActive(true);
		_alort_LowCash.SetActive (false);
		_alort_purchaseStart.SetActive(false);
		_alort_purchaseSuccess.SetActive (true);
		
		
		// Analytics only. Failures are caught and logged as their own event, after the inventory
		// change has already been made.
		if (_detail.fbconnect.isInterNetConn) {
			
			try{
				if (_detail.isLogin && !_detail.isAnonymousUser){
					
					Firebase.Analytics.FirebaseAnalytics.LogEvent("buy_success",
					                                              new Firebase.Analytics.Parameter(Firebase.Analytics.FirebaseAnalytics.ParameterItemId,"energy"),
					                                              new Firebase.Analytics.Parameter("ProductName", energynames[currentShop].ToString()),
					                                              new Firebase.Analytics.Parameter("user_id",Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId));
					
				}
				
			}catch(System.Exception e){
				
				Firebase.Analytics.FirebaseAnalytics.LogEvent("multipleparamErr","analyticserr",e.Message.ToString());
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Low cash is shown only when both the normal and common balances are under the price; either
	/// one covering it is enough. From the main menu ("none") only the common balance is spent.
	/// </summary>
	public void selectenergy(int val){
		// val is 1-based, so val 1 selects U Can at index 0.
		currentShop = val - 1;
		
		for(int i=0;i<icon_alort.Length;i++){
			icon_alort [i].sprite = energyIcons [currentShop];
			desc_alort [i].text = energyDesc [currentShop];
		}
		
		// Example for Hyper, priced 15, outside the main menu: with Cash 10 and cash_common 20,
		// the first test is true but cash_common is not below 15, so the confirm panel opens.
		if (isInapp[currentShop])
		{
			// The store path covers Steam up and Bio Fuel. The PurchaseAlort wiring after the
			// branches still runs for them.
			_detail._market.startPurchase (gameObject, "energy", energynames [currentShop]);
		}else if ((_detail.lastClicked.ToLower () == "none" || _detail.myInventry.Cash < amd [currentShop])&&(_detail.myInventry.cash_common < amd [currentShop]))
		{
			_alort_parent.SetActive (true);
			_alort_LowCash.SetActive (true);
			_alort_purchaseStart.SetActive (false);
			_alort_purchaseSuccess.SetActive (false);
		}else
		{
			_alort_parent.SetActive (true);
			_alort_LowCash.SetActive (false);
			_alort_purchaseStart.SetActive (true);
			_alort_purchaseSuccess.SetActive (false);
		}
		
		_alort_parent.GetComponent<PurchaseAlort>()._parent=gameObject;
		_alort_parent.GetComponent<PurchaseAlort>().successFn="purchaseSuccess";
	}
	
	public string getDesc(){
		return energyDesc [currentShop];
	}
	
	public string getNames(){
		return energynames [currentShop];
	}
	
	public int getId(){
		return currentShop;
	}
	
	public Sprite getIcon(){
		return energyIcons [currentShop];
	}
	
	public bool getIsinapp(){
		return isInapp [currentShop];
	}
	public int getAmount(){
		return amd[currentShop];
	}
	
	public int getmatchCount(){
		return matchCount[currentShop];
	}
}
