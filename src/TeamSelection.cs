/*
 * Maps between team ids and display names for each kind of tournament. It uses parallel arrays in
 * which a full name and its short form share an index. getTeamNames turns a tour key, an id and a
 * name type into a string, and getTeamId does the reverse lookup, accepting either form of the
 * name. Both read the opponent country code from index 3 of a MatchDetail profile. For "div" that
 * code picks the Inew_names_div and Idiv_name_shortner tables when it is "IND", and for state
 * tours it selects that country's block inside stateTeams.
 */
using UnityEngine;

public class TeamSelection : MonoBehaviour
{
    /// <summary>
    /// MatchDetail found by object name; getTeamNames looks it up again when the field is unset,
    /// but getTeamId does not, so getTeamId needs OnEnable or an earlier getTeamNames call to have
    /// set it.
    /// </summary>
    MatchDetail detailObj;

    /// <summary>
    /// Full division names; entry i pairs with div_name_shortner[i]. getTeamId walks this array's
    /// length for both division table pairs, so all four division arrays must keep the same length
    /// (30) and order.
    /// </summary>
    string[] new_names_div = 
    { 
        #region team_names_edit
        "Bears",
        "Wolves",
        "Bees",
        "Boars",
        "Bulls",
        "Cheetahs",
        "Eagles",
        "Cobras", 
        "Matadors",
        "Elephants",
        "Foxes",
        "Goats",
        "Gorillas",
        "Hawks",
        "Lions",
        "Crocs",
        "Owls",
        "Pandas",
        "Panthers",
        "Pirates",
        "Dolphins",
        "Dragons",
        "Vikings",
        "Vultures",
        "Stallions",
        "Rattlers",
        "Rhinos",
        "Sharks",
        "Tigers",
        "Pitbulls"
        #endregion
    };
    /// <summary>
    /// Short division names in the same order as new_names_div; getTeamNames returns one when type
    /// is anything other than 1.
    /// </summary>
    string[] div_name_shortner = 
    {
        #region shorted_team_names
        "BEA",
        "WLS",
        "BES",
        "BOS",
        "BUL",
        "CHE",
        "EAG",
        "COB",
        "MAT",
        "ELE",
        "FOX",
        "GTS",
        "GLS",
        "HAW",
        "LNS",
        "CRO",
        "OLS",
        "PAN",
        "PHS",
        "PTS",
        "DLS",
        "DGS",
        "VKS",
        "VLS",
        "STS",
        "RTS",
        "RNS",
        "SKS",
        "TGS",
        "PBS"
        #endregion
    };

    /// <summary>
    /// Division full names used in place of new_names_div when the profile country is "IND", paired
    /// by index with Idiv_name_shortner.
    /// </summary>
    string[] Inew_names_div = 
    {
        #region Indian_team_names
        "Bears",
        "Wolves",
        "Bees",
        "Boars",
        "Bulls",
        "Cheetahs",
        "Eagles",
        "Cobras",
        "Matadors",
        "Elephants",
        "Foxes",
        "Goats",
        "Gorillas",
        "Hawks",
        "Lions",
        "Crocs",
        "Owls",
        "Pandas",
        "Panthers",
        "Pirates",
        "Dolphins",
        "Dragons",
        "Vikings",
        "Vultures",
        "Stallions",
        "Rattlers",
        "Rhinos",
        "Sharks",
        "Tigers",
        "Pitbulls"
        #endregion
    };

    string[] Idiv_name_shortner =
    {
        #region Indian_short_team_names
        "BEA",
        "WLS",
        "BES",
        "BOS",
        "BUL",
        "CHE",
        "EAG",
        "COB",
        "MAT",
        "ELE",
        "FOX",
        "GTS",
        "GLS",
        "HAW",
        "LNS",
        "CRO",
        "OLS",
        "PAN",
        "PHS",
        "PTS",
        "DLS",
        "DGS",
        "VKS",
        "VLS",
        "STS",
        "RTS",
        "RNS",
        "SKS",
        "TGS",
        "PBS"
        #endregion
    };

    /// <summary>
    /// Domestic teams stored as consecutive blocks, one per country in country_names order, with
    /// block sizes from stateteam_count; a team id is an offset inside its country's block. Names
    /// repeat across blocks (for example "Hyderabad" and "Punjab"), which lookups tolerate because
    /// they stay inside one block. The trailing empty entry follows the last block, at index 105.
    /// </summary>
    string[] stateTeams = 
    {
        #region team_names
        "Tasmania",
        "Victoria",
        "Western Australia",
        "Queensland",
        "South Australia",
        "New South Wales",
        "Western Cape",
        "KwaZulu-Natal",
        "Free State",
        "Johannesburg, Gauteng",
        "Centurion, Gauteng",
        "Eastern Cape",
        "Lancashire",
        "Somerset",
        "Yorkshire",
        "Surrey",
        "Warwickshire",
        "Middlesex",
        "Worcestershire",
        "Essex",
        "Leicestershire",
        "Derbyshire",
        "Northamptonshire",
        "Gloucestershire",
        "Kent",
        "Glamorgan",
        "Sussex",
        "Durham",
        "Hampshire",
        "Nottinghamshire",
        "MadhyaPradesh",
        "Delhi",
        "Karnataka",
        "Tamil Nadu",
        "Kolkata",
        "Mumbai",
        "Rajasthan",
        "Hyderabad",
        "Gujarat",
        "Orissa",
        "Haryana",
        "Vidarbha",
        "Jharkhand",
        "Saurashtra",
        "Services",
        "UttarPradesh",
        "Railways",
        "Baroda",
        "Punjab",
        "Maharashtra",
        "Andhra",
        "Assam",
        "Kerala",
        "Goa",
        "Himachal Pradesh",
        "Jammu&Kashmir",
        "Tripura",
        "Faisalabad",
        "Lahore",
        "Peshawar",
        "Sialkot",
        "Islamabad",
        "Karachi",
        "Multan",
        "Abbottabad",
        "Rawalpindi",
        "Bahawalpur",
        "Baluchistan",
        "Hyderabad",
        "Punjab",
        "Quetta",
        "Khyber Pakhtunkhwa",
        "North - Western Province",
        "Central Province",
        "Southern Province",
        "North Province",
        "North Central Province",
        "South - Western Province",
        "Auckland",
        "Canterbury",
        "Central Districts",
        "Nothern Districts",
        "Otago",
        "Wellington",
        "Jamaica",
        "Barbados",
        "Trinidad & Tobago",
        "Guyana",
        "Windward Islands",
        "Combined Campuses and Colleges",
        "Leeward Islands",
        "Barisal Division",
        "Chittagong Division",
        "Dhaka Division",
        "Dhaka Metropolis",
        "Khulna Division",
        "Rajshahi Division",
        "Rangpur Division",
        "Sylhet Division",
        "Harare",
        "Bulawayo",
        "Midlands",
        "Manicaland",
        "Masvingo",
        "Rovers",
        #endregion
        string.Empty
    };

    /// <summary>
    /// Short forms for stateTeams, index for index; both arrays must keep the same length and block
    /// order, since the same shifted index reads either one.
    /// </summary>
    string[] state_team_shortner = 
    {
        #region shorted_team_names
        "TAS",
        "VIC",
        "W-Aus",
        "QLD",
        "S-Aus",
        "NSW",
        "WCape",
        "K-Natal",
        "FST",
        "J&G",
        "C&G",
        "ECape",
        "Lshire",
        "SST",
        "Yshire",
        "Surrey",
        "Wshire",
        "Midsex",
        "Warshire",
        "Essex",
        "Leshire",
        "Dshire",
        "Nshire",
        "Gshire",
        "Kent",
        "GMN",
        "Sussex",
        "Durham",
        "Hshire",
        "Nshir",
        "MP",
        "DEL",
        "KA",
        "TN",
        "KOL",
        "MUM",
        "RAJ",
        "HYD",
        "GUJ",
        "ORI",
        "HAR",
        "VID",
        "JHK",
        "SAU",
        "SER",
        "UP",
        "Railways",
        "Baroda",
        "PUN",
        "MAH",
        "Andhra",
        "Assam",
        "Kerala",
        "Goa",
        "HP",
        "J&K",
        "TRI",
        "FBAD",
        "Lahore",
        "Peshawar",
        "Sialkot",
        "ILd",
        "Karachi",
        "Multan",
        "ABB",
        "RPI",
        "BAH",
        "BAL",
        "HYD",
        "PUN",
        "Quetta",
        "Khyber",
        "NWP",
        "CP",
        "SP",
        "NP",
        "NCP",
        "SWP",
        "AUC",
        "CAN",
        "CDist",
        "NDist",
        "Otago",
        "WTN",
        "Jamaica",
        "BDS",
        "T&T",
        "Guyana",
        "WISD",
        "CDCC",
        "LISD",
        "BDiv",
        "CDiv",
        "Dhaka",
        "MPS",
        "KHU",
        "RAJ",
        "RAN",
        "SYL",
        "HAR",
        "BUL",
        "MLD",
        "MALD",
        "MAGO",
        "Rovers",
        #endregion
        string.Empty
    };

    /// <summary>
    /// Number of domestic teams for each country id, indexed like country_names. The sum of the
    /// entries before a country's id gives the start of its block, and the entries cover ids 0 to 9
    /// and add up to 105.
    /// </summary>
    int[] stateteam_count = 
    {
        6,
        6,
        18,
        27,
        15,
        6,
        6,
        7,
        8,
        6,
    };

    /// <summary>
    /// Country codes, index-aligned with country_names; a country id is the shared index.
    /// </summary>
    string[] country_name_short = 
    {
        #region country_short
        "AUS",
        "SA",
        "ENG",
        "IND",
        "PAK",
        "SL",
        "NZ",
        "WI",
        "BAN",
        "ZIM",
        "AFG",
        "IRE",
        "HKG",
        "KEN",
        "SCO",
        "UAE"
        #endregion
    };

    string[] country_names = 
    {
        #region country_names
        "Australia",
        "South Africa",
        "England",
        "India",
        "Pakistan",
        "Sri Lanka",
        "New Zealand",
        "West Indies",
        "Bangladesh",
        "Zimbabwe",
        "Afghanistan",
        "Ireland",
        "Hong Kong",
        "Kenya",
        "Scotland",
        "UAE"
        #endregion
    };

    /// <summary>
    /// Team names for the "ipl" key, paired by index with ipl_name_short, ids 0 to 7.
    /// </summary>
    string[] ipl_team_list = 
    {
        #region ipl_teams
        "Chennai",
        "Delhi",
        "Punjab",
        "Kolkata",
        "Mumbai",
        "Rajasthan",
        "Bangalore",
        "Hyderabad"
        #endregion
    };

    string[] ipl_name_short =
    {
        #region ipl_teams
        "CHN",
        "DEL",
        "PUN",
        "KOL",
        "MUM",
        "RAJ",
        "BANG",
        "HYD"
        #endregion
    };

    /// <summary>
    /// Eight city teams for the "bbl" key, ids 0 to 7, paired by index with aus_name_short; the
    /// league code stores these ids in its fixtures.
    /// </summary>
    string[] aus_team_list = 
    {
        #region ipl_teams
        "Perth",
        "Adelaide",
        "Sydney",
        "Brisbane",
        "Sydney City",
        "Melbourne",
        "Melbourne City",
        "Hobart"
        #endregion
    };

    string[] aus_name_short =
    {
        #region ipl_teams
        "PER",
        "ADE",
        "SYD",
        "BRH",
        "SYC",
        "MEL",
        "MEC",
        "HOB"
        #endregion
    };

	// Use this for initialization
	void OnEnable ()
    {
        // Resolves MatchDetail by object name each time the component is enabled.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
    }

    /// <summary>
    /// Returns the index of the first country whose full or short name equals name, or 0 when
    /// nothing matches, so an unknown code falls back to the first country's block. Example: "ENG"
    /// matches at index 2 and returns 2.
    /// </summary>
    int getCountryId(string name)
    {
        int id = 0;
        for (int i = 0; i < country_names.Length; i++)
        {
            if (country_names[i] == name || country_name_short[i]==name)
            {
                id = i;
                break;
            }
        }
        return id;
    }
    /// <summary>
    /// tour -> div / state variants / country / ipl / bbl
    /// Teamnames, team id type   type -> 1 - fullname, else shortname 
    /// </summary>
    /// <param name="tour"></param>
    /// <param name="team_id"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public string getTeamNames(string tour, int team_id, int type)
    {
        // Looks MatchDetail up again when the field is unset, so name lookups still work if this
        // runs before OnEnable has stored the reference.
        if (!detailObj)
        {
            detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }
        // Index 3 of the profile chosen by profileId holds the country code that picks the
        // division tables and the state block.
        string OppCountry = detailObj.selectProfile(detailObj.profileId)[3];
        // Fallback result: a tour key not handled below returns the second division name whatever
        // the id.
        string name= new_names_div[1];
        if (tour == "div")
        {
            // Type 1 gives the full name; any other type gives the short name, and callers also
            // pass 0 and 2 for that.
            if (OppCountry == "IND")
            {
                if (type == 1)
                {
                    name = Inew_names_div[team_id];
                }
                else
                {
                    name = Idiv_name_shortner[team_id];
                }
            }
            else
            {
                if (type == 1)
                {
                    name = new_names_div[team_id];
                }
                else
                {
                    name = div_name_shortner[team_id];
                }
            }
        }
        else if (tour == "div3_u19" || tour == "div2_u19" || tour == "div1_u19" || tour == "state" || tour == "state_div1" || tour == "state_div2" || tour == "state_div3" || tour=="state_test" || tour=="state_odi" || tour=="state_t20" || tour=="state_div1_odi")
        {
            // Offset of the country's block in stateTeams: the sum of the counts of all countries
            // before it. Example: "PAK" has id 4, so shift = 6+6+18+27 = 57, and team_id 0 reads
            // stateTeams[57]. Every state and under-19 key listed above shares this one table.
            int shift = 0;
            for (int i = 0; i < getCountryId(OppCountry); i++)
            {
                shift += stateteam_count[i];
            }
            if (type == 1)
            {
                name = stateTeams[team_id + shift];
            }
            else
            {
                name = state_team_shortner[team_id + shift];
            }
        }
        else if (tour == "country")
        {
            // Country ids index country_names and country_name_short directly, with no shift.
            if (type == 1)
            {
                name = country_names[team_id];
            }
            else
            {
                name = country_name_short[team_id];
            }
        }
        else if (tour == "ipl")
        {
            // Ids for "ipl" and "bbl" index their eight-entry lists directly.
            if (type == 1)
            {
                name = ipl_team_list[team_id];
            }
            else
            {
                name = ipl_name_short[team_id];
            }
        }
        else if (tour == "bbl")
        {
            if (type == 1)
            {
                name = aus_team_list[team_id];
            }
            else
            {
                name = aus_name_short[team_id];
            }
        }
        return name;
    }

    public int getTeamId(string tour, string team_name)
    {
        // The country here comes from the currentProfile entry, whereas getTeamNames reads the
        // profileId entry.
        string OppCountry = detailObj.selectProfile(detailObj.currentProfile)[3];
        // Stays 0 when no name matches, which is also the id of each table's first team, so a miss
        // cannot be told apart from a match on entry 0.
        int id = 0;
        if (tour == "div")
        {
            if (OppCountry == "IND")
            {
                // Bounded by new_names_div.Length while indexing the I-prefixed arrays, which
                // holds only while all division arrays keep the same length.
                for (int i = 0; i < new_names_div.Length; i++)
                {
                    if (team_name == Inew_names_div[i] || team_name == Idiv_name_shortner[i])
                    {
                        id = i;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < new_names_div.Length; i++)
                {
                    if (team_name == new_names_div[i] || team_name == div_name_shortner[i])
                    {
                        id = i;
                        break;
                    }
                }
            }
        }
        else if(tour=="state")
        {
            // Same block offset as getTeamNames. The id returned is relative to the block (i, not
            // i + shift), so giving it back to getTeamNames with the same country restores the
            // name. Only the plain "state" key is handled here; other state-like keys return 0.
            int shift = 0;
            for (int i = 0; i < getCountryId(OppCountry); i++)
            {
                shift += stateteam_count[i];
            }
            // Scans every team of the country block.
            for (int i = 0; i < stateteam_count[getCountryId(OppCountry)]; i++)
            {
                if (team_name == stateTeams[i + shift] || team_name == state_team_shortner[i + shift])
                {
                    id = i;
                    break;
                }
            }
        }
        else if (tour == "country")
        {
            // Matches either the full country name or its code and returns the shared index.
            for (int i = 0; i < country_names.Length; i++)
            {
                if (team_name == country_names[i] || team_name == country_name_short[i])
                {
                    id = i;
                    break;
                }
            }
        }
        else if (tour == "ipl")
        {
            for (int i = 0; i < ipl_team_list.Length; i++)
            {
                if (team_name == ipl_team_list[i] || team_name == ipl_name_short[i])
                {
                    id = i;
                    break;
                }
            }
        }
        else if (tour == "bbl")
        {
            for (int i = 0; i < aus_team_list.Length; i++)
            {
                if (team_name == aus_team_list[i] || team_name == aus_name_short[i])
                {
                    id = i;
                    break;
                }
            }
        }
        return id;
    }
}
