/*
 * Lists houses and vehicles for sale and buys them with in-game cash. Start fills each slot's
 * name, icon and price from parallel arrays. selectLife picks an item from a 1-based button value
 * and opens the shared purchase alert with either the low-cash panel or the confirm panel. It also
 * points the alert's PurchaseAlort at this object, so confirming calls purchaseSuccess.
 * purchaseSuccess deducts the price, records the purchase, shows the success panel and logs
 * analytics when online and signed in.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop_LifeStyle : MonoBehaviour {

	public Sprite[] LifeStyle_Icons;
	public Text[] lifeStyleNameBox;
	public Text[] lifestyleCostBox;
	public Image[] LifeStyle_Image;
	public MatchDetail _detail;

	private int currentShop;
	public GameObject _alort_parent;
	public GameObject _alort_purchaseStart;
	public GameObject _alort_purchaseSuccess;
	public GameObject _alort_LowCash;
	public Image[] icon_alort;
	public Text[] desc_alort;

	/// <summary>
	/// Index i means the same item here, in lifestyle_disc and LifeCost, and in the icon and UI
	/// arrays. Start loops over all 22 names, so every one of those arrays needs at least 22
	/// entries.
	/// </summary>
	public string[] lifestyle_name=new string[]{"Small Apartment","Medium Apartment","Small House","Normal Villa",
		"Luxury apartment","Beach House","Big villa","Pent house apartment","Luxury villa","Luxury Mansion","Cycle",
		"Scooter","Normal Bike","Small Car","Normal Sedan","Normal SUV","Sports Bike","Luxury Sedan","Sports Car",
		"Ultra luxury Car","Yatch","Private Jet"};
	string[] lifestyle_disc=new string[]{
		"Small Apartment","Medium Apartment","Small House","Normal Villa","Luxury apartment","Beach House","Big villa","Pent house apartment","Luxury villa","Luxury Mansion",
		"Cycle","Scooter","Normal Bike","Small Car","Normal Sedan","Normal SUV","Sports Bike","Luxury Sedan","Sports Car","Ultra luxury Car","Yatch","Private Jet"
	};

	/// <summary>
	/// Indices 0 to 9 are homes priced from 100000 to 15000000; indices 10 to 21 are vehicles
	/// priced from 3000 to 18000000.
	/// </summary>
	int[] LifeCost=new int[]{100000,300000,500000,750000,1500000,3000000,5000000,7500000,10000000,
		15000000,3000,12000,18000,30000,50000,75000,150000,250000,500000,2000000,10000000,18000000};

	void Start(){

		_detail = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();

		for(int i=0; i < lifestyle_name.Length; i++){

			 
			lifeStyleNameBox[i].text= lifestyle_name[i];

			LifeStyle_Image[i].sprite = LifeStyle_Icons[i];
			lifestyleCostBox[i].text = LifeCost[i].ToString();

		}
	}

	public void selectLife(int val){

		// Buttons pass 1-based values. For example, val 3 selects index 2, the Small House at
		// 500000.
		currentShop = val - 1;

		for(int i=0;i<icon_alort.Length;i++){
			icon_alort [i].sprite = LifeStyle_Icons [currentShop];
			desc_alort [i].text = lifestyle_disc [currentShop];
		}
		
		
		// Affordability adds both balances together. With Cash 300000 and cash_common 250000, the
		// total is 550000, so the 500000 Small House shows the confirm panel.
		if ((_detail.myInventry.Cash+_detail.myInventry.cash_common) < LifeCost [currentShop])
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

		// Wires the alert's confirm button back to this object; PurchaseAlort calls the method
		// named in successFn through SendMessage.
		_alort_parent.GetComponent<PurchaseAlort>()._parent=gameObject;
		_alort_parent.GetComponent<PurchaseAlort>().successFn="purchaseSuccess";

	}

	public void purchaseSuccess(){
		
		// The price is passed negated, for example -500000, and currentShop is passed as all three
		// item ids.
		_detail.myInventry.purchaseItems (LifeCost [currentShop]*-1,  currentShop, currentShop, currentShop,"life");
	
		
		// insert back end data
		_detail.InsertInto ("Shop", "Life", "Zeal Coins - " + _detail.getCurrentTime ().ToString ("dd-MM-yyyy/ HH:mm:ss"), new string[] {
			"Time",
			"Kit Name",
			"Is InApp",
			"Desc"
		}, new string[] {
			System.DateTime.Now.ToString (),
			lifestyle_name [currentShop],
			"false",
			lifestyle_name [currentShop] + " Successfully added to your inventry"
		});
		
		_detail.myInventry.updateCurrentBattoCareer ();
		_alort_parent.SetActive(true);
		_alort_LowCash.SetActive (false);
		_alort_purchaseStart.SetActive(false);
		_alort_purchaseSuccess.SetActive (true);
		
		
		// Analytics only. Any exception inside is caught and logged as its own event, which leaves
		// the purchase already applied above untouched.
		if (_detail.fbconnect.isInterNetConn) {
			
			try{
				if (_detail.isLogin && !_detail.isAnonymousUser){
					
					Firebase.Analytics.FirebaseAnalytics.LogEvent("buy_success",
					                                              new Firebase.Analytics.Parameter(Firebase.Analytics.FirebaseAnalytics.ParameterItemId,"LifeStyle"),
					                                              new Firebase.Analytics.Parameter("ProductName", lifestyle_name[currentShop].ToString()),
					                                              new Firebase.Analytics.Parameter("user_id",Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId));
					
				}
				
			}catch(System.Exception e){
				
				Firebase.Analytics.FirebaseAnalytics.LogEvent("multipleparamErr","analyticserr",e.Message.ToString());
				
			}
			
		}
	}
	
}
