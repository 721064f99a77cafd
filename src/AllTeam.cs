/*
 * Holds fixed lookup tables for cricket teams: division clubs, state sides, national teams, an
 * Indian league and an Australian league. Parallel arrays pair each full name with a short code,
 * stadium, offer value or colour id by index. The methods turn names into indices, short codes,
 * display names and fixture lists. Most results depend on values saved in Unity PlayerPrefs, such
 * as player_Country, player_State, currentTurnament, currentYear and myCurrentStand, which this
 * class reads but never writes. getCorrectTeamName also depends on getCurrentPos, so
 * PlayerCurrendStand has to be called first.
 */
using System;
using System.Text;
using UnityEngine;

public class AllTeam : MonoBehaviour
{	//division team
	/// <summary>
	/// Public arrays on a MonoBehaviour are serialized by Unity, so values saved in the Inspector
	/// replace these initializers. divTeams holds placeholder keys whose positions match
	/// new_names_div, and divTeamId and getShortName depend on that index pairing.
	/// </summary>
	public string[] divTeams = new string[] {
		"team1","team2","team3","team4","team5","team6","team7","team8","team9","team10","team11",
		"team12","team13","team14","team15","team16","team17","team18","team19","team20","team21","team22","team23","team24","team25","team26","team27","team28","team29","team30"} ;
	
	//new division team names
	string[] new_names_div = new string [] {
		"Bears","Wolves","Bees","Boars","Bulls","Cheetahs","Eagles","Cobras","Matadors",
		"Elephants","Foxes","Goats","Gorillas","Hawks","Lions","Crocs","Owls","Pandas","Panthers","Pirates","Dolphins","Dragons",
		"Vikings","Vultures","Stallions","Rattlers","Rhinos","Sharks","Tigers","Pitbulls"
	};
	/// <summary>
	/// Matches new_names_div by index, so entry i is the code for new_names_div[i]. getShortName
	/// uses it when the player's country is not India.
	/// </summary>
	string[] div_name_shortner = new string[] {
		"BEA","WLS","BES","BOS","BUL","CHE","EAG","COB","MAT",
		"ELE","FOX","GTS","GLS","HAW","LNS","CRO","OLS","PAN","PHS","PTS","DLS","DGS",
		"VKS","VLS","STS","RTS","RNS","SKS","TGS","PBS"
	};

	/// <summary>
	/// Chosen instead of new_names_div by getNewName, getCorrectTeamName and getShortName when
	/// player_Country is "India". With the entries shown, it holds the same 30 names in the same
	/// order, so both branches give the same result.
	/// </summary>
	string[] Inew_names_div = new string[] {
		"Bears","Wolves","Bees","Boars","Bulls","Cheetahs","Eagles","Cobras","Matadors",
		"Elephants","Foxes","Goats","Gorillas","Hawks","Lions","Crocs","Owls","Pandas","Panthers","Pirates","Dolphins","Dragons",
		"Vikings","Vultures","Stallions","Rattlers","Rhinos","Sharks","Tigers","Pitbulls"
	};
	/// <summary>
	/// Matches Inew_names_div by index and is read only in the India branch of getShortName.
	/// </summary>
	string[] Idiv_name_shortner = new string[] {
		"BEA","WLS","BES","BOS","BUL","CHE","EAG","COB","MAT",
		"ELE","FOX","GTS","GLS","HAW","LNS","CRO","OLS","PAN","PHS","PTS","DLS","DGS",
		"VKS","VLS","STS","RTS","RNS","SKS","TGS","PBS"
	};
	

	/// <summary>
	/// Thirty values, one per division slot, made of the same ten-value run repeated three times.
	/// </summary>
	public float[] divOfferVal = new float[] {100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f, 100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f };

	//STATE TEAMS
	string[] stateTeams = new string[] {"Tasmania","Victoria","Western Australia","Queensland","South Australia",
	"New South Wales",
		"Western Cape","KwaZulu-Natal","Free State","Johannesburg, Gauteng","Centurion, Gauteng","Eastern Cape",
		"Lancashire","Somerset","Yorkshire","Surrey","Warwickshire",
	"Middlesex","Worcestershire","Essex","Leicestershire","Derbyshire","Northamptonshire","Gloucestershire",
	"Kent","Glamorgan","Sussex","Durham","Hampshire","Nottinghamshire",
		"MadhyaPradesh","Delhi",
	"Karnataka","Tamil Nadu","Kolkata","Mumbai","Rajasthan","Hyderabad","Gujarat","Orissa","Haryana","Vidarbha","Jharkhand","Saurashtra","Services","UttarPradesh","Railways","Baroda","Punjab",
	"Maharashtra","Andhra","Assam","Kerala","Goa","Himachal Pradesh","Jammu&Kashmir","Tripura",
	
	"Faisalabad","Lahore","Peshawar","Sialkot","Islamabad","Karachi","Multan","Abbottabad","Rawalpindi","Bahawalpur","Baluchistan","Hyderabad","Punjab","Quetta","Khyber Pakhtunkhwa",
		
	"North - Western Province","Central Province","Southern Province","North Province","North Central Province","South - Western Province",
		
	"Auckland","Canterbury","Central Districts","Nothern Districts","Otago","Wellington",
	
	"Jamaica","Barbados","Trinidad & Tobago","Guyana","Windward Islands","Combined Campuses and Colleges","Leeward Islands",
		
	"Barisal Division","Chittagong Division","Dhaka Division","Dhaka Metropolis",
		"Khulna Division","Rajshahi Division","Rangpur Division","Sylhet Division",
		
	"Harare","Bulawayo","Midlands","Manicaland","Masvingo",

		"Kris X1",""};

	/// <summary>
	/// Matches stateTeams by index, including the closing "Kris X1" and "" entries. getShortName
	/// maps stateTeams[i] to entry i, so adding or removing a state means editing both arrays at
	/// the same position.
	/// </summary>
	string[] state_team_shortner = new string[] {"TAS","VIC","W-Aus","QLD","S-Aus",
		"NSW","WCape","K-Natal","FST","J&G","C&G","ECape","Lshire","SST","Yshire","Surrey","Wshire",
		"Midsex","Warshire","Essex","Leshire","Dshire","Nshire","Gshire",
		"Kent","GMN","Sussex","Durham","Hshire","Nshir","MP","DEL","KA","TN","KOL","MUM","RAJ","HYD","GUJ","ORI","HAR","VID","JHK","SAU","SER","UP","Railways","Baroda","PUN",
		"MAH","Andhra","Assam","Kerala","Goa","HP","J&K","TRI",
		"FBAD","Lahore","Peshawar","Sialkot","ILd","Karachi","Multan","ABB","RPI","BAH","BAL","HYD","PUN","Quetta","Khyber",
		"NWP","CP","SP","NP","NCP","SWP",
		"AUC","CAN","CDist","NDist","Otago","WTN",
		"Jamaica","BDS","T&T","Guyana","WISD","CDCC","LISD",
		"BDiv","CDiv","Dhaka","MPS","KHU","RAJ","RAN","SYL",
		"HAR","BUL","MLD","MALD","MAGO",
		"Kris X1",""};
	
	
	/// <summary>
	/// 120 values in four rows of thirty, built from the same ten-value run repeated.
	/// </summary>
	public float[] stateOfferVal = new float[] { 100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,
		100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,
		100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,
		100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f,100f, 100f, 100f, 50f, 110f, 10F, 150f, 90f, 97f, 110f
	};
	
	//country teams
	public string[] country = new string[] {"Australia","South Africa","England","India","Pakistan","Sri Lanka",
		"New Zealand","West Indies","Bangladesh","Zimbabwe","Afghanistan","Ireland","Hong Kong","Kenya","Scotland","UAE"};

	//country name shortner
	string[] country_name_short = new string[] {"AUS","SA","ENG","IND","PAK","SL",
		"NZ","WI","BAN","ZIM","AFG","IRE","HKG","KEN","SCO","UAE"};
	
	//1&1 series
	string[][] oneandone_ind = new string[][]{
		new string[]{ "India","Australia"},
		new string[]{ "India","England"},
		new string[]{ "India","Sri Lanka"},
		new string[]{ "India","West Indies"},
		new string[]{ "India","South Africa"},
		new string[]{ "India","Australia"},
		new string[]{ "India","New Zealand"},
		new string[]{ "India","Pakistan"}
	};

	/// <summary>
	/// Each national table holds eight pairs, and the first name in every pair is the owning
	/// country. getOneandOneNames selects one pair with an index from 0 to 7. Some opponents appear
	/// twice; in this table India is at both index 0 and index 5.
	/// </summary>
	string[][] oneandone_aus = new string[][]{
		new string[]{ "Australia","India"},
		new string[]{ "Australia","England"},
		new string[]{ "Australia","Sri Lanka"},
		new string[]{ "Australia","South Africa"},
		new string[]{ "Australia","West Indies"},
		new string[]{ "Australia","India"},
		new string[]{ "Australia","Pakistan"},
		new string[]{ "Australia","New Zealand"}
	};
	
	string[][] oneandone_sa = new string[][]{
		new string[]{ "South Africa","England"},
		new string[]{ "South Africa","New Zealand"},
		new string[]{ "South Africa","Pakistan"},
		new string[]{ "South Africa","Australia"},
		new string[]{ "South Africa","India"},
		new string[]{ "South Africa","West Indies"},
		new string[]{ "South Africa","England"},
		new string[]{ "South Africa","Sri Lanka"}
	};
	
	string[][] oneandone_pak = new string[][]{
		new string[]{ "Pakistan","Australia"},
		new string[]{ "Pakistan","South Africa"},
		new string[]{ "Pakistan","West Indies"},
		new string[]{ "Pakistan","England"},
		new string[]{ "Pakistan","Sri Lanka"},
		new string[]{ "Pakistan","New Zealand"},
		new string[]{ "Pakistan","Australia"},
		new string[]{ "Pakistan","India"}
	};
	
	string[][] oneandone_eng = new string[][]{
		new string[]{ "England","South Africa"},
		new string[]{ "England","India"},
		new string[]{ "England","Australia"},
		new string[]{ "England","New Zealand"},
		new string[]{ "England","Pakistan"},
		new string[]{ "England","South Africa"},
		new string[]{ "England","Sri Lanka"},
		new string[]{ "England","West Indies"}
	};
	
	string[][] oneandone_newzland= new string[][]{
		new string[]{ "New Zealand","Sri Lanka"},
		new string[]{ "New Zealand","South Africa"},
		new string[]{ "New Zealand","West Indies"},
		new string[]{ "New Zealand","Australia"},
		new string[]{ "New Zealand","Sri Lanka"},
		new string[]{ "New Zealand","Pakistan"},
		new string[]{ "New Zealand","India"},
		new string[]{ "New Zealand","England"}
	};
	
	string[][] oneandone_sl = new string[][]{
		new string[]{ "Sri Lanka","New Zealand"},
		new string[]{ "Sri Lanka","Australia"},
		new string[]{ "Sri Lanka","India"},
		new string[]{ "Sri Lanka","West Indies"},
		new string[]{ "Sri Lanka","New Zealand"},
		new string[]{ "Sri Lanka","Pakistan"},
		new string[]{ "Sri Lanka","England"},
		new string[]{ "Sri Lanka","South Africa"}
	};
	
	string[][] oneandone_wi = new string[][]{
		new string[]{ "West Indies","Bangladesh"},
		new string[]{ "West Indies","New Zealand"},
		new string[]{ "West Indies","Pakistan"},
		new string[]{ "West Indies","India"},
		new string[]{ "West Indies","Sri Lanka"},
		new string[]{ "West Indies","England"},
		new string[]{ "West Indies","Australia"},
		new string[]{ "West Indies","South Africa"}
	};
	
	string[][] oneandone_bang = new string[][]{
		new string[]{ "Bangladesh","West Indies"},
		new string[]{ "Bangladesh","Zimbabwe"},
		new string[]{ "Bangladesh","Australia"},
		new string[]{ "Bangladesh","India"},
		new string[]{ "Bangladesh","Sri Lanka"},
		new string[]{ "Bangladesh","England"},
		new string[]{ "Bangladesh","South Africa"},
		new string[]{ "Bangladesh","New Zealand"}
	};
	
	string[][] oneandone_zimb = new string[][]{
		new string[]{ "Zimbabwe","West Indies"},
		new string[]{ "Zimbabwe","Bangladesh"},
		new string[]{ "Zimbabwe","Australia"},
		new string[]{ "Zimbabwe","India"},
		new string[]{ "Zimbabwe","Sri Lanka"},
		new string[]{ "Zimbabwe","Bangladesh"},
		new string[]{ "Zimbabwe","South Africa"},
		new string[]{ "Zimbabwe","Pakistan"}
	};
	
	//country id in playerdata xml
	string[] country_player_color_id= new string[] { "4","2","4","1","1","1","4","3","1","2","1","4","1","3","4","5"};
		

	//ipl team
	public string[] ipl_team_list = new string[] {"Chennai","Delhi","Punjab","Kolkata",
		"Mumbai","Rajasthan","Bangalore","Hyderabad"};
	/// <summary>
	/// Matches ipl_team_list by index and is read by getShortName.
	/// </summary>
	string[] ipl_name_short = new string[] {"CHN","DEL","PUN","KOL",
		"MUM","RAJ","BANG","HYD"
	};
	/// <summary>
	/// stadiums and stadiums_place both match ipl_team_list by index, and stadiums_place repeats
	/// the team names.
	/// </summary>
	public string[] stadiums = new string[] {"M. A. Chidambaram Stadium","Ferozeshah Kotla","Punjab Cricket Association Stadium","Eden Gardens",
		"Wankhede Stadium","Sardar Patel Stadium","M. Chinnaswamy Stadium","Rajiv Gandhi Cricket Stadium"};

	public string[] stadiums_place = new string[] {"Chennai","Delhi","Punjab","Kolkata",
		"Mumbai","Rajasthan","Bangalore","Hyderabad"};
//aus
	public string[] stadiums_ausleague = new string[] {"Perth (WACA)","Adelaide Oval","Spotless Stadium","Brisbane cricket ground (Gabba)","Sydneycricket ground","Melbourne cricket ground",
		"Etihad Stadium","Blundstone Arena"};
	/// <summary>
	/// Matches stadiums_ausleague by index and holds the same city names as aus_team_list.
	/// </summary>
	public string[] stadiums_place_ausleague = new string[] {"Perth","Adelaide","Sydney","Brisbane","Sydney City","Melbourne",
		"Melbourne City","Hobart"};
		

	//our country offer value for user to buy team
	public float[] countryOfferVal = new float[]{100f, 100f, 100f, 50f, 110f, 10f, 150f, 90f, 97f, 110f};



	//array count of state tean in one country
	int[] stateteam_count = new int[] { 6, 6, 18, 27, 15, 6, 6, 7, 8,6
	};

	/// <summary>
	/// Set only through PlayerCurrendStand. While it is empty, no case in getCorrectTeamName
	/// matches and that method returns an empty string.
	/// </summary>
	string getCurrentPos = string.Empty;

	//ENGLAND
	public string[] eng_team_list = new string[] {"Derbyshire","Durham","Essex","Glamorgan",
		"Gloucestershire","Hampshire","Kent","Lancashire","Leicestershire","Middlesex",
		"Northamptonshire","Nottinghamshire","Somerset","Surrey","Sussex","Warwickshire",
		"Worcestershire","Yorkshire"};
	string[] eng_name_short = new string[] {"DER","DUR","ESS","GLA",
		"GLO","HAM","KNT","LAN","LEI","MID",
		"NOR","NOT","SOM","SUR","SUS","WAR",
		"WOR","YOR"};
	//aus
	public string[] aus_team_list = new string[] {"Perth","Adelaide","Sydney","Brisbane","Sydney City"
		,"Melbourne","Melbourne City","Hobart"};
	/// <summary>
	/// Matches aus_team_list by index and is read by getShortName.
	/// </summary>
	string[] aus_name_short = new string[] {"PER","ADE","SYD","BRH","SYC","MEL","MEC","HOB"};


	// -----------------------------------------------------------------------------------------
	//return player color id
	public string getPlayerColor_id(string val)
	{	string temp =string.Empty;
		// Compares names without regard to case and goes through all sixteen countries, so the
		// last match wins. If nothing matches, the result is an empty string.
		// country_player_color_id has to stay aligned with country by index.
		for(int i=0;i<country.Length;i++)
		{
			if(val.ToLower()==country[i].ToLower())
			{	temp=country_player_color_id[i];
			}
		}
		return temp;
	}
	//return country list
	public string[] getcountrylist()
	{	string[] temp = new string[]{"Australia","South Africa","England","India","Pakistan","Sri Lanka",
			"New Zealand","West Indies","Bangladesh","Zimbabwe"};
		// Builds a new array of the first ten countries on each call, so callers can change it
		// without affecting country.
		return temp;
	}


	//get state team of one country
	public string[] getStatesOfCurrentCountry(string val)
	{	string[] temp;
		// stateTeams is stored as consecutive blocks in country order, and stateteam_count gives
		// each block's size for the first ten countries. The loop adds up the sizes of earlier
		// blocks to find the start. For "India" (index 3), the start is 6+6+18 = 30 and the count
		// is 27, giving stateTeams[30..56], MadhyaPradesh through Tripura. Names must match
		// country exactly, including case.
		int temp2=0,count=0;
		for(int i=0;i<country.Length;i++)
		{	
			if(country[i]==val)
			{
				count=stateteam_count[i];
				break;
			}
			temp2+=stateteam_count[i];
		}
		// Raises the count to at least six, so callers that read indices 0 to 5, such as
		// stateTeamId_for_getflag, always get six entries.
		if(count<6)
	           	count = 6;

		temp=new string[count];
		for(int i=0;i<count;i++)
		{	
			temp[i]=stateTeams[temp2+i];
		}
		// Moves the player's saved state into the first six slots. Callers that only use the
		// leading six entries will then always include it.
		if(PlayerPrefs.GetString("player_State")!=string.Empty)
		{	int temp5=0;
			for(int i=0;i<count;i++)
			{	if(temp[i]==PlayerPrefs.GetString("player_State"))
				{temp5=i;}
			}
			string temp4=string.Empty;
			temp4=temp[0];
			// The move happens only when the saved state sits beyond index 5. It swaps places with
			// entry 0. If the state is not in the list, temp5 stays 0 and nothing moves. For India
			// with player_State "Mumbai" at index 5, nothing changes. With "Gujarat" at index 8,
			// Gujarat and MadhyaPradesh trade places.
			if(temp5>5)
			{
			temp[0]=PlayerPrefs.GetString("player_State");
			temp[temp5]=temp4;
			}
		}
		if(temp.Length<6)
		temp[5]="Kris X1";
		return temp;
	}

	/// <summary>
	/// Records which list getCorrectTeamName should read: "aus_league", "ipl", "div", "state" or
	/// "country".
	/// </summary>
	public void PlayerCurrendStand(string val)
	{	getCurrentPos = val;
	}
	public string getNewName(string name)
	{string temp=name;
		// Renaming applies only when myCurrentStand is one of the three division stages; otherwise
		// the name comes back unchanged. divTeamId returns 1 for an unknown name, so an
		// unrecognised name becomes the second division name, "Wolves".
		if(PlayerPrefs.GetString("myCurrentStand")=="3rdDivition"||PlayerPrefs.GetString("myCurrentStand")=="2ndDivition"||PlayerPrefs.GetString("myCurrentStand")=="1stDivition")
		{	if(PlayerPrefs.GetString("player_Country")=="India")
			temp=Inew_names_div[divTeamId(name)];
			else
				temp=new_names_div[divTeamId(name)];
		}
		return temp;
	}
	//return correct team name
	public string getCorrectTeamName(int id)
	{	string temp=string.Empty;
		// id has to be a valid index into whichever list getCurrentPos selects. No bounds check is
		// done here.
		switch(getCurrentPos)
		{
		case "aus_league": temp= aus_team_list[id];break;
		case "ipl": temp= ipl_team_list[id];break;
		case "div": if(PlayerPrefs.GetString("player_Country")=="India")
				temp= Inew_names_div[id];
			else
				temp=new_names_div[id]; 
				break;
		case "state":
			// Rebuilds the player country's state list on every call, so the result shows the
			// current player_State swap.
			string[] ss=getStatesOfCurrentCountry(PlayerPrefs.GetString("player_Country"));
				temp =ss[id]; 
			break;
			
		case "country":
				// In a tri-series, ids above 10 are lowered to 10 before indexing the list from
				// getPlayingCountrys. In other cases id indexes the full country table directly.
				if(PlayerPrefs.GetString("currentTurnament")=="nationtriserius")
				{	if(id>10)
						id = 10;
					string[] playing=getPlayingCountrys(PlayerPrefs.GetString("player_Country"));
					temp = playing[id];
				}
				else
				temp=country[id];
			break;
		}
		return temp;
	}

	public string[] getOneandOneNames(int val)
	{	string[] temp = new string[2];
		// Picks the player's national table and returns its stored inner array itself, so changes
		// made by the caller show up in the table. An unknown country gives a new two-element
		// array of nulls.
		switch(PlayerPrefs.GetString("player_Country"))
		{
		case "India": temp = oneandone_ind[val]; break;
		case "Australia": temp = oneandone_aus[val]; break;
		case "South Africa": temp = oneandone_sa[val]; break;
		case "Pakistan": temp = oneandone_pak[val]; break;
		case "England": temp = oneandone_eng[val]; break;
		case "New Zealand": temp = oneandone_newzland[val]; break;
		case "Sri Lanka": temp = oneandone_sl[val]; break;
		case "West Indies": temp = oneandone_wi[val]; break;
		case "Bangladesh": temp = oneandone_bang[val]; break;
		case "Zimbabwe": temp = oneandone_zimb[val]; break;
		}
		return temp;
	}
	//return playing country names
	string[] getPlayingCountrys(string name)
	{	string[] temp =new string[3];
		// Finds the player's country index with countryTeamId_for_getplayer and then builds a
		// fixture list from currentTurnament and currentYear.
		bool play=false;
		int id=countryTeamId_for_getplayer(name);

		switch(PlayerPrefs.GetString("currentTurnament"))
		{ //triseries
		case "nationtriserius":
			// Indices 0 and 1 take separate rules because the branch below reads id-2, which would
			// be negative for them.
			if(id>1)
			{
			// currentYear modulo 3 rotates the two partners. For India (id 3) with currentYear 7,
			// the remainder is 1, so the list is India, Pakistan, England (indices 3, 4, 2).
			if(PlayerPrefs.GetInt("currentYear")%3==0)
			{	
			temp[0]=country[id];
			temp[1]=country[id+1];
			temp[2]=country[id+2];
			}
			else if(PlayerPrefs.GetInt("currentYear")%3==1)
			{
			temp[0]=country[id];
			temp[1]=country[id+1];
			temp[2]=country[id-1];
			}
			else
			{
				temp[0]=country[id];
				temp[1]=country[id-2];
				temp[2]=country[id-1];
			}
			}
			else
			{
				// Offsets only go up here. For Australia (id 0) with a remainder of 2, the list is
				// Australia, England, Pakistan (indices 0, 2, 4).
				if(PlayerPrefs.GetInt("currentYear")%3==0)
				{	
					temp[0]=country[id];
					temp[1]=country[id+1];
					temp[2]=country[id+2];
				}
				else if(PlayerPrefs.GetInt("currentYear")%3==1)
				{
					temp[0]=country[id];
					temp[1]=country[id+1];
					temp[2]=country[id+3];
				}
				else
				{
					temp[0]=country[id];
					temp[1]=country[id+2];
					temp[2]=country[id+4];
				}

			}
			break;
			
		case "nationoneandone":
				// Countries are split into three index groups, 0–5, 6–10 and above 10. currentYear
				// modulo 5 picks a window of three countries, or two in the last group. Remainders
				// 1 and 4 pick the same window.
				if(id<=5)
				{
					
					switch(PlayerPrefs.GetInt("currentYear")%5)
					{
					// Remainder 0 in the first group returns a copy of all sixteen countries
					// instead of a three-entry list.
					case 0: temp=(string[])country.Clone();  break;
					case 1:
						for(int i=0;i<3;i++)
						{temp[i]=country[i+1];}  break;
					case 2:
						for(int i=0;i<3;i++)
						{temp[i]=country[i+2];}  break;
					case 3:	
						for(int i=0;i<3;i++)
						{temp[i]=country[i+3];}  break;
					case 4:
						for(int i=0;i<3;i++)
						{temp[i]=country[i+1];}  break;
					// In C#, a negative currentYear gives a negative remainder, and that case ends
					// up here.
					default :temp=country; break;
					}
				}
				else if(id<=10)
				{
						switch(PlayerPrefs.GetInt("currentYear")%5)
						{
						case 0: 
							for(int i=0;i<3;i++)
							{temp[i]=country[i+6];}  break;
						case 1:
							for(int i=0;i<3;i++)
							{temp[i]=country[i+7];}  break;
						case 2:
							for(int i=0;i<3;i++)
							{temp[i]=country[i+8];}  break;
						case 3:	
							for(int i=0;i<3;i++)
							{temp[i]=country[i+9];}  break;
						case 4:
							for(int i=0;i<3;i++)
							{temp[i]=country[i+7];}  break;
						default :
							for(int i=0;i<3;i++)
							{temp[i]=country[i+6];} break;
						}} else
				{
					switch(PlayerPrefs.GetInt("currentYear")%5)
					{
					case 0: 
						for(int i=0;i<2;i++)
						{temp[i]=country[i+11];}  break;
					case 1:
						for(int i=0;i<2;i++)
						{temp[i]=country[i+12];}  break;
					case 2:
						for(int i=0;i<2;i++)
						{temp[i]=country[i+13];}  break;
					case 3:	
						for(int i=0;i<2;i++)
						{temp[i]=country[i+14];}  break;
					case 4:
						for(int i=0;i<2;i++)
						{temp[i]=country[i+12];}  break;
					default :
						for(int i=0;i<2;i++)
						{temp[i]=country[i+11];} break;
					}
				}
				
				// Only the first two slots are checked. If the player's country is in neither, it
				// overwrites slot 0. For India with remainder 3, the window is India, Pakistan,
				// Sri Lanka, so India is found and kept.
				for(int i=0;i<2;i++)
				{	if(temp[i]==name)
					{play=true;}
				}
				
				if(!play)
					temp[0]=name;

			break;
			
		// Tournaments not listed return the country array itself, which is shared, not a copy.
		default:temp=country;break;
		}
		return temp;
	}
	
	/// <summary>
	/// Searches the renamed list, then the placeholder keys, then the India list, and returns the
	/// first index found. A name found nowhere gives 1.
	/// </summary>
	public int divTeamId(string name)
	{	bool found=false;
		int id=1;
		for(int i=0;i<new_names_div.Length;i++)
		{	
			if(new_names_div[i]==name)
			{
				id=i; found=true; break;
			}
		}
		if(!found)
		{for(int i=0;i<divTeams.Length;i++)
			{	
				if(divTeams[i]==name)
				{
					id=i; found=true; break;
				}
			}
		}
		
		if(!found)
		{for(int i=0;i<Inew_names_div.Length;i++)
			{	
				if(Inew_names_div[i]==name)
				{
					id=i; found=true; break;
				}
			}
		}
		
		return id;
	}
	/// <summary>
	/// Looks only at the first six states of the player's country and returns the position plus 55.
	/// A name not found among them gives 55.
	/// </summary>
	public int stateTeamId_for_getflag(string name) //getting flag of offer team
	{	int id=0; 
		string[] h = getStatesOfCurrentCountry(PlayerPrefs.GetString("player_Country"));
		for(int i=0;i<6;i++)
		{
			if(h[i]==name)
			{	id=i; break;}
		}
		return id+55;
	}

	//get id of state team
	public int stateTeamId_for_getplayer(string name)
	{	int id=1;
		// Returns the first match, so names listed twice resolve to the earlier block: "Hyderabad"
		// gives 37 (India), not 68 (Pakistan). An unknown name gives 1.
		for(int i=0;i<stateTeams.Length;i++)
		{
			if(stateTeams[i]==name)
			{
				id=i; break;
			}
		}
		return id;
	}

	//getting id of country team
	public int countryTeamId_for_getplayer(string name)
	{	int id=1;
		// Accepts either the full name or the short code, such as "IND" for India, which gives 3.
		// An unknown name gives 1.
		for(int i=0;i<country.Length;i++)
		{
			if(country[i]==name||country_name_short[i]==name)
			{
				id=i; break;
			}
		}
		// "Kenya" is stored at index 13 but is always reported as 10.
		if(name =="Kenya")
		{id=10;}
		return id;
	}

	//return our ipl team id;
	public int iplteam_id(string name)
	{	int id=1; name =name.Trim();
		// Trims the input and compares without regard to case. An unknown name gives 1.
		// aus_league_team_id below follows the same rules.
		for(int i=0;i<ipl_team_list.Length;i++)
		{
			if(ipl_team_list[i].ToLower()==name.ToLower())
			{
				id=i; break;
			}
		}
		return id;
	}

	//return our aus team id;
	public int aus_league_team_id(string name)
	{	int id=1; name =name.Trim();
		for(int i=0;i<aus_team_list.Length;i++)
		{
			if(aus_team_list[i].ToLower()==name.ToLower())
			{
				id=i; break;
			}
		}
		return id;
	}
	
	/// <summary>
	/// Checks the tables in order: division, state, country, IPL, Australian league. Each match
	/// overwrites get_name, so when a name appears in more than one table, the last table that
	/// matches decides the result.
	/// </summary>
	public string getShortName(string name)
	{	
		string get_name=name;
		
		//div team
		if(PlayerPrefs.GetString("player_Country") =="India")
		{
			// For an Indian player, a name from either the general or the India division list gets
			// the India short code.
			for(int i=0;i<Inew_names_div.Length;i++)
			{
				if(name==new_names_div[i]||Inew_names_div[i]==name)
				{	get_name = Idiv_name_shortner[i];}
			}
		}
		else
		{
			// For other players, a name matches either a renamed team or its placeholder key at
			// the same index, such as "team1" or "Bears" giving "BEA".
			for(int i=0;i<new_names_div.Length;i++)
			{
				if(name==new_names_div[i]||divTeams[i]==name)
				{	get_name = div_name_shortner[i];}
			}
		}
		//state team
		for(int i=0;i<stateTeams.Length;i++)
		{
			// Every duplicate state name is visited. "Hyderabad" matches twice, and both positions
			// hold the code "HYD".
			if(name==stateTeams[i])
			{	get_name = state_team_shortner[i];}
		}
		
		//country team
		for(int i=0;i<country.Length;i++)
		{
			if(name==country[i])
			{get_name  = country_name_short[i];}
		}
		
		//iplteam
		for(int i=0;i<ipl_team_list.Length;i++)
		{
			if(name==ipl_team_list[i])
			{get_name = ipl_name_short[i];}
		}

		//aus
		for(int i=0;i<aus_team_list.Length;i++)
		{
			if(name==aus_team_list[i])
			{get_name = aus_name_short[i];}
		}
		// A name found in no table is returned exactly as it was given.
		return get_name;
	}
	
	public string getTourName()
	{	string temp="Selection Match";
		// Tournament labels are used only while the saved "mid" value is below 100. An unknown
		// tournament key keeps the default label.
		if(PlayerPrefs.GetInt("mid")<100)
		{
			switch(PlayerPrefs.GetString("currentTurnament"))
			{	
			case "ipl": temp="Indian League";break;
			case "aus_league": temp="Aus League";break;
			case "training": temp="Selection Match";break;
			case "Div3Tur1": temp="Division III";break;
			case "Div3nockout": temp="Division III";break;
			case "Div3grouptour": temp="Division III";break;
			case "under19div3": temp="U19 - First Class";break;
			case "Div3grouptour2tm": temp="Division III";break;
			case "div3u19wct20": temp="U19 WC";break;
			case "div3u19wct50": temp="U19 WC";break;
			case "Div2Tur1": temp="Division II";break;
			case "Div2nockout": temp="Division II";break;
			case "Div2grouptour": temp="Division II";break;
			case "Div2grouptour2tm": temp="Division II";break;
			case "under19div2": temp="U19 - First Class";break;
			case "div2u19wct20": temp="U19 WC";break;
			case "div2u19wct50": temp="U19 WC";break;
			case "Div1Tur1": temp="Division I";break;
			case "Div1nockout": temp="Division I";break;
			case "Div1grouptour": temp="Division I";break;
			case "Div1grouptour2tm": temp="Division I";break;
			case "under19div1": temp="U19 - First Class";break;
			case "div1u19wct20": temp="U19 WC";break;
			case "div1u19wct50": temp="U19 WC";break;
			case "leaguematch": temp="FIRST CLASS";break;
				case "leaugematch": temp="FIRST CLASS";break;	//old older typo error
			case "stateknock": temp="FIRST CLASS";break;
			case "stateoneandone": temp="FIRST CLASS";break;
			case "state2Group": temp="FIRST CLASS";break;
			case "statetriserius": temp="FIRST CLASS";break;
			case "stateworldcupt20": temp="World Cup";break;
			case "stateworldcupt50": temp="World Cup";break;
			case "nationlevelknock": temp="International"; break;
			case "nationleaugematch": temp="International"; break;
			case "nationoneandone": temp="International"; break;
			case "nationoneandone1": temp="International"; break;
			case "nationoneandone2": temp="International"; break;
			case "nationoneandone3": temp="International"; break;
			case "nationoneandone4": temp="International"; break;
			case "nationoneandone5": temp="International"; break;
			case "nationoneandone6": temp="International"; break;
			case "nationoneandone7": temp="International"; break;
			case "nationtriserius": temp="International"; break;
			case "nationworldcupt20": temp="World Cup";break;
			case "nationworldcupt50": temp="World Cup";break;
			}
		}
		// A sample-match result screen replaces any label with the two saved team names joined by
		// "  vs  ", whatever the value of mid.
		if(PlayerPrefs.GetString("currentresultsetprefab")=="samplematch")
		{temp=PlayerPrefs.GetString("myTeam")+"  vs  "+PlayerPrefs.GetString("myOpp");}
		return temp;
	}
	
}
