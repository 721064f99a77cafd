/*
 * Holds the shared alert callback and the cash shop. PurchaseAlort stores a target object and a
 * method name, and purchaseStart calls that method on the target through SendMessage; each shop
 * sets both fields when an item is selected. shop_cash sells four cash packs. Because every pack
 * is marked in-app, selectBat hands the 1-based choice to MatchDetail's market under the category
 * "cash". purchaseSuccess credits the pack amount to the common or the normal balance, shows the
 * success panel and logs analytics.
 */
using UnityEngine;
using UnityEngine.UI;


public class PurchaseAlort : MonoBehaviour {

	public GameObject _parent;
	public string successFn;
	
	public void purchaseStart(){
		// SendMessage calls the named method on every component of _parent that defines it.
		_parent.SendMessage (successFn);
	}
}

public class shop_cash : MonoBehaviour {


	private int currentShop;
	
	public Sprite[] CashIcons;
	
	public MatchDetail _detail;

	string[] Cashnames=new string[]{"10k","100k","500k","1m"};
	
	string[] CashDesc=new string[]{"10k","100k","500k","1m"};
	/// <summary>
	/// Amounts credited for each pack, index-aligned with Cashnames and CashDesc: 10k is 10000, up
	/// to 1m at 1000000.
	/// </summary>
	int[] cashCount=new int[]{10000,100000,500000,1000000};

	bool[] isInapp=new bool[]{true,true,true,true};

	
	public GameObject _alort_parent;
	public GameObject _alort_purchaseStart;
	public GameObject _alort_purchaseSuccess;
	public GameObject _alort_LowCash;
	
	public Image[] icon_alort;
	public Text[] desc_alort;
	
	void Start(){
		_detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
	}
	
	

	public void purchaseSuccess(){

		// In-app packs, and any purchase made while lastClicked is "none", are logged and go to
		// the common balance. The other path credits the normal balance without a log entry. The
		// amount is positive here because cash is added, not spent.
		if ((isInapp [currentShop])||(_detail.lastClicked.ToLower () == "none")) {
			
			// insert back end data
			_detail.InsertInto_common ("Shop", "Cash", "In App - " + _detail.getCurrentTime ().ToString ("dd-MM-yyyy/ HH:mm:ss"), new string[] {
				"Time",
				"Kit Name",
				"Is InApp",
				"Desc"
			}, new string[] {
				System.DateTime.Now.ToString (),
				Cashnames[currentShop],
				isInapp [currentShop].ToString (),
				cashCount [currentShop] + " Cash Successfully added to your inventry"
			});
			
			_detail.myInventry.purchaseItems_common (cashCount [currentShop],  currentShop, currentShop, currentShop,"cash");
			
		} else {
			
			_detail.myInventry.purchaseItems (cashCount [currentShop],  currentShop, currentShop, currentShop,"cash");
			
		}

		_detail.myInventry.updateCurrentBattoCareer ();
		_alort_parent.SetActive(true);
		_alort_LowCash.SetActive (false);
		_alort_purchaseStart.SetActive(false);
		_alort_purchaseSuccess.SetActive (true);
		
		
		if (_detail.fbconnect.isInterNetConn) {
			
			try{
				if (_detail.isLogin && !_detail.isAnonymousUser){
					
					Firebase.Analytics.FirebaseAnalytics.LogEvent("buy_success",
					                                              new Firebase.Analytics.Parameter(Firebase.Analytics.FirebaseAnalytics.ParameterItemId,"Cash"),
					                                              new Firebase.Analytics.Parameter("ProductName", cashCount[currentShop].ToString()),
					                                              new Firebase.Analytics.Parameter("user_id",Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId));
	
				}
		
			}catch(System.Exception e){
		 
					Firebase.Analytics.FirebaseAnalytics.LogEvent("multipleparamErr","analyticserr",e.Message.ToString());
	
			}

		}
		
	}



	
	public void selectBat(int val){
		// val is 1-based: val 2 selects the 100k pack at index 1.
		currentShop = val - 1;
		
		for(int i=0;i<icon_alort.Length;i++){
			icon_alort [i].sprite = CashIcons [currentShop];
			desc_alort [i].text = CashDesc [currentShop];
		}
		
		if (isInapp[currentShop])
		{
			// In-app packs go to the store flow, so the alert branches below apply only to packs
			// that are not marked in-app.
			_detail._market.startPurchase (gameObject, "cash",Cashnames [currentShop]);
		}else if (_detail.myInventry.Cash < 0)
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
		return CashDesc [currentShop];
	}
	
	public string getNames(){
		return Cashnames [currentShop];
	}
	
	public int getId(){
		return currentShop;
	}
	
	public Sprite getIcon(){
		return CashIcons [currentShop];
	}
	
	public bool getIsinapp(){
		return isInapp [currentShop];
	}
}
