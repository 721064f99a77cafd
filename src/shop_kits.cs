/*
 * Sells five bats: two are paid for with coins and three through in-app purchase. Start calls
 * showShopItems, which fills each slot's icon and price and hides the coin icon on in-app slots.
 * selectBat stores the 1-based choice and then starts a store purchase, shows the low-cash panel
 * or shows the confirm panel. Only in the confirm case does it point PurchaseAlort at
 * purchaseSuccess. purchaseSuccess charges or records through the inventory, logs common-balance
 * purchases, shows the success panel and sends analytics.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop_kits : MonoBehaviour {


	private int currentShop;
	
	public Sprite[] batIcons;
		
	public MatchDetail _detail;
	
	string[] batnames=new string[]{"K-Willow","Amazor","Classic","ZC-Destroyer","ZC-Slugger"};

	string[] batDesc=new string[]{"K-Willow","Amazor","Classic","ZC-Destroyer","ZC-Slugger"};
	/// <summary>
	/// These arrays are index-aligned: entry 0, K-Willow, costs 500 coins with matchCount 5.
	/// Entries 2 to 4 are in-app, so their amd values appear as labels but are passed as 0 when
	/// bought.
	/// </summary>
	int[] matchCount=new int[]{5,5,5,15,20};

	int[] power=new int[]{75,85,100,110,130};
	
	int[] amd=new int[]{500,1000,30,40,50};

	bool[] isInapp=new bool[]{false,false,true,true,true};
	
	public GameObject _alort_parent;
	public GameObject _alort_purchaseStart;
	public GameObject _alort_purchaseSuccess;
	public GameObject _alort_LowCash;

	public Image[] icon_alort;
	public Text[] desc_alort;
	public Text[] amount;
	public Image[] bat_shop;
	public Image[] amd_shop_icon;
	
	
	void Start(){
		_detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		showShopItems ();
	}
	
	void showShopItems(){

		for (int i=0;i<bat_shop.Length;i++){
			
			bat_shop [i].sprite=batIcons[i];
			amount [i].text = amd [i].ToString ();
			
			if (isInapp[i])
			{
				amd_shop_icon[i].enabled=false;
			}

		}
		
	}

	public void purchaseSuccess(){
		

		// In-app bats, and any bat bought while lastClicked is "none", take the logged
		// common-balance path. The other path charges the normal balance.
		if ((isInapp [currentShop])||(_detail.lastClicked.ToLower () == "none")) {
			
			// insert back end data
			_detail.InsertInto_common ("Shop", "Kits", "In App - " + _detail.getCurrentTime ().ToString ("dd-MM-yyyy/ HH:mm:ss"), new string[] {
				"Time",
				"Kit Name",
				"Is InApp",
				"Desc"
			}, new string[] {
				System.DateTime.Now.ToString (),
				batnames [currentShop],
				isInapp [currentShop].ToString (),
				_detail.myInventry.batAddedByPurchase [currentShop] + " " + batnames [currentShop] + " Successfully added to your inventry"
			});
			
			// Runs after the log entry, whose description has already read batAddedByPurchase for
			// this item. In-app bats pass 0, and coin bats bought from "none" pass -amd, for
			// example -1000 for Amazor.
			_detail.myInventry.purchaseItems_common (isInapp [currentShop] ? 0 : amd [currentShop]*-1,  currentShop, currentShop, currentShop,"kit");
			
		} else {
			
			// A coin purchase made outside the main menu charges the normal balance, for example
			// -500 for K-Willow.
			_detail.myInventry.purchaseItems (amd [currentShop]*-1,  currentShop, currentShop, currentShop,"kit");
			
		}
		
		_detail.myInventry.updateCurrentBattoCareer ();
		_alort_parent.SetActive(true);
		_alort_LowCash.SetActive (false);
		_alort_purchaseStart.SetActive(false);
		_alort_purchaseSuccess.SetActive (true);
		
		
		// Analytics only. Exceptions are caught and logged as a separate event, leaving the
		// purchase in place.
		if (_detail.fbconnect.isInterNetConn) {
			
			try{
				if (_detail.isLogin && !_detail.isAnonymousUser){
					
					Firebase.Analytics.FirebaseAnalytics.LogEvent("buy_success",
					                                              new Firebase.Analytics.Parameter(Firebase.Analytics.FirebaseAnalytics.ParameterItemId,"Kits"),
					                                              new Firebase.Analytics.Parameter("ProductName", batnames[currentShop].ToString()),
					                                              new Firebase.Analytics.Parameter("user_id",Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId));
					
				}
				
			}catch(System.Exception e){
				
				Firebase.Analytics.FirebaseAnalytics.LogEvent("multipleparamErr","analyticserr",e.Message.ToString());
				
			}
			
		}
		
	}


	
	public void selectBat(int val){
		// val is 1-based: val 4 selects ZC-Destroyer at index 3.
		currentShop = val - 1;
		
		for(int i=0;i<icon_alort.Length;i++){
			icon_alort [i].sprite = batIcons [currentShop];
			desc_alort [i].text = batDesc [currentShop];
		}
		
		// Example for Amazor, priced 1000, bought from "none": the first test is true whatever
		// Cash holds, so cash_common 800 shows low cash and cash_common 1200 shows the confirm
		// panel.
		if (isInapp[currentShop])
		{
			_detail._market.startPurchase (gameObject, "kit",batnames [currentShop]);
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
			// Only the confirm path rewires PurchaseAlort. The store and low-cash paths leave it
			// with whatever target and method it last held.
			_alort_parent.GetComponent<PurchaseAlort>()._parent=gameObject;
			_alort_parent.GetComponent<PurchaseAlort>().successFn="purchaseSuccess";
		}
	}
	
	public string getDesc(){
		return batDesc [currentShop];
	}
	
	public string getNames(){
		return batnames [currentShop];
	}
	
	public int getId(){
		return currentShop;
	}
	
	public Sprite getIcon(){
		return batIcons [currentShop];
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
