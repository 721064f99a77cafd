/*
 * Shows the lifestyle items the player owns. Each time it is enabled it reads the owned flags from
 * the inventory on the MatchDetail object and fills the visible slots, packing owned items to the
 * front. The mode flags choose a start offset into the 22-entry tables, where indexes 0 to 9 are
 * properties and 10 to 21 vehicles.
 */
using UnityEngine.UI;
using UnityEngine;

public class showLifeStyle : MonoBehaviour
{
	public Sprite[] LifeStyle_Icons;

	public Text[] lifeStyleNameBox;

	public Image[] LifeStyle_Image;

	public GameObject[] overallContainer;

	public bool isAll;

	public bool isVehicle;

	public bool isProberty;

	private myInventryList myInventry;

	/// <summary>
	/// The lifestyle_name, LifeStyle_Icons and inventory lifeStyle flags share indexes.
	/// lifestyle_disc and LifeCost are not read in this class.
	/// </summary>
	public string[] lifestyle_name = new string[22]
	{
		"Small Apartment", "Medium Apartment", "Small House", "Normal Villa", "Luxury apartment", "Beach House", "Big villa", "Pent house apartment", "Luxury villa", "Luxury Mansion", "Cycle", "Scooter", "Normal Bike", "Small Car", "Normal Sedan", "Normal SUV", "Sports Bike", "Luxury Sedan", "Sports Car", "Ultra luxury Car",
		"Yatch", "Private Jet"
	};

	private string[] lifestyle_disc = new string[22]
	{
		"Small Apartment", "Medium Apartment", "Small House", "Normal Villa", "Luxury apartment", "Beach House", "Big villa", "Pent house apartment", "Luxury villa", "Luxury Mansion", "Cycle", "Scooter", "Normal Bike", "Small Car", "Normal Sedan", "Normal SUV", "Sports Bike", "Luxury Sedan", "Sports Car", "Ultra luxury Car",
		"Yatch", "Private Jet"
	};

	private int[] LifeCost = new int[22]
	{
		100000, 300000, 500000, 750000, 1500000, 3000000, 5000000, 7500000, 10000000, 15000000, 3000, 12000, 18000, 30000, 50000, 75000, 150000, 250000, 500000, 2000000,
		10000000, 18000000
	};

	public GameObject noItemAvail;

	private void OnEnable()
	{
		myInventry = GameObject.Find("MatchDetail").GetComponent<myInventryList>();
		int num = 0;
		int num2 = 0;
		// Only vehicle mode shifts the window. isAll and isProberty both start at 0, so with ten
		// containers isAll shows the property range.
		if (isAll)
		{
			num = 0;
		}
		else if (isVehicle)
		{
			num = 10;
		}
		else if (isProberty)
		{
			num = 0;
		}
		// Every slot is hidden and the empty message shown first. The next loop clears the message
		// only if at least one item is owned.
		for (int i = 0; i < overallContainer.Length; i++)
		{
			overallContainer[i].SetActive(value: false);
			noItemAvail.SetActive(value: true);
		}
		// num2 advances only on owned items. In vehicle mode, owning indexes 10 and 13 fills slots
		// 0 and 1. j + num must stay inside all three tables.
		for (int j = 0; j < overallContainer.Length; j++)
		{
			if (myInventry.lifeStyle[j + num])
			{
				noItemAvail.SetActive(value: false);
				overallContainer[num2].SetActive(value: true);
				lifeStyleNameBox[num2].text = lifestyle_name[j + num];
				LifeStyle_Image[num2].sprite = LifeStyle_Icons[j + num];
				num2++;
			}
		}
	}
}
