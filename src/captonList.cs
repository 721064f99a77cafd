/*
 * Holds fixed lists of player names grouped by competition (international, ipl, aus_league, div
 * and per-country state sides) and by role, with captain arrays paired against wicketkeeper arrays
 * of the same length for ipl, aus_league and each state set. The two public lookups take a
 * tournament name and a team id but return an empty string for any input.
 */
using UnityEngine;

public class captonList : MonoBehaviour
{
	/// <summary>
	/// Ten entries with no paired wicketkeeper array; the length comes from the initializer rather
	/// than a declared size.
	/// </summary>
	private string[] international_cap = new string[]
	{
		"S Smith",
		"FD Plessis",
		"E Morgan",
		"MS Dhoni",
		"S Afridi",
		"L Malinga",
		"K Williamson",
		"D Sammy",
		"M Mortaza",
		"H Masakadza"
	};

	/// <summary>
	/// Eight entries, matching ipl_wk below, so one team index can address both lists.
	/// </summary>
	private string[] ipl_captons = new string[8]
	{
		"MS Dhoni",
		"JP Duminy",
		"G Bailey",
		"G Gambhir",
		"R Sharma",
		"S Watson",
		"V Kohli",
		"D Warner"
	};

	private string[] ipl_wk = new string[8]
	{
		"MS Dhoni",
		"K Jadhav",
		"W Saha",
		"R Uttappa",
		"A Tare",
		"S Samson",
		"D Krathik",
		"N Ojha"
	};

	/// <summary>
	/// Eight entries, the same count as aus_league_wk, so the two lists line up position by
	/// position.
	/// </summary>
	private string[] aus_league_captons = new string[8]
	{
		"Adam Voges",
		"Brad hodge",
		"Mike hussey",
		"James Hopes",
		"Steven smith",
		"Michael Clarke",
		"Aaron Finch",
		"Tim Paine"
	};

	private string[] aus_league_wk = new string[8]
	{
		"Sam Whiteman",
		"Tim Ludeman",
		"Chris Hartley",
		"James Perison",
		"Ryan Carters",
		"Tom Triffitt",
		"Matthew Wade",
		"Ben dunk"
	};

	/// <summary>
	/// Sixty captains against thirty entries in div_wk, so only indexes 0 to 29 have a wicketkeeper
	/// at the same position.
	/// </summary>
	private string[] div_captons = new string[60]
	{
		"S William",
		"V Doolan",
		"C Luke",
		"T Artha",
		"C Lachiel",
		"K Reddy",
		"AS Mark",
		"J Railey",
		"I James",
		"J Tort",
		"T Edwin",
		"S Jayasuriya",
		"V Moore",
		"G Marth",
		"J Poty",
		"t Elvin",
		"C Lam",
		"WillAugus ",
		"PX maduwala",
		"MV Vermeulen",
		"Q Zhuwao",
		"V Kumar",
		"k Mustard",
		"AC Mukunth",
		"h Wills",
		"V Royal",
		"A Pointing",
		"S Dommnica",
		"Q Siddhart",
		"C Nicholas",
		"M Raja",
		"G Doolan",
		"K Lahiru",
		"D Raja",
		"C Kannan",
		"A Krishnan",
		"Yashwanth",
		"K prasad",
		"S Narayanan",
		"P Chola",
		"Sudhir",
		"Tejas",
		"DT Jai",
		"Ragavsisht",
		"Thilak",
		"d Rahil",
		"R prakash",
		"BX Abdul",
		"P maduwala",
		"M Akash",
		"C Dharmaraj",
		"Rupesh",
		"Pattabiram",
		"A Prabhu",
		"JC Dave",
		"NK Gupta",
		"AC Bujji",
		"DF Martin",
		"J Singh",
		"S Amme"
	};

	private string[] div_wk = new string[30]
	{
		"V Gupta",
		"R Mallik",
		"T Soalhiyaa",
		"K Waugh",
		"S Ganga",
		"M Basha",
		"C Lessner",
		"K Fred",
		"J Baptist",
		"R Corn",
		"M Delport",
		"L Paul",
		"V Moore",
		"J Kenney",
		"N Agarwal",
		"J Trot",
		"G Sharath",
		"R Dilan",
		"B Mlambo",
		"S Trenchard",
		"G Hewa",
		"L Brown",
		"P Mustard",
		"B boden",
		"J jessy",
		"Y Ethan",
		"R Franklin",
		"N Madziva",
		"A Prasad",
		"M Rafiq"
	};

	private string[] state_captonsAus = new string[6]
	{
		"CX Craig",
		"MV Robert",
		"SD Joe",
		"T Delan",
		"X Kurt",
		"RA Adam"
	};

	/// <summary>
	/// Each country's state wicketkeeper array holds six single-letter entries, the same length as
	/// its captain array.
	/// </summary>
	private string[] state_wkAus = new string[6] { "a", "b", "c", "d", "e", "f" };

	private string[] state_captonsSA = new string[6]
	{
		"P Siddle",
		"H Mervin",
		"F Gains",
		"A Baruti",
		"V Rooyen",
		"E Richard"
	};

	private string[] state_wkSA = new string[6] { "a", "b", "c", "d", "e", "f" };

	private string[] state_captonsENG = new string[6]
	{
		"A Baldwin",
		"H Charlie",
		"J Liam",
		"H Nathan",
		"K Phillip",
		"K Leon"
	};

	private string[] state_wkENG = new string[6] { "a", "b", "c", "d", "e", "f" };

	private string[] state_captonsIND = new string[6]
	{
		"T Prasad",
		"G Ragvasist",
		"C Gopinath",
		"M Christopher",
		"A kannan",
		"NanthaGopal"
	};

	private string[] state_wkIND = new string[6] { "a", "b", "c", "d", "e", "f" };

	private string[] state_captonsPAK = new string[6]
	{
		"BD Ahmed",
		"UX Utham",
		"BM Abdul",
		"EX Ahmed",
		"GD Gafar",
		"MTS Rahim"
	};

	private string[] state_wkPAK = new string[6] { "a", "b", "c", "d", "e", "f" };

	/// <summary>
	/// Both parameters are ignored and string.Empty is returned whatever is passed.
	/// </summary>
	public string getCaptonName(string tourname, string teamId)
	{
		string empty = string.Empty;
		return empty;
	}

	/// <summary>
	/// Like getCaptonName, returns string.Empty for any tournament name or team id.
	/// </summary>
	public string getWKTName(string tourname, string teamId)
	{
		string empty = string.Empty;
		return empty;
	}
}
