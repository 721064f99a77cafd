/*
 * Holds fixed tables of team names and short codes, plus six fixture schedules for each of ten
 * countries, and turns names into table positions. getTeamId finds a full name or code in one of
 * five name tables. getNewName expands a country code to the full name. getOneAndOneTeamId and
 * nextOneAndOneTourName choose a schedule variant from field 9 of the stored profile. The first
 * reads the two team names of a fixture row; the second steps to the next slot, row or event and
 * saves the chosen slot and match count in PlayerPrefs. getTriSeriusTeam builds a three-country
 * group around field 3 of the current tour, with neighbours from the country table.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from stringFunctions and uses its stringtoint to read numeric profile fields. Every
/// table below is built by a field initialiser, so each instance holds its own arrays.
/// </summary>
public class teamlist : stringFunctions {

	/// <summary>
	/// Supplies profile and tour data through selectProfile, currentProfile, profileId and
	/// getCurrentTour. Start fills it. getOneAndOneTeamId, nextOneAndOneTourName and
	/// getTriSeriusTeam fill it again when Unity reports it missing. The "div" branch of getTeamId
	/// reads it without that check, so that branch needs it set beforehand.
	/// </summary>
	public MatchDetail _detail;
    int currentId_oneandone;

    void Start() {
        // Looks the component up by the scene object name, so the scene must contain an active
        // object named "MatchDetail" that carries a MatchDetail component when Start runs.
        _detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
    }

    /// <summary>
    /// Country names. A position here is the country id used across this class: getTeamId with
    /// "country" returns it, getNewName returns the entry found there, and getTriSeriusTeam steps
    /// to neighbouring positions. With 16 entries the ids run from 0 to 15; for example, India is 3
    /// and Pakistan is 4.
    /// </summary>
    string[] country = new string[]{ "Australia", "South Africa", "England", "India", "Pakistan", "Sri Lanka", "New Zealand", "West Indies","Bangladesh","Zimbabwe","Afghanistan","Ireland","Hong Kong","Kenya","Scotland","UAE"};
    /// <summary>
    /// Short codes parallel to country: entry i is the code for country[i], so both arrays must
    /// keep the same length and order. getTeamId and getNewName accept either form, so "SL" and
    /// "Sri Lanka" both lead to position 5.
    /// </summary>
    string[] country_name_short = new string[] { "AUS", "SA", "ENG", "IND", "PAK", "SL", "NZ", "WI", "BAN", "ZIM", "AFG", "IRE", "HKG", "KEN", "SCO", "UAE" };

    /// <summary>
    /// Names for the "ipl" kind in getTeamId, with ids 0 to 7. ipl_name_short must stay in the same
    /// order, so "MUM" and "Mumbai" both give 4.
    /// </summary>
    string[] ipl_team_list = new string[] {"Chennai","Delhi","Punjab","Kolkata","Mumbai","Rajasthan","Bangalore","Hyderabad"};
    string[] ipl_name_short = new string[] { "CHN", "DEL", "PUN", "KOL", "MUM", "RAJ", "BANG", "HYD" };
    
    /// <summary>
    /// Names for the "state" kind, parallel with state_team_shortner, with 106 entries each. Some
    /// names repeat, such as "Hyderabad" at positions 37 and 68 and "Punjab" at 48 and 69.
    /// getTeamId stops at the first match, so the later copies are never returned for those names
    /// or their repeated codes.
    /// </summary>
    string[] stateTeams = new string[] { "Tasmania", "Victoria", "Western Australia", "Queensland", "South Australia", "New South Wales","Western Cape","KwaZulu-Natal","Free State","Johannesburg, Gauteng","Centurion, Gauteng","Eastern Cape",
        "Lancashire","Somerset","Yorkshire","Surrey","Warwickshire","Middlesex","Worcestershire","Essex","Leicestershire","Derbyshire","Northamptonshire","Gloucestershire","Kent","Glamorgan","Sussex","Durham","Hampshire","Nottinghamshire",
        "MadhyaPradesh","Delhi","Karnataka","Tamil Nadu","Kolkata","Mumbai","Rajasthan","Hyderabad","Gujarat","Orissa","Haryana","Vidarbha","Jharkhand","Saurashtra","Services","UttarPradesh","Railways","Baroda","Punjab","Maharashtra","Andhra","Assam","Kerala","Goa","Himachal Pradesh","Jammu&Kashmir","Tripura",
        "Faisalabad","Lahore","Peshawar","Sialkot","Islamabad","Karachi","Multan","Abbottabad","Rawalpindi","Bahawalpur","Baluchistan","Hyderabad","Punjab","Quetta","Khyber Pakhtunkhwa",
        "North - Western Province","Central Province","Southern Province","North Province","North Central Province","South - Western Province",
        "Auckland","Canterbury","Central Districts","Nothern Districts","Otago","Wellington",
        "Jamaica","Barbados","Trinidad & Tobago","Guyana","Windward Islands","Combined Campuses and Colleges","Leeward Islands",

        "Barisal Division","Chittagong Division","Dhaka Division","Dhaka Metropolis","Khulna Division","Rajshahi Division","Rangpur Division","Sylhet Division",
        "Harare","Bulawayo","Midlands","Manicaland","Masvingo",
        "Kris X1",""};

    /// <summary>
    /// Codes parallel to stateTeams. Besides the repeats that follow repeated names, "RAJ" sits at
    /// 36 and 96 and "HAR" at 40 and 99, so those codes always resolve to 36 and 40. The later
    /// positions can still be reached by their full names.
    /// </summary>
    string[] state_team_shortner = new string[] { "TAS", "VIC", "W-Aus", "QLD", "S-Aus", "NSW","WCape","K-Natal","FST","J&G","C&G","ECape","Lshire","SST","Yshire","Surrey","Wshire","Midsex","Warshire","Essex","Leshire","Dshire","Nshire","Gshire","Kent","GMN","Sussex","Durham","Hshire","Nshir","MP",
    "DEL","KA","TN","KOL","MUM","RAJ","HYD","GUJ","ORI","HAR","VID","JHK","SAU","SER","UP","Railways","Baroda","PUN","MAH","Andhra","Assam","Kerala","Goa","HP","J&K","TRI",
    "FBAD","Lahore","Peshawar","Sialkot","ILd","Karachi","Multan","ABB","RPI","BAH","BAL","HYD","PUN","Quetta","Khyber",
    "NWP","CP","SP","NP","NCP","SWP","AUC","CAN","CDist","NDist","Otago","WTN","Jamaica","BDS","T&T","Guyana","WISD","CDCC","LISD","BDiv","CDiv","Dhaka","MPS","KHU","RAJ","RAN","SYL",
    "HAR","BUL","MLD","MALD","MAGO","Kris X1",""};

    /// <summary>
    /// Names for the "div" kind when field 3 of the current profile is not "IND". It has 30 entries
    /// with ids 0 to 29 and is parallel with div_name_shortner.
    /// </summary>
    string[] new_names_div = new string[] { "Bears", "Wolves", "Bees", "Boars", "Bulls", "Cheetahs", "Eagles", "Cobras", "Matadors", "Elephants", "Foxes", "Goats", "Gorillas", "Hawks", "Lions", "Crocs", "Owls", "Pandas", "Panthers", "Pirates", "Dolphins","Dragons", "Vikings", "Vultures", "Stallions", "Rattlers", "Rhinos", "Sharks", "Tigers", "Pitbulls"};
    /// <summary>
    /// Codes for new_names_div in the same order, so "TGS" and "Tigers" both give 28.
    /// </summary>
    string[] div_name_shortner = new string[] { "BEA", "WLS", "BES", "BOS", "BUL", "CHE", "EAG", "COB","MAT","ELE","FOX", "GTS", "GLS","HAW","LNS","CRO","OLS","PAN","PHS", "PTS","DLS","DGS","VKS","VLS","STS","RTS","RNS","SKS","TGS","PBS" };

    /// <summary>
    /// Names for the "div" kind when field 3 of the current profile is "IND". Its entries match
    /// new_names_div one for one, so both branches of getTeamId return the same index for a given
    /// name or code.
    /// </summary>
    string[] Inew_names_div = new string[] { "Bears", "Wolves", "Bees", "Boars", "Bulls", "Cheetahs", "Eagles", "Cobras", "Matadors", "Elephants", "Foxes", "Goats", "Gorillas", "Hawks", "Lions", "Crocs", "Owls", "Pandas", "Panthers", "Pirates", "Dolphins", "Dragons", "Vikings", "Vultures", "Stallions", "Rattlers", "Rhinos", "Sharks", "Tigers", "Pitbulls" };
    /// <summary>
    /// Codes for Inew_names_div. getTeamId loops to this array's length and indexes Inew_names_div
    /// with the same i, so the two arrays must be the same length.
    /// </summary>
    string[] Idiv_name_shortner = new string[] { "BEA", "WLS", "BES", "BOS", "BUL", "CHE", "EAG", "COB", "MAT", "ELE", "FOX", "GTS", "GLS", "HAW", "LNS", "CRO", "OLS", "PAN", "PHS", "PTS", "DLS", "DGS", "VKS", "VLS", "STS", "RTS", "RNS", "SKS", "TGS", "PBS" };

    /// <summary>
    /// Names for the "bbl" kind in getTeamId, with ids 0 to 7, parallel with aus_name_short; "HOB"
    /// and "Hobart" both give 7.
    /// </summary>
    string[] aus_team_list = new string[] { "Perth", "Adelaide", "Sydney", "Brisbane", "Sydney City", "Melbourne", "Melbourne City", "Hobart" };
    string[] aus_name_short = new string[] { "PER", "ADE", "SYD", "BRH", "SYC", "MEL", "MEC", "HOB" };


    // ******* INDIA ********
    string[][] oneandone_ind_1 = new string[][] {new string[]{"India","Australia"},new string[] { "England", "India"},new string[]{"India","Sri Lanka"},new string[]{"India","South Africa"},new string[]{"India","Pakistan"},new string[]{"Australia","India"},new string[]{"England","Australia","India"},new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// India variant 1. Each row of oneandone_ind_1 is either a fixture of team names or a single
    /// event name such as "bbl", "ipl", "WC-50" or "WC-20". Row i of this int array holds three
    /// slot counts for that row. nextOneAndOneTourName treats a count above zero as a playable slot
    /// with that many matches and skips zeros. Row 0 {0,5,3} skips slot 0 and can offer slot 1 with
    /// 5 matches, then slot 2 with 3. Every fixture list in this class ends with an "ipl" row.
    /// </summary>
    int[][] oneandone_ind_1_tour = new int[][] {new int[]{0,5,3},new int[]{5,3,3},new int[]{0,3,3},new int[]{4,5,3},new int[]{0,3,3},new int[]{4,0,3},new int[]{0,0,7},new int[]{0,5,0},new int[]{0,0,3} };

    /// <summary>
    /// Variant 2 has an "Asia Cup" row. That name is not one of the four events that
    /// nextOneAndOneTourName checks, so passing it as currentTourName runs the slot search on the
    /// row picked by id, not the event lookup.
    /// </summary>
    string[][] oneandone_ind_2 = new string[][] {new string[]{"India","Australia"},new string[] { "India", "England"},new string[]{"West Indies","India"},new string[]{"South Africa","India"},new string[]{"New Zealand","India"},new string[]{"Australia","India"},new string[]{"bbl"},new string[]{"Bangladesh","India"},new string[]{"Asia Cup"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Rows line up with oneandone_ind_2 by index. Row 8 ("Asia Cup") is {0,0,11}, a single
    /// playable slot 2 with 11 matches.
    /// </summary>
    int[][] oneandone_ind_2_tour = new int[][] {new int[]{4,0,0},new int[]{5,3,3},new int[]{0,3,3},new int[]{3,6,3},new int[]{0,3,3},new int[]{0,5,0},new int[]{0,0,7},new int[]{1,0,0},new int[]{0,0,11},new int[]{0,0,11},new int[]{0,0,11} };

    /// <summary>
    /// Variant 3 has a "CH-50" row and no "WC-50" or "WC-20" row. Like "Asia Cup", "CH-50" gets no
    /// event handling of its own in nextOneAndOneTourName.
    /// </summary>
    string[][] oneandone_ind_3 = new string[][] {new string[]{"India","Sri Lanka" },new string[] { "India", "New Zealand" },new string[]{"India","West Indies"},new string[]{"India","Pakistan"},new string[]{"Bangladesh","India"},new string[]{"Sri Lanka","India"},new string[]{"Ireland","India"},new string[]{"bbl"},new string[]{"Pakistan","India"},new string[]{"CH-50"},new string[]{"ipl"} };
    /// <summary>
    /// Row 3 ("India","Pakistan") is {3,0,0}: only slot 0 is playable, with 3 matches, so after it
    /// the slot search moves straight on to row 4.
    /// </summary>
    int[][] oneandone_ind_3_tour = new int[][] { new int[] { 3, 0, 0 }, new int[] { 3, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 3, 0, 0 }, new int[] { 0, 3, 3 }, new int[] { 0, 5, 3 }, new int[] { 0, 3, 3 }, new int[] { 0, 0, 10 }, new int[] { 2, 3, 3 }, new int[] { 0, 10, 0 }, new int[] { 0, 0, 11 } };

    /// <summary>
    /// Row 7 names three teams. getOneAndOneTeamId reads only entries 0 and 1, and
    /// nextOneAndOneTourName only tests Length &gt; 1, so the third name changes neither result.
    /// Compared with variant 1, this list adds a "bbl" row and has "WC-20" where variant 1 has
    /// "WC-50".
    /// </summary>
    string[][] oneandone_ind_4 = new string[][] {new string[]{"India","Australia" },new string[] { "England", "India" },new string[]{"India","Sri Lanka"},new string[]{"India","South Africa"},new string[]{"India","Pakistan"},new string[]{"Australia","India"},new string[]{"bbl"},new string[]{"India","Australia","England" },new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_ind_4_tour = new int[][] {new int[]{0,5,3},new int[]{5,3,3},new int[]{0,3,3},new int[]{4,5,3},new int[]{0,3,3},new int[]{4,0,3},new int[]{0,0,3},new int[]{0,0,7},new int[]{0,3,0},new int[]{0,0,11} };

    /// <summary>
    /// Same fixtures as variant 2 except row 9, which is "WC-50" where variant 2 has "WC-20".
    /// </summary>
    string[][] oneandone_ind_5 = new string[][] {new string[]{"India","Australia"},new string[] { "India", "England" },new string[]{"West Indies","India"},new string[]{"South Africa","India"},new string[]{"New Zealand","India"},new string[]{"Australia","India"},new string[]{"bbl"},new string[]{"Bangladesh","India"},new string[]{"Asia Cup"},new string[]{"WC-50"},new string[]{"ipl"} };

    /// <summary>
    /// Same slot counts as variant 2 except row 6 ("bbl"), which is {0,0,3} here and {0,0,7} there.
    /// </summary>
    int[][] oneandone_ind_5_tour = new int[][] {new int[]{4,0,0},new int[]{5,3,3},new int[]{0,3,3},new int[]{3,6,3},new int[]{0,3,3},new int[]{0,5,0},new int[]{0,0,3},new int[]{1,0,0},new int[]{0,0,11},new int[]{0,0,11},new int[]{0,0,11} };

    /// <summary>
    /// Variant 6 is chosen when cid % 6 is 5, for example cid 11. Its first two fixtures both put
    /// India first.
    /// </summary>
    string[][] oneandone_ind_6 = new string[][] {new string[]{"India","Afghanistan" },new string[] { "India", "Bangladesh" },new string[]{"Sri Lanka","India"},new string[]{"Zimbabwe","India"},new string[]{"West Indies","India"},new string[]{"New Zealand","India"},new string[]{"bbl"},new string[]{"Asia Cup"},new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_ind_6_tour = new int[][] { new int[] { 1, 3, 3 }, new int[] { 1, 3, 3 }, new int[] { 3, 0, 0 }, new int[] { 0, 3, 3 }, new int[] { 3, 0, 0 }, new int[] { 2, 3, 3 }, new int[] { 3, 0, 0 }, new int[] { 0, 0, 10 }, new int[] { 0, 10, 0 }, new int[] { 0, 0, 11 } };

    // ******* AUSTRALIA ********
    string[][] oneandone_aus_1 = new string[][] {new string[]{"India","Australia"},new string[] { "England", "Australia" },new string[]{"Australia","New Zealand"},new string[]{"Australia","South Africa"},new string[]{"Australia","West Indies"},new string[]{"bbl"},new string[]{"England","Australia","India"},new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// Australia variant 1. cid values 0, 6, 12 and so on select variant 1 for every country, since
    /// cid % 6 + 1 is 1 for each of them.
    /// </summary>
    int[][] oneandone_aus_1_tour = new int[][] {new int[]{4,5,3},new int[]{5,5,3},new int[]{0,3,3},new int[]{4,3,3},new int[]{0,3,3},new int[]{0,0,3},new int[]{0,0,7},new int[]{0,10,0},new int[]{0,0,11} };

    string[][] oneandone_aus_2 = new string[][] {new string[]{"Australia", "India" },new string[] { "Australia", "England" },new string[]{"New Zealand","Australia"},new string[]{"South Africa","Australia"},new string[]{"bbl"},new string[]{"Australia","Pakistan" },new string[]{"WC-20"},new string[]{"ipl"}  };
    /// <summary>
    /// With eight rows, row 6 is "WC-20" and row 7 is "ipl". When "WC-20" is passed as
    /// currentTourName, nextOneAndOneTourName returns "ipl".
    /// </summary>
    int[][] oneandone_aus_2_tour = new int[][] {new int[]{4,5,3},new int[]{5,5,3},new int[]{0,3,3},new int[]{4,3,3},new int[]{0,0,3},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    /// <summary>
    /// Variant 3 has no World Cup row. Row 5 "bbl" is followed by New Zealand against Australia, so
    /// when "bbl" is passed as currentTourName the result is "oneandone7".
    /// </summary>
    string[][] oneandone_aus_3= new string[][] {new string[]{"Australia", "Sri Lanka"},new string[] { "Australia", "New Zealand" },new string[]{"Australia","West Indies"},new string[]{"Pakistan","Australia"},new string[]{"Bangladesh","Australia"},new string[]{"bbl"},new string[]{ "New Zealand","Australia"},new string[]{"ipl"} };
    int[][] oneandone_aus_3_tour = new int[][] {new int[]{3,3,3},new int[]{3,0,0},new int[]{2,0,0},new int[]{3,3,3},new int[]{2,3,3},new int[]{0,0,3},new int[]{3,0,0},new int[]{0,0,11} };

    string[][] oneandone_aus_4 = new string[][] {new string[]{"India","Australia" },new string[] { "England", "Australia" },new string[]{"Australia","New Zealand"},new string[]{"Australia","South Africa"},new string[]{"Australia","West Indies"},new string[]{"bbl"},new string[]{"India","Australia","England" },new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Matches variant 1 except row 7: "WC-20" with {0,0,11} here, where variant 1 has "WC-50" with
    /// {0,10,0}. Row 6 lists the same three teams in another order, so getOneAndOneTeamId gives
    /// India then Australia here instead of England then Australia.
    /// </summary>
    int[][] oneandone_aus_4_tour = new int[][] {new int[]{4,5,3},new int[]{5,5,3},new int[]{0,3,3},new int[]{4,3,3},new int[]{0,3,3},new int[]{0,0,3},new int[]{0,0,7},new int[]{0,0,11},new int[]{0,0,11} };

    /// <summary>
    /// Same fixtures and slot counts as variant 2, except that row 6 is "WC-50" instead of "WC-20".
    /// </summary>
    string[][] oneandone_aus_5 = new string[][] {new string[]{"Australia", "India" },new string[] { "Australia", "England" },new string[]{"New Zealand","Australia"},new string[]{"South Africa","Australia"},new string[]{"bbl"},new string[]{"Australia","Pakistan" },new string[]{"WC-50"},new string[]{"ipl"}  };
    int[][] oneandone_aus_5_tour = new int[][] {new int[]{4,5,3},new int[]{5,5,3},new int[]{0,3,3},new int[]{4,3,3},new int[]{0,0,3},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_aus_6 = new string[][] {new string[]{"Australia","Afghanistan" },new string[] { "Australia", "Bangladesh" },new string[]{"Sri Lanka","Australia"},new string[]{"Australia","Pakistan"},new string[]{"West Indies","Australia"},new string[]{"bbl"},new string[]{"Australia", "Zimbabwe" },new string[]{"Ireland","Australia"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Row 7 ("Ireland","Australia") is {0,3,1}, so its last slot plays a single match. Rows 5 and
    /// 8 use 13.
    /// </summary>
    int[][] oneandone_aus_6_tour = new int[][] {new int[]{1,3,3},new int[]{1,3,3},new int[]{3,3,3},new int[]{3,0,0},new int[]{3,3,3},new int[]{0,0,13},new int[]{2,0,0},new int[]{0,3,1},new int[]{0,0,13},new int[]{0,0,11} };

    // ******* SOUTH AFRICA ********

    string[][] oneandone_sa_1= new string[][] {new string[]{"South Africa","England"},new string[] { "New Zealand", "South Africa" },new string[]{"South Africa","Pakistan"},new string[]{"South Africa","India"},new string[]{"Zimbabwe","Australia","South Africa"},new string[]{"bbl"},new string[]{"Australia","South Africa"},new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// In South Africa variant 1, row 4 names Zimbabwe, Australia and South Africa.
    /// getOneAndOneTeamId returns {9, 0} for it, the first two names, so South Africa's own id is
    /// not among the two.
    /// </summary>
    int[][] oneandone_sa_1_tour = new int[][] {new int[]{3,5,3},new int[]{3,3,3},new int[]{0,3,3},new int[]{3,6,3},new int[]{0,0,7},new int[]{0,0,13},new int[]{4,0,0},new int[]{0,13,0},new int[]{0,0,11} };

    string[][] oneandone_sa_2 = new string[][] {new string[]{"England","South Africa"},new string[] { "South Africa", "New Zealand" },new string[]{"Pakistan","South Africa"},new string[]{"India","South Africa"},new string[]{"Sri Lanka","South Africa"},new string[]{"bbl"},new string[]{"South Africa","Australia"},new string[]{"WC-20"},new string[]{"ipl"}  };
    /// <summary>
    /// Row 2 ("Pakistan","South Africa") is {3,0,0}, so that fixture offers only slot 0.
    /// </summary>
    int[][] oneandone_sa_2_tour = new int[][] {new int[]{3,5,3},new int[]{3,3,3},new int[]{3,0,0},new int[]{4,5,3},new int[]{0,3,3},new int[]{0,0,13},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_sa_3 = new string[][] {new string[]{"South Africa","Sri Lanka"},new string[] { "South Africa", "West Indies" },new string[]{"South Africa","Bangladesh"},new string[]{"Pakistan","South Africa"},new string[]{"South Africa","Zimbabwe"},new string[]{"bbl"},new string[]{"South Africa","Australia"},new string[]{"ipl"} };
    /// <summary>
    /// Variant 3 has no World Cup row. Row 4 {1,0,0} gives a single-match slot 0 for the Zimbabwe
    /// fixture.
    /// </summary>
    int[][] oneandone_sa_3_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{2,3,3},new int[]{0,3,3},new int[]{1,0,0},new int[]{0,0,13},new int[]{4,0,0},new int[]{0,0,11} };

    string[][] oneandone_sa_4 = new string[][] {new string[]{"South Africa","England"},new string[] { "New Zealand", "South Africa" },new string[]{"South Africa","Pakistan"},new string[]{"South Africa","India"},new string[]{"South Africa","India","Zimbabwe" },new string[]{"bbl"},new string[]{"Australia","South Africa"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Differs from variant 1 in row 4's three names and in row 7: "WC-20" with {0,0,13} here,
    /// where variant 1 has "WC-50" with {0,13,0}.
    /// </summary>
    int[][] oneandone_sa_4_tour = new int[][] {new int[]{3,5,3},new int[]{3,3,3},new int[]{0,3,3},new int[]{3,6,3},new int[]{0,0,7},new int[]{0,0,13},new int[]{4,0,0},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_sa_5 = new string[][] {new string[]{"England","South Africa"},new string[] { "South Africa", "New Zealand" },new string[]{"Pakistan","South Africa"},new string[]{"India","South Africa"},new string[]{"Sri Lanka","South Africa"},new string[]{"bbl"},new string[]{"South Africa","Australia"},new string[]{"WC-50"},new string[]{"ipl"}  };
    /// <summary>
    /// Same fixtures as variant 2 apart from "WC-50" in row 7. The slot counts differ only there,
    /// at {0,0,13} against {0,0,10}.
    /// </summary>
    int[][] oneandone_sa_5_tour = new int[][] {new int[]{3,5,3},new int[]{3,3,3},new int[]{3,0,0},new int[]{4,5,3},new int[]{0,3,3},new int[]{0,0,13},new int[]{0,3,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_sa_6 = new string[][] {new string[]{"South Africa","Zimbabwe"},new string[] { "Ireland", "South Africa" },new string[]{"Bangladesh","South Africa"},new string[]{"Sri Lanka","South Africa"},new string[]{"West Indies","South Africa"},new string[]{"South Africa","Pakistan"},new string[]{"bbl"},new string[]{"Australia","South Africa"},new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_sa_6_tour = new int[][] {new int[]{1,0,0},new int[]{0,3,3},new int[]{2,3,3},new int[]{3,0,0},new int[]{3,5,3},new int[]{3,0,0},new int[]{0,0,3},new int[]{0,5,3},new int[]{0,0,13},new int[]{0,0,11} };


    // ******* Pakistan ********

    string[][] oneandone_pak_1 = new string[][] {new string[]{"Pakistan","England" },new string[] { "Sri Lanka", "Pakistan" },new string[]{"Asia Cup"},new string[]{"Pakistan","Australia"},new string[]{"India","Pakistan"},new string[]{"bbl"},new string[]{"Bangladesh","Pakistan"},new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// In Pakistan variant 1, row 2 is the single-entry "Asia Cup" row. When row 1 runs out of
    /// slots, nextOneAndOneTourName therefore returns "Asia Cup" instead of a "oneandone" id.
    /// </summary>
    int[][] oneandone_pak_1_tour = new int[][] {new int[]{3,5,3},new int[]{3,5,3},new int[]{0,11,0},new int[]{3,5,3},new int[]{2,5,3},new int[]{0,0,13},new int[]{2,3,3},new int[]{0,10,0},new int[]{0,0,11} };

    string[][] oneandone_pak_2 = new string[][] {new string[]{"England","Pakistan"},new string[] { "Pakistan", "Sri Lanka" },new string[]{"Pakistan", "Sri Lanka", "India"},new string[]{"Australia","Pakistan"},new string[]{"Pakistan","India"},new string[]{"bbl"},new string[]{"Pakistan","Bangladesh"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Row 2 here names three teams instead of an event, so the same position gives "oneandone3"
    /// and a saved slot. Its only playable slot is 2, with 7 matches.
    /// </summary>
    int[][] oneandone_pak_2_tour = new int[][] {new int[]{3,5,3},new int[]{3,5,3},new int[]{0,0,7},new int[]{3,5,3},new int[]{2,5,3},new int[]{0,0,13},new int[]{2,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_pak_3 = new string[][] {new string[]{"Zimbabwe","Pakistan" },new string[] { "Ireland", "Pakistan" },new string[]{"Pakistan","New Zealand"},new string[]{"Pakistan","South Africa"},new string[]{"Pakistan","Afghanistan" },new string[]{"bbl"},new string[]{"Pakistan","West Indies"},new string[]{"ipl"} };
    /// <summary>
    /// Variant 3 has no World Cup row. Row 4 {1,0,3} has two playable slots with a gap between
    /// them, so the slot search skips slot 1.
    /// </summary>
    int[][] oneandone_pak_3_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{3,5,3},new int[]{3,5,3},new int[]{1,0,3},new int[]{0,0,13},new int[]{3,3,3},new int[]{0,0,11} };

    string[][] oneandone_pak_4 = new string[][] {new string[]{"Pakistan","England" },new string[] { "Sri Lanka", "Pakistan" },new string[]{"Asia Cup"},new string[]{"Pakistan","Australia"},new string[]{"India","Pakistan"},new string[]{"bbl"},new string[]{"Bangladesh","Pakistan"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Variant 4 has the same fixtures and slot counts as variant 1 except for "WC-20" in row 7.
    /// Row 7 keeps {0,10,0}.
    /// </summary>
    int[][] oneandone_pak_4_tour = new int[][] {new int[]{3,5,3},new int[]{3,5,3},new int[]{0,11,0},new int[]{3,5,3},new int[]{2,5,3},new int[]{0,0,13},new int[]{2,3,3},new int[]{0,10,0},new int[]{0,0,11} };

    string[][] oneandone_pak_5 = new string[][] {new string[]{"England","Pakistan"},new string[] { "Pakistan", "Sri Lanka" },new string[]{"Pakistan", "Sri Lanka", "India"},new string[]{"Australia","Pakistan"},new string[]{"Pakistan","India"},new string[]{"bbl"},new string[]{"Pakistan","Bangladesh"},new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// Same as variant 2 except that row 7 is "WC-50". Both keep {0,0,10} for that row.
    /// </summary>
    int[][] oneandone_pak_5_tour = new int[][] {new int[]{3,5,3},new int[]{3,5,3},new int[]{0,0,7},new int[]{3,5,3},new int[]{2,5,3},new int[]{0,0,13},new int[]{2,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_pak_6 = new string[][] {new string[]{"Pakistan","Zimbabwe"},new string[] { "Pakistan", "Ireland" },new string[]{"New Zealand","Pakistan"},new string[]{"South Africa","Pakistan"},new string[]{"Afghanistan","Pakistan" },new string[]{"bbl"},new string[]{"West Indies","Pakistan"},new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_pak_6_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{3,5,3},new int[]{3,5,3},new int[]{1,0,3},new int[]{0,0,13},new int[]{3,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    // ******* ENGLAND ********

    string[][] oneandone_eng_1 = new string[][] {new string[]{"England","South Africa" },new string[] { "India", "England" },new string[]{"England","West Indies"},new string[]{"New Zealand","England"},new string[]{"Sri Lanka","England"},new string[]{"England","Australia" },new string[]{"bbl"},new string[]{"England","Australia","India" },new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// England variant 1 has ten rows. Row 6 is "bbl" and row 7 is a three-team fixture, so when
    /// "bbl" is passed as currentTourName the result is "oneandone8".
    /// </summary>
    int[][] oneandone_eng_1_tour = new int[][] {new int[]{3,5,3},new int[]{5,3,3},new int[]{0,3,3},new int[]{0,5,3},new int[]{0,3,3},new int[]{5,5,3},new int[]{0,0,10},new int[]{0,0,7},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_eng_2 = new string[][] {new string[]{"South Africa", "England" },new string[] { "India", "England" },new string[]{"West Indies","England"},new string[]{"England","New Zealand"},new string[]{"England","Sri Lanka"},new string[]{"Australia","England" },new string[]{"bbl"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Variant 2 goes from "bbl" (row 6) straight to "WC-20" (row 7), so when "bbl" is passed as
    /// currentTourName the event name "WC-20" is returned instead of a "oneandone" id.
    /// </summary>
    int[][] oneandone_eng_2_tour = new int[][] {new int[]{3,5,3},new int[]{5,3,3},new int[]{0,3,3},new int[]{0,5,3},new int[]{0,3,3},new int[]{5,5,3},new int[]{0,0,10},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_eng_3 = new string[][] {new string[]{"England","Sri Lanka" },new string[] { "England", "Pakistan" },new string[]{"England","West Indies"},new string[]{"Bangladesh","England" },new string[]{"New Zealand","England"},new string[]{"England","Ireland"},new string[]{"bbl"},new string[]{"Australia","England","New Zealand"},new string[]{"Pakistan","England"},new string[]{"ipl"} };
    /// <summary>
    /// Variant 3 has no World Cup row. Its row 7 names Australia, England and New Zealand, so
    /// getOneAndOneTeamId gives Australia and England.
    /// </summary>
    int[][] oneandone_eng_3_tour = new int[][] {new int[]{3,0,0},new int[]{3,3,3},new int[]{2,0,0},new int[]{2,3,3},new int[]{3,0,0},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,7},new int[]{0,3,3},new int[]{0,0,11} };

    string[][] oneandone_eng_4= new string[][] {new string[]{"England","South Africa" },new string[] { "India", "England" },new string[]{"England","West Indies"},new string[]{"New Zealand","England"},new string[]{"Sri Lanka","England"},new string[]{"England","Australia" },new string[]{"bbl"},new string[]{"England","Australia","India" },new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Same fixtures and slot counts as variant 1 except that row 8 is "WC-20".
    /// </summary>
    int[][] oneandone_eng_4_tour = new int[][] {new int[]{3,5,3},new int[]{5,3,3},new int[]{0,3,3},new int[]{0,5,3},new int[]{0,3,3},new int[]{5,5,3},new int[]{0,0,10},new int[]{0,0,7},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_eng_5 = new string[][] {new string[]{"South Africa", "England" },new string[] { "India", "England" },new string[]{"West Indies","England"},new string[]{"England","New Zealand"},new string[]{"England","Sri Lanka"},new string[]{"Australia","England" },new string[]{"bbl"},new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// Same fixtures and slot counts as variant 2 except that row 7 is "WC-50".
    /// </summary>
    int[][] oneandone_eng_5_tour = new int[][] {new int[]{3,5,3},new int[]{5,3,3},new int[]{0,3,3},new int[]{0,5,3},new int[]{0,3,3},new int[]{5,5,3},new int[]{0,0,10},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_eng_6 = new string[][] {new string[]{"England", "Afghanistan" },new string[] { "England", "Bangladesh" },new string[]{"England","New Zealand"},new string[]{"Sri Lanka","England"},new string[]{"West Indies","England"},new string[]{"Pakistan","England"},new string[]{"Ireland","England"},new string[]{"bbl"},new string[]{"England","Zimbabwe"},new string[]{"WC-20"},new string[]{"ipl"}};
    /// <summary>
    /// Variant 6 has eleven rows. Ireland against England (row 6) comes before "bbl", so the "bbl"
    /// row is index 7 here.
    /// </summary>
    int[][] oneandone_eng_6_tour = new int[][] { new int[] { 1, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 2, 0, 0 }, new int[] { 3, 0, 0 }, new int[] { 2, 0, 0 }, new int[] { 3, 0, 0 }, new int[] { 0, 3, 3 }, new int[] { 0, 0, 10 }, new int[] { 0, 3, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 } };
    
    // ******* New Zealand ********
    string[][] oneandone_newzland_1 = new string[][] {new string[]{"New Zealand","Sri Lanka" },new string[] { "New Zealand", "Ireland" },new string[]{"New Zealand","Australia"},new string[]{"India","New Zealand"},new string[]{"West Indies","New Zealand"},new string[]{"bbl"},new string[]{"New Zealand","South Africa"},new string[]{"WC-50"},new string[]{"ipl"}  };
    /// <summary>
    /// The New Zealand slot arrays are named oneandone_nz_k, while their fixture lists are
    /// oneandone_newzland_k. nextOneAndOneTourName pairs the two by the same k.
    /// </summary>
    int[][] oneandone_nz_1_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{2,3,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{3,5,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_newzland_2 = new string[][] {new string[]{"Sri Lanka","New Zealand" },new string[] { "Ireland", "New Zealand" },new string[]{"Australia","New Zealand"},new string[]{"New Zealand","India"},new string[]{"New Zealand","West Indies"},new string[]{"bbl"},new string[]{"South Africa","New Zealand"},new string[]{"WC-20"},new string[]{"ipl"}  };
    int[][] oneandone_nz_2_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{2,3,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{3,5,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_newzland_3 = new string[][] {new string[]{"Afghanistan","New Zealand"},new string[] { "Zimbabwe", "New Zealand" },new string[]{"Bangladesh","New Zealand"},new string[]{"Pakistan","New Zealand" },new string[]{"bbl"},new string[]{"England", "New Zealand"},new string[]{"England", "New Zealand", "SouthAfrica"},new string[]{"ipl"} };
    /// <summary>
    /// Row 6 lists England, New Zealand and "SouthAfrica"; only the first two are read by
    /// getOneAndOneTeamId.
    /// </summary>
    int[][] oneandone_nz_3_tour = new int[][] {new int[]{1,3,3},new int[]{2,3,3},new int[]{2,3,3},new int[]{3,3,3},new int[]{0,0,10},new int[]{2,5,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_newzland_4 = new string[][] {new string[]{"New Zealand","Sri Lanka" },new string[] { "New Zealand", "Ireland" },new string[]{"New Zealand","Australia"},new string[]{"India","New Zealand"},new string[]{"West Indies","New Zealand"},new string[]{"bbl"},new string[]{"New Zealand","South Africa"},new string[]{"WC-20"},new string[]{"ipl"}  };
    int[][] oneandone_nz_4_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{2,3,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{3,5,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_newzland_5 = new string[][] {new string[]{"Sri Lanka","New Zealand" },new string[] { "Ireland", "New Zealand" },new string[]{"Australia","New Zealand"},new string[]{"New Zealand","India"},new string[]{"New Zealand","West Indies"},new string[]{"bbl"},new string[]{"South Africa","New Zealand"},new string[]{"WC-50"},new string[]{"ipl"}  };
    /// <summary>
    /// The slot counts of variants 1, 2, 4 and 5 are the same row for row. Those fixture lists
    /// differ only in home order and in "WC-50" or "WC-20".
    /// </summary>
    int[][] oneandone_nz_5_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{2,3,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{3,5,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_newzland_6 = new string[][] {new string[]{"New Zealand","Afghanistan"},new string[] { "New Zealand", "Zimbabwe" },new string[]{"New Zealand","Bangladesh"},new string[]{"New Zealand","Pakistan"},new string[]{"bbl"},new string[]{"New Zealand", "England","Australia"},new string[]{"New Zealand", "England"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Row 5 names three teams and is followed by a two-team row, so either can come after a "bbl"
    /// at row 4.
    /// </summary>
    int[][] oneandone_nz_6_tour = new int[][] {new int[]{1,3,3},new int[]{2,3,3},new int[]{2,3,3},new int[]{3,3,3},new int[]{0,0,10},new int[]{0,0,13},new int[]{2,5,3},new int[]{0,0,13},new int[]{0,0,11} };

    // ******* Sri Lanka ********

    string[][] oneandone_sl_1 = new string[][] {new string[]{"New Zealand","Sri Lanka"},new string[] { "Sri Lanka", "Ireland" },new string[]{"Sri Lanka","Australia"},new string[]{"India","Sri Lanka"},new string[]{"West Indies","Sri Lanka"},new string[]{"bbl"},new string[]{ "Sri Lanka","South Africa"},new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// Sri Lanka variant 1 puts "bbl" at row 5 with {0,0,10}. Variant 2 uses {0,0,11} for the same
    /// row.
    /// </summary>
    int[][] oneandone_sl_1_tour = new int[][] {new int[]{2,3,3},new int[]{0,3,3},new int[]{3,5,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{3,3,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_sl_2 = new string[][] {new string[]{"Sri Lanka","New Zealand"},new string[] { "Ireland", "Sri Lanka" },new string[]{"Australia","Sri Lanka"},new string[]{"Sri Lanka","India"},new string[]{"Sri Lanka","West Indies"},new string[]{"bbl"},new string[]{"South Africa","Sri Lanka"},new string[]{"WC-20"},new string[]{"ipl"}  };
    int[][] oneandone_sl_2_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{2,3,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,11},new int[]{3,5,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_sl_3 = new string[][] {new string[]{"Afghanistan","Sri Lanka" },new string[] { "Zimbabwe", "Sri Lanka" },new string[]{"Bangladesh","Sri Lanka"},new string[]{"Pakistan","Sri Lanka"},new string[]{"bbl"},new string[]{"England","Sri Lanka" },new string[]{"ipl"} };
    /// <summary>
    /// Seven rows, the shortest list here. "bbl" is row 4 and is followed by England against Sri
    /// Lanka, so when "bbl" is passed as currentTourName the result is "oneandone6".
    /// </summary>
    int[][] oneandone_sl_3_tour = new int[][] {new int[]{1,3,3},new int[]{2,3,3},new int[]{2,3,3},new int[]{3,3,3},new int[]{0,0,11},new int[]{3,5,3},new int[]{0,0,11} };

    string[][] oneandone_sl_4 = new string[][] {new string[]{ "New Zealand","Sri Lanka"},new string[] { "Sri Lanka", "Ireland" },new string[]{"Sri Lanka","Australia"},new string[]{"India","Sri Lanka"},new string[]{"West Indies","Sri Lanka"},new string[]{"bbl"},new string[]{"Sri Lanka","South Africa"},new string[]{"WC-20"},new string[]{"ipl"}  };
    int[][] oneandone_sl_4_tour = new int[][] {new int[]{2,3,3},new int[]{0,3,3},new int[]{3,5,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{3,3,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_sl_5 = new string[][] {new string[]{"Sri Lanka","New Zealand"},new string[] { "Ireland", "Sri Lanka" },new string[]{"Australia","Sri Lanka"},new string[]{"Sri Lanka","India"},new string[]{"Sri Lanka","West Indies"},new string[]{"bbl"},new string[]{"South Africa","Sri Lanka"},new string[]{"WC-50"},new string[]{"ipl"}  };
    /// <summary>
    /// Same slot counts as variant 2 row for row. The fixture lists differ only in "WC-50" against
    /// "WC-20".
    /// </summary>
    int[][] oneandone_sl_5_tour = new int[][] {new int[]{2,3,3},new int[]{1,3,3},new int[]{2,3,3},new int[]{3,5,3},new int[]{2,3,3},new int[]{0,0,11},new int[]{3,5,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_sl_6 = new string[][] {new string[]{ "Sri Lanka","Afghanistan" },new string[] { "Sri Lanka", "Zimbabwe" },new string[]{"Sri Lanka","Bangladesh"},new string[]{"Sri Lanka","Pakistan"},new string[]{"bbl"},new string[]{"Sri Lanka", "Bangladesh","India"},new string[]{"WC-20"},new string[]{"ipl"}};
    /// <summary>
    /// Row 5 is a three-team fixture with its only playable slot at index 2, with 10 matches.
    /// </summary>
    int[][] oneandone_sl_6_tour = new int[][] {new int[]{1,3,3},new int[]{2,3,3},new int[]{2,3,3},new int[]{3,3,3},new int[]{0,0,11},new int[]{0,0,10},new int[]{0,0,13},new int[]{0,0,11} };

    //******* West Indies ********

    string[][] oneandone_wi_1 = new string[][] {new string[]{"West Indies","Bangladesh" },new string[] { "New Zealand", "West Indies" },new string[]{"West Indies","Pakistan"},new string[]{"India","West Indies"},new string[]{"West Indies","Sri Lanka"},new string[]{"bbl"} ,new string[]{"West Indies","Australia"}, new string[]{"WC-50"},new string[]{"ipl"}};
    /// <summary>
    /// West Indies variant 1. Variants 1 and 4 differ only in the World Cup row name, and so do
    /// variants 2 and 5.
    /// </summary>
    int[][] oneandone_wi_1_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{2,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{0,3,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_wi_2 = new string[][] {new string[]{"Bangladesh","West Indies"},new string[] { "West Indies", "New Zealand" },new string[]{"Pakistan","West Indies"},new string[]{"West Indies","India"},new string[]{"Sri Lanka","West Indies"},new string[]{"bbl"}, new string[]{"Australia","West Indies"} ,new string[]{"WC-20"},new string[]{"ipl"}};
    int[][] oneandone_wi_2_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{3,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{0,3,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_wi_3 = new string[][] {new string[]{"England","West Indies" },new string[] { "Ireland", "West Indies" },new string[]{"South Africa","West Indies"},new string[]{"West Indies","Zimbabwe"},new string[]{"bbl"} ,new string[]{"India","West Indies","Sri Lanka" },new string[]{"Australia","West Indies"},new string[]{"ipl"}};
    /// <summary>
    /// Row 1 ("Ireland","West Indies") is {1,3,1}, so slots 0 and 2 each hold a single match.
    /// </summary>
    int[][] oneandone_wi_3_tour = new int[][] {new int[]{3,5,3},new int[]{1,3,1},new int[]{3,3,3},new int[]{2,3,3},new int[]{0,0,13},new int[]{0,0,10},new int[]{2,0,0},new int[]{0,0,11} };

    string[][] oneandone_wi_4 = new string[][] {new string[]{"West Indies","Bangladesh" },new string[] { "New Zealand", "West Indies" },new string[]{"West Indies","Pakistan"},new string[]{"India","West Indies"},new string[]{"West Indies","Sri Lanka"},new string[]{"bbl"} ,new string[]{"West Indies","Australia"}, new string[]{"WC-20"},new string[]{"ipl"}};
    int[][] oneandone_wi_4_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{2,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{0,3,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_wi_5 = new string[][] {new string[]{"Bangladesh","West Indies" },new string[] { "West Indies", "New Zealand" },new string[]{"Pakistan","West Indies"},new string[]{"West Indies","India"},new string[]{"Sri Lanka","West Indies"},new string[]{"bbl"},new string[]{"Australia","West Indies"}, new string[]{"WC-50"},new string[]{"ipl"}};
    int[][] oneandone_wi_5_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{3,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{0,3,3},new int[]{0,0,13},new int[]{0,0,11} };

    string[][] oneandone_wi_6 = new string[][] {new string[]{"West Indies","England" },new string[] { "West Indies", "Ireland" },new string[]{"West Indies","South Africa"},new string[]{"Zimbabwe","West Indies"},new string[]{"bbl"},new string[]{"Australia","West Indies","England" },new string[]{"West Indies","Australia"},new string[]{"WC-20"},new string[]{"ipl"}};
    /// <summary>
    /// Row 1 here is {1,1,3}: one-match slots 0 and 1, then slot 2 with 3 matches.
    /// </summary>
    int[][] oneandone_wi_6_tour = new int[][] {new int[]{3,5,3},new int[]{1,1,3},new int[]{3,3,3},new int[]{2,3,3},new int[]{0,0,10},new int[]{0,0,13},new int[]{2,0,0},new int[]{0,0,10},new int[]{0,0,11} };
    
    // ********* BANGLADESH *******

    string[][] oneandone_bang_1 = new string[][] {new string[]{"West Indies","Bangladesh"},new string[] { "New Zealand", "Bangladesh" },new string[]{"Bangladesh","Pakistan"},new string[]{"India","Bangladesh"},new string[]{"Bangladesh","Sri Lanka"},new string[]{"bbl"},new string[]{"Bangladesh" , "Australia" },new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// Bangladesh variant 1. Variants 1 and 4, and 2 and 5, have the same slot counts and differ
    /// only in the World Cup row name.
    /// </summary>
    int[][] oneandone_bang_1_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{3,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,13},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_bang_2 = new string[][] {new string[]{"Bangladesh","West Indies"},new string[] { "Bangladesh", "New Zealand" },new string[]{"Pakistan","Bangladesh"},new string[]{"Bangladesh","India"},new string[]{"Sri Lanka","Bangladesh"},new string[]{"bbl"}, new string[]{"Australia","Bangladesh"} ,new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_bang_2_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{3,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,13},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_bang_3 = new string[][] {new string[]{"England","Bangladesh" },new string[] { "Ireland", "Bangladesh" },new string[]{"South Africa","Bangladesh"},new string[]{"Bangladesh","Zimbabwe"},new string[]{"bbl"},new string[]{"Asia Cup"},new string[]{"Australia","Bangladesh" },new string[]{"ipl"} };
    /// <summary>
    /// Row 5 is "Asia Cup" right after "bbl", so when "bbl" is passed as currentTourName the result
    /// is "Asia Cup", not a "oneandone" id.
    /// </summary>
    int[][] oneandone_bang_3_tour = new int[][] { new int[] { 3, 5, 3 }, new int[] { 1, 1, 3 }, new int[] { 2, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 0, 0, 10 }, new int[] { 0, 0, 11 }, new int[] { 2, 0, 0 }, new int[] { 0, 0, 11}};
    
    string[][] oneandone_bang_4 = new string[][] {new string[]{"West Indies","Bangladesh"},new string[] { "New Zealand", "Bangladesh" },new string[]{"Bangladesh","Pakistan"},new string[]{"India","Bangladesh"},new string[]{"Bangladesh","Sri Lanka"},new string[]{"bbl"},new string[]{"Bangladesh" , "Australia" },new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_bang_4_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{3,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,13},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_bang_5 = new string[][] {new string[]{"Bangladesh","West Indies"},new string[] { "Bangladesh", "New Zealand" },new string[]{"Pakistan","Bangladesh"},new string[]{"Bangladesh","India"},new string[]{"Sri Lanka","Bangladesh"},new string[]{"bbl"}, new string[]{"Australia","Bangladesh"} ,new string[]{"WC-50"},new string[]{"ipl"} };
    int[][] oneandone_bang_5_tour = new int[][] {new int[]{3,3,3},new int[]{3,3,3},new int[]{3,5,3},new int[]{2,5,3},new int[]{2,3,3},new int[]{0,0,13},new int[]{0,3,3},new int[]{0,0,10},new int[]{0,0,11} };

    string[][] oneandone_bang_6 = new string[][] {new string[]{"Bangladesh","England" },new string[] { "Bangladesh", "Ireland" },new string[]{"Bangladesh","South Africa"},new string[]{"Zimbabwe","Bangladesh"},new string[]{"bbl"},new string[]{"Bangladesh","Zimbabwe","Sri Lanka" },new string[]{"Bangladesh","Australia"},new string[]{"WC-20"},new string[]{"ipl"} };
    /// <summary>
    /// Row 5 names Bangladesh, Zimbabwe and Sri Lanka with {0,0,11}; getOneAndOneTeamId returns {8,
    /// 9} for it.
    /// </summary>
    int[][] oneandone_bang_6_tour = new int[][] { new int[] { 3, 5, 3 }, new int[] { 1, 1, 3 }, new int[] { 2, 3, 3 }, new int[] { 3, 3, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 }, new int[] { 2, 0, 0 }, new int[] { 0, 0, 10 }, new int[] { 0, 0, 11}};

    //********* Zimbabwe ********
    string[][] oneandone_zimb_1 = new string[][] {new string[]{"Zimbabwe","Bangladesh"},new string[] { "Zimbabwe", "West Indies" },new string[]{"Zimbabwe","Sri Lanka"},new string[]{"Zimbabwe","India"},new string[]{"Zimbabwe","Afghanistan"},new string[]{"bbl"},new string[]{"Australia", "South Africa", "Zimbabwe" } ,new string[]{"Zimbabwe","South Africa" },new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// In Zimbabwe variant 1, row 6 names Australia, South Africa and Zimbabwe, so
    /// getOneAndOneTeamId returns {0, 1} for it. Row 7 {1,3,0} ends that series after slot 1.
    /// </summary>
    int[][] oneandone_zimb_1_tour = new int[][] { new int[] { 3, 3, 3 }, new int[] { 3, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 0, 5, 3 }, new int[] { 3, 5, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 }, new int[] { 1, 3, 0 }, new int[] { 0, 0, 10 }, new int[] { 0, 0, 11 } };

    string[][] oneandone_zimb_2 = new string[][] {new string[]{"Bangladesh","Zimbabwe" },new string[] { "West Indies", "Zimbabwe" },new string[]{"Sri Lanka","Zimbabwe"},new string[]{"India","Zimbabwe"},new string[]{"Afghanistan","Zimbabwe"},new string[]{"bbl"},new string[]{"Australia", "South Africa", "Zimbabwe" } ,new string[]{"South Africa","Zimbabwe" },new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_zimb_2_tour = new int[][] { new int[] { 3, 3, 3 }, new int[] { 3, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 0, 5, 3 }, new int[] { 3, 5, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 }, new int[] { 1, 3, 0 }, new int[] { 0, 0, 10 }, new int[] { 0, 0, 11 } };

    string[][] oneandone_zimb_3 = new string[][] {new string[]{"Zimbabwe","Bangladesh" },new string[] { "Zimbabwe", "West Indies" },new string[]{"Zimbabwe","Sri Lanka"},new string[]{"Zimbabwe","India"},new string[]{"Zimbabwe","Afghanistan"},new string[]{"bbl"},new string[]{"Australia", "South Africa", "Zimbabwe" } ,new string[]{"Zimbabwe","South Africa" },new string[]{"ipl"}  };
    /// <summary>
    /// Variant 3 has no World Cup row. Its first eight slot rows match the other Zimbabwe variants,
    /// and the final "ipl" row is {0,0,11}.
    /// </summary>
    int[][] oneandone_zimb_3_tour = new int[][] { new int[] { 3, 3, 3 }, new int[] { 3, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 0, 5, 3 }, new int[] { 3, 5, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 }, new int[] { 1, 3, 0 }, new int[] { 0, 0, 11 } };

    string[][] oneandone_zimb_4 = new string[][] {new string[]{"Bangladesh","Zimbabwe" },new string[] { "West Indies", "Zimbabwe" },new string[]{"Sri Lanka","Zimbabwe"},new string[]{"India","Zimbabwe"},new string[]{"Afghanistan","Zimbabwe"},new string[]{"bbl"},new string[]{"Australia", "South Africa", "Zimbabwe" } ,new string[]{"South Africa","Zimbabwe" },new string[]{"WC-20"},new string[]{"ipl"} };
    int[][] oneandone_zimb_4_tour = new int[][] { new int[] { 3, 3, 3 }, new int[] { 3, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 0, 5, 3 }, new int[] { 3, 5, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 }, new int[] { 1, 3, 0 }, new int[] { 0, 0, 10 }, new int[] { 0, 0, 11 } };

    string[][] oneandone_zimb_5 = new string[][] {new string[]{"Zimbabwe","Bangladesh"},new string[] { "Zimbabwe", "West Indies" },new string[]{"Zimbabwe","Sri Lanka"},new string[]{"Zimbabwe","India"},new string[]{"Zimbabwe","Afghanistan"},new string[]{"bbl"},new string[]{"Australia", "South Africa", "Zimbabwe" } ,new string[]{"Zimbabwe","South Africa" },new string[]{"WC-50"},new string[]{"ipl"} };
    /// <summary>
    /// Variants 1 and 5 are the same in both the fixture list and the slot counts, so cid % 6 of 0
    /// or 4 gives the same schedule.
    /// </summary>
    int[][] oneandone_zimb_5_tour = new int[][] { new int[] { 3, 3, 3 }, new int[] { 3, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 0, 5, 3 }, new int[] { 3, 5, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 }, new int[] { 1, 3, 0 }, new int[] { 0, 0, 10 }, new int[] { 0, 0, 11 } };

    string[][] oneandone_zimb_6 = new string[][] {new string[]{"Bangladesh","Zimbabwe" },new string[] { "West Indies", "Zimbabwe" },new string[]{"Sri Lanka","Zimbabwe"},new string[]{"India","Zimbabwe"},new string[]{"Afghanistan","Zimbabwe"},new string[]{"bbl"},new string[]{"Australia", "South Africa", "Zimbabwe" } ,new string[]{"South Africa","Zimbabwe" },new string[]{"WC-20"},new string[]{"ipl"}};
    /// <summary>
    /// Variants 2, 4 and 6 share one fixture list and one set of slot counts.
    /// </summary>
    int[][] oneandone_zimb_6_tour = new int[][] { new int[] { 3, 3, 3 }, new int[] { 3, 3, 3 }, new int[] { 2, 3, 3 }, new int[] { 0, 5, 3 }, new int[] { 3, 5, 3 }, new int[] { 0, 0, 13 }, new int[] { 0, 0, 11 }, new int[] { 1, 3, 0 }, new int[] { 0, 0, 10 }, new int[] { 0, 0, 11 } };

    int[] matchValue = new int[3];

    /// <summary>
    /// Returns the position of name in the table chosen by id ("country", "state", "ipl", "bbl" or
    /// "div"). At each position it matches the full name or the code, exactly and case-sensitively.
    /// An unknown name, or any other id, gives 0, the same as the first entry. For the country
    /// table, an unknown name therefore cannot be told from "Australia". Example: ("PAK",
    /// "country") stops at i = 4.
    /// </summary>
    public int getTeamId(string name, string id)
    {
        int val = 0;
        if (id == "country")
        {
            for (int i = 0; i < country.Length; i++)
            {
                // Name and code are tested at the same i, so the two arrays must share their
                // order. The loop runs to the length of the name array, so the code array must be
                // at least as long.
                if (country[i] == name || country_name_short[i] == name)
                {
                    val = i;
                    // Stopping at the first hit makes the earliest position win wherever a name or
                    // code repeats.
                    break;
                }
            }
        }
        else if (id == "state")
        {
            for (int i = 0; i < stateTeams.Length; i++)
            {
                if (stateTeams[i] == name || state_team_shortner[i] == name)
                {
                    val = i;
                    break;
                }
            }
        }
        else if (id == "ipl")
        {
            for (int i = 0; i < ipl_team_list.Length; i++)
            {
                if (ipl_team_list[i] == name || ipl_name_short[i] == name)
                {
                    val = i;
                    break;
                }
            }
        }
        else if (id == "bbl")
        {
            // The "bbl" kind searches aus_team_list. nextOneAndOneTourName uses the same word as
            // an event name in the fixture lists.
            for (int i = 0; i < aus_team_list.Length; i++)
            {
                if (aus_team_list[i] == name || aus_name_short[i] == name)
                {
                    val = i;
                    break;
                }
            }
        }
        else if (id == "div")
        {
            // For "div", field 3 of the profile chosen by currentProfile selects which pair of
            // division tables to search. The schedule methods read profileId instead.
            string cntry = _detail.selectProfile(_detail.currentProfile)[3];

            if (cntry != "IND")
            {
                for (int i = 0; i < new_names_div.Length; i++)
                {
                    if (new_names_div[i] == name || div_name_shortner[i] == name)
                    {
                        val = i;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < Idiv_name_shortner.Length; i++)
                {
                    if (Inew_names_div[i] == name || Idiv_name_shortner[i] == name)
                    {
                        val = i;
                        break;
                    }
                }
            }
        }
        
        return val;
    }

    /// <summary>
    /// Turns a country code or name into the full country name, so "NZ" becomes "New Zealand". A
    /// value that matches neither table comes back unchanged. The loop does not stop at a match, so
    /// a later match would replace an earlier one, but each value appears at only one position in
    /// these tables.
    /// </summary>
    private string getNewName(string val)
    {
        string newval = val;
        for (int i = 0; i < country.Length; i++)
        {
            if (val == country[i] || val == country_name_short[i])
            {
                newval = country[i];
            }
        }

        return newval;
    }

    /// <summary>
    /// Returns the country ids of the first two names in fixture row id of myTeam's schedule
    /// variant. Here id is a 0-based row index, while nextOneAndOneTourName takes a 1-based id.
    /// Example: "IND" with profile field 9 as 0 gives variant 1; id 1 gives {"England","India"} and
    /// the result {2, 3}. Row id must hold at least two names, because single-entry event rows have
    /// no index 1.
    /// </summary>
    public int[] getOneAndOneTeamId(string myTeam, int id)
    {
        // Both ids stay 0 when myTeam is not one of the ten countries with schedules, or when the
        // variant number matches no case.
        int[] teamID = new int[2]; 

        // Unity's bool conversion is false for a missing or destroyed component, so the lookup is
        // repeated here. That lets this method run before Start.
        if (!_detail)
        {
            _detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }

        // The variant key comes from field 9 of the profile at profileId, read through
        // stringtoint.
        int cid = stringtoint(_detail.selectProfile(_detail.profileId)[9]);

        // The switch compares full names only, so codes such as "IND" are expanded first.
        myTeam = getNewName(myTeam);

        switch (myTeam)
        {

            // Each country case picks the same-numbered fixture list for variants 1 to 6; the ten
            // cases differ only in which arrays they read.
            case "India":
                // cid % 6 + 1 maps the profile value onto variants 1 to 6: 0 gives 1, 5 gives 6, 6
                // gives 1 and 13 gives 2. In C# a negative cid such as -1 gives 0 here, which
                // matches no case.
                switch (cid % 6 + 1)
                {
                    case 1:
                        // Each name goes through getTeamId with "country", so a name that is not
                        // in the country table, such as an event name, comes back as 0.
                        teamID[0] = getTeamId(oneandone_ind_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_ind_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_ind_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_ind_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_ind_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_ind_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_ind_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_ind_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_ind_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_ind_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_ind_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_ind_6[id][1], "country");
                        break;
                }
                break;
            case "Australia":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_aus_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_aus_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_aus_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_aus_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_aus_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_aus_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_aus_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_aus_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_aus_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_aus_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_aus_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_aus_6[id][1], "country");
                        break;
                }
                break;
            case "South Africa":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_sa_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sa_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_sa_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sa_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_sa_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sa_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_sa_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sa_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_sa_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sa_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_sa_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sa_6[id][1], "country");
                        break;
                }
                break;
            case "Pakistan":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_pak_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_pak_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_pak_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_pak_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_pak_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_pak_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_pak_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_pak_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_pak_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_pak_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_pak_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_pak_6[id][1], "country");
                        break;
                }
                break;
            case "England":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_eng_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_eng_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_eng_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_eng_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_eng_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_eng_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_eng_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_eng_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_eng_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_eng_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_eng_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_eng_6[id][1], "country");
                        break;
                }
                break;
            case "New Zealand":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_newzland_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_newzland_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_newzland_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_newzland_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_newzland_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_newzland_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_newzland_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_newzland_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_newzland_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_newzland_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_newzland_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_newzland_6[id][1], "country");
                        break;
                }
                break;
            case "Sri Lanka":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_sl_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sl_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_sl_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sl_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_sl_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sl_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_sl_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sl_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_sl_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sl_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_sl_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_sl_6[id][1], "country");
                        break;
                }
                break;
            case "West Indies":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_wi_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_wi_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_wi_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_wi_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_wi_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_wi_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_wi_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_wi_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_wi_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_wi_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_wi_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_wi_6[id][1], "country");
                        break;
                }
                break;
            case "Bangladesh":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_bang_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_bang_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_bang_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_bang_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_bang_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_bang_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_bang_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_bang_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_bang_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_bang_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_bang_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_bang_6[id][1], "country");
                        break;
                }
                break;
            case "Zimbabwe":
                switch (cid % 6 + 1)
                {
                    case 1:
                        teamID[0] = getTeamId(oneandone_zimb_1[id][0], "country");
                        teamID[1] = getTeamId(oneandone_zimb_1[id][1], "country");
                        break;
                    case 2:
                        teamID[0] = getTeamId(oneandone_zimb_2[id][0], "country");
                        teamID[1] = getTeamId(oneandone_zimb_2[id][1], "country");
                        break;
                    case 3:
                        teamID[0] = getTeamId(oneandone_zimb_3[id][0], "country");
                        teamID[1] = getTeamId(oneandone_zimb_3[id][1], "country");
                        break;
                    case 4:
                        teamID[0] = getTeamId(oneandone_zimb_4[id][0], "country");
                        teamID[1] = getTeamId(oneandone_zimb_4[id][1], "country");
                        break;
                    case 5:
                        teamID[0] = getTeamId(oneandone_zimb_5[id][0], "country");
                        teamID[1] = getTeamId(oneandone_zimb_5[id][1], "country");
                        break;
                    case 6:
                        teamID[0] = getTeamId(oneandone_zimb_6[id][0], "country");
                        teamID[1] = getTeamId(oneandone_zimb_6[id][1], "country");
                        break;
                }
                break;
        }

        // A new two-element array is built on every call, so callers may keep or change it.
        return teamID;

    }

    /// <summary>
    /// Works out what follows in myTeam's schedule. It returns either "oneandone" plus a 1-based
    /// row number or an event name taken from the fixture list. id is the 1-based number of the
    /// current row and currentTourName its name. For fixtures, it first looks for another slot in
    /// the same row, then moves to the next row, writing the slot index and match count to
    /// PlayerPrefs. isdropplayer is read at slot indices 0 to 2, and a slot is usable only when its
    /// entry is "no".
    /// </summary>
    public string nextOneAndOneTourName(string myTeam, int id, string currentTourName, string[] isdropplayer)
    {
        // Stays string.Empty when the event search below reaches no following row.
        string retval = string.Empty;
        // Empty defaults that the switch replaces with the chosen variant's arrays; they stay
        // empty for a team without schedules.
        int[][] tarray = new int[0][];

        if (!_detail)
        {
            _detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }

        // Here cid is the slot index saved for the current series, not the variant key.
        // PlayerPrefs.GetInt gives 0 for a key never written, so a fresh profile starts at slot 0.
        int cid = PlayerPrefs.GetInt(_detail.profileId + "oneandoneId");
        // id is 1-based, so the row index is id - 1. An id of 0 or below is clamped to row 0.
        int curid = id - 1;
        if (curid < 0)
        {
            curid = 0;
        }
        // The variant key is computed as in getOneAndOneTeamId, from field 9 of the profile at
        // profileId.
        int cyId = stringtoint(_detail.selectProfile(_detail.profileId)[9]);

        myTeam = getNewName(myTeam);

        string[][] tarray1 = new string[0][];

        // tarray receives the slot counts and tarray1 the fixture rows of the same variant, so
        // index curid means the same fixture in both.
        switch (myTeam)
        {

            case "India":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_ind_1_tour;
                        tarray1 = oneandone_ind_1;
                        break;
                    case 2:
                        tarray = oneandone_ind_2_tour;
                        tarray1 = oneandone_ind_2;
                        break;
                    case 3:
                        tarray = oneandone_ind_3_tour;
                        tarray1 = oneandone_ind_3;
                        break;
                    case 4:
                        tarray = oneandone_ind_4_tour;
                        tarray1 = oneandone_ind_4;
                        break;
                    case 5:
                        tarray = oneandone_ind_5_tour;
                        tarray1 = oneandone_ind_5;
                        break;
                    case 6:
                        tarray = oneandone_ind_6_tour;
                        tarray1 = oneandone_ind_6;
                        break;
                }
                break;
            case "Australia":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_aus_1_tour;
                        tarray1 = oneandone_aus_1;
                        break;
                    case 2:
                        tarray = oneandone_aus_2_tour;
                        tarray1 = oneandone_aus_2;
                        break;
                    case 3:
                        tarray = oneandone_aus_3_tour;
                        tarray1 = oneandone_aus_3;
                        break;
                    case 4:
                        tarray = oneandone_aus_4_tour;
                        tarray1 = oneandone_aus_4;
                        break;
                    case 5:
                        tarray = oneandone_aus_5_tour;
                        tarray1 = oneandone_aus_5;
                        break;
                    case 6:
                        tarray = oneandone_aus_6_tour;
                        tarray1 = oneandone_aus_6;
                        break;
                }
                break;
            case "South Africa":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_sa_1_tour;
                        tarray1 = oneandone_sa_1;
                        break;
                    case 2:
                        tarray = oneandone_sa_2_tour;
                        tarray1 = oneandone_sa_2;
                        break;
                    case 3:
                        tarray = oneandone_sa_3_tour;
                        tarray1 = oneandone_sa_3;
                        break;
                    case 4:
                        tarray = oneandone_sa_4_tour;
                        tarray1 = oneandone_sa_4;
                        break;
                    case 5:
                        tarray = oneandone_sa_5_tour;
                        tarray1 = oneandone_sa_5;
                        break;
                    case 6:
                        tarray = oneandone_sa_6_tour;
                        tarray1 = oneandone_sa_6;
                        break;
                }
                break;
            case "Pakistan":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_pak_1_tour;
                        tarray1 = oneandone_pak_1;
                        break;
                    case 2:
                        tarray = oneandone_pak_2_tour;
                        tarray1 = oneandone_pak_2;
                        break;
                    case 3:
                        tarray = oneandone_pak_3_tour;
                        tarray1 = oneandone_pak_3;
                        break;
                    case 4:
                        tarray = oneandone_pak_4_tour;
                        tarray1 = oneandone_pak_4;
                        break;
                    case 5:
                        tarray = oneandone_pak_5_tour;
                        tarray1 = oneandone_pak_5;
                        break;
                    case 6:
                        tarray = oneandone_pak_6_tour;
                        tarray1 = oneandone_pak_6;
                        break;
                }
                break;
            case "England":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_eng_1_tour;
                        tarray1 = oneandone_eng_1;
                        break;
                    case 2:
                        tarray = oneandone_eng_2_tour;
                        tarray1 = oneandone_eng_2;
                        break;
                    case 3:
                        tarray = oneandone_eng_3_tour;
                        tarray1 = oneandone_eng_3;
                        break;
                    case 4:
                        tarray = oneandone_eng_4_tour;
                        tarray1 = oneandone_eng_4;
                        break;
                    case 5:
                        tarray = oneandone_eng_5_tour;
                        tarray1 = oneandone_eng_5;
                        break;
                    case 6:
                        tarray = oneandone_eng_6_tour;
                        tarray1 = oneandone_eng_6;
                        break;
                }
                break;
            // New Zealand is the one case where the slot array and the fixture list have different
            // name stems. Each nz_k is still paired with newzland_k.
            case "New Zealand":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_nz_1_tour;
                        tarray1 = oneandone_newzland_1;
                        break;
                    case 2:
                        tarray = oneandone_nz_2_tour;
                        tarray1 = oneandone_newzland_2;
                        break;
                    case 3:
                        tarray = oneandone_nz_3_tour;
                        tarray1 = oneandone_newzland_3;
                        break;
                    case 4:
                        tarray = oneandone_nz_4_tour;
                        tarray1 = oneandone_newzland_4;
                        break;
                    case 5:
                        tarray = oneandone_nz_5_tour;
                        tarray1 = oneandone_newzland_5;
                        break;
                    case 6:
                        tarray = oneandone_nz_6_tour;
                        tarray1 = oneandone_newzland_6;
                        break;
                }
                break;
            case "Sri Lanka":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_sl_1_tour;
                        tarray1 = oneandone_sl_1;
                        break;
                    case 2:
                        tarray = oneandone_sl_2_tour;
                        tarray1 = oneandone_sl_2;
                        break;
                    case 3:
                        tarray = oneandone_sl_3_tour;
                        tarray1 = oneandone_sl_3;
                        break;
                    case 4:
                        tarray = oneandone_sl_4_tour;
                        tarray1 = oneandone_sl_4;
                        break;
                    case 5:
                        tarray = oneandone_sl_5_tour;
                        tarray1 = oneandone_sl_5;
                        break;
                    case 6:
                        tarray = oneandone_sl_6_tour;
                        tarray1 = oneandone_sl_6;
                        break;
                }
                break;
            case "West Indies":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_wi_1_tour;
                        tarray1 = oneandone_wi_1;
                        break;
                    case 2:
                        tarray = oneandone_wi_2_tour;
                        tarray1 = oneandone_wi_2;
                        break;
                    case 3:
                        tarray = oneandone_wi_3_tour;
                        tarray1 = oneandone_wi_3;
                        break;
                    case 4:
                        tarray = oneandone_wi_4_tour;
                        tarray1 = oneandone_wi_4;
                        break;
                    case 5:
                        tarray = oneandone_wi_5_tour;
                        tarray1 = oneandone_wi_5;
                        break;
                    case 6:
                        tarray = oneandone_wi_6_tour;
                        tarray1 = oneandone_wi_6;
                        break;
                }
                break;
            case "Bangladesh":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_bang_1_tour;
                        tarray1 = oneandone_bang_1;
                        break;
                    case 2:
                        tarray = oneandone_bang_2_tour;
                        tarray1 = oneandone_bang_2;
                        break;
                    case 3:
                        tarray = oneandone_bang_3_tour;
                        tarray1 = oneandone_bang_3;
                        break;
                    case 4:
                        tarray = oneandone_bang_4_tour;
                        tarray1 = oneandone_bang_4;
                        break;
                    case 5:
                        tarray = oneandone_bang_5_tour;
                        tarray1 = oneandone_bang_5;
                        break;
                    case 6:
                        tarray = oneandone_bang_6_tour;
                        tarray1 = oneandone_bang_6;
                        break;
                }
                break;
            case "Zimbabwe":
                switch (cyId % 6 + 1)
                {
                    case 1:
                        tarray = oneandone_zimb_1_tour;
                        tarray1 = oneandone_zimb_1;
                        break;
                    case 2:
                        tarray = oneandone_zimb_2_tour;
                        tarray1 = oneandone_zimb_2;
                        break;
                    case 3:
                        tarray = oneandone_zimb_3_tour;
                        tarray1 = oneandone_zimb_3;
                        break;
                    case 4:
                        tarray = oneandone_zimb_4_tour;
                        tarray1 = oneandone_zimb_4;
                        break;
                    case 5:
                        tarray = oneandone_zimb_5_tour;
                        tarray1 = oneandone_zimb_5;
                        break;
                    case 6:
                        tarray = oneandone_zimb_6_tour;
                        tarray1 = oneandone_zimb_6;
                        break;
                }
                break;
        }

        // Stays true until a usable slot of the current row is found.
        bool isend = true;
        // Fixture rows, and single-entry rows other than these four events, take the slot path.
        // The four events take the row lookup in the else branch.
        if (currentTourName != "bbl" && currentTourName != "ipl" && currentTourName != "WC-50" && currentTourName != "WC-20")
        {
            for (int j = 0; j < tarray[curid].Length; j++)
            {
                if (tarray[curid][j] > 0)
                {
                    // Slots before the saved index are skipped, and the saved slot itself still
                    // qualifies. Example: row {0,5,3}, saved slot 1, all "no". Slot 0 has no
                    // matches and slot 1 passes, so slot 1 with 5 matches is saved. With saved
                    // slot 2, the same row yields slot 2 with 3 matches.
                    if (j >= cid && isdropplayer[j] == "no")
                    {
                        // Both keys are prefixed with profileId, so each profile keeps its own
                        // slot and match count.
                        PlayerPrefs.SetInt(_detail.profileId + "oneandoneId", j);
                        PlayerPrefs.SetInt(_detail.profileId + "oneandoneMCount", tarray[curid][j]);
                        isend = false;
                        break;
                    }
                }
            }

            if (!isend)
            {
                // The same row goes on, so the returned number is the id that was passed in.
                retval = "oneandone" + id;
            }
            else
            {
                // No usable slot is left in this row, so the next row decides. Every fixture list
                // ends with an "ipl" row, so for any earlier row curid + 1 is a valid index.
                if (tarray1[curid + 1].Length > 1)
                {
                    // If no slot of the next row is usable, nothing is written, and both keys keep
                    // their previous values even though the next row's number is still returned.
                    for (int j = 0; j < tarray[curid + 1].Length; j++)
                    {
                        if (tarray[curid + 1][j] > 0)
                        {
                            // The next series starts from its first slot that has matches and
                            // is not dropped, whatever slot was saved for the previous series.
                            if (isdropplayer[j] == "no")
                            {
                                PlayerPrefs.SetInt(_detail.profileId + "oneandoneId", j);
                                // The slot index and its match count both come from the next row.
                                PlayerPrefs.SetInt(_detail.profileId + "oneandoneMCount", tarray[curid + 1][j]);
                                break;
                            }
                        }
                    }
                    // id + 1 is the 1-based number of the next row, whose 0-based index is curid +
                    // 1.
                    retval = "oneandone" + (id + 1);
                }
                else
                {
                    // A single-entry next row is an event, so its name is returned as it stands.
                    // After id 6 in India variant 4, for example, "bbl" is returned.
                    retval = tarray1[curid + 1][0];
                }
            }
        }
        else
        {
            // This branch writes no PlayerPrefs keys; it only decides the name to return.
            if (currentTourName != "ipl")
            {
                // The returned id is the 1-based row index i + 1, as the bilateral path reads it.
                // In oneandone_ind_2, "bbl" is at index 6 and "Bangladesh, India" at index 7, so
                // "oneandone8" is returned.
                bool isfound = false;
                // The first row whose first entry equals the event name sets isfound, and the row
                // after it decides the result. If the name is not in the list, the loop ends
                // without setting retval.
                for (int i = 0; i < tarray1.Length; i++)
                {
                    if (tarray1[i][0] == currentTourName)
                    {
                        isfound = true;
                    }
                    else
                    {
                        if (isfound)
                        {
                            if (tarray1[i].Length > 1)
                            {
                                retval = "oneandone" + (i + 1);
                            }
                            else
                            {
                                // An event that follows an event is returned by name. In India
                                // variant 1, "WC-50" (row 7) is followed by "ipl", so "ipl" is
                                // returned.
                                retval = tarray1[i][0];
                            }
                            break;
                        }

                    }
                }
            }
            else
            {
                // After "ipl" the schedule wraps to the first row, returned as "oneandone1",
                // whatever variant is active.
                retval = "oneandone1";
            }
        }

        // Writes the PlayerPrefs values to storage on every path, including those that set
        // nothing.
        PlayerPrefs.Save();
        return retval;
    }

    /// <summary>
    /// Returns, as text, the country id of member id (1 to 3) of a three-country group built around
    /// the current tour's country. The group starts with that country and adds two neighbours from
    /// the country table, chosen by cid % 3. Each country name appears once in the table, so
    /// getTeamId on a name taken from country returns the position it came from.
    /// </summary>
    public string getTriSeriusTeam(int id)
    {

        // Entry 0 always holds the tour's own country; entries 1 and 2 hold the chosen neighbours.
        string[] retval = new string[3];

        if (!_detail)
        {
            _detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }

        // Uses the profile at currentProfile, unlike the profileId that the schedule methods read.
        string[] values = _detail.selectProfile(_detail.currentProfile);

        // cid % 3 picks the neighbour pattern below. A negative cid leaves a negative remainder,
        // which falls to the last branch of each group.
        int cid = stringtoint(values[9]);
        

        // Field 3 of the current tour is matched against the country names and codes. An unmatched
        // value yields 0, the Australia position.
        int countryId = getTeamId(_detail.getCurrentTour()[3], "country");
        // Positions 0 and 1 would go negative with the -1 and -2 offsets, so they use forward
        // offsets only. Above 1, the offsets reach +2. With remainder 0 the position must be at
        // most 13, and with remainder 1 at most 14, to stay inside the 16 entries.
        if (countryId > 1)
        {
            // Example: India (3) with cid 3 gives remainder 0, and the group India, Pakistan, Sri
            // Lanka (3, 4, 5).
            if (cid % 3 == 0)
            {
                retval[0] = country[countryId];
                retval[1] = country[countryId + 1];
                retval[2] = country[countryId + 2];
            }
            else if (cid % 3 == 1)
            {
                // Example: India with cid 4 gives India, Pakistan, England (3, 4, 2).
                retval[0] = country[countryId];
                retval[1] = country[countryId + 1];
                retval[2] = country[countryId - 1];
            }
            else
            {
                // Example: India with cid 5 gives India, South Africa, England (3, 1, 2).
                retval[0] = country[countryId];
                retval[1] = country[countryId - 2];
                retval[2] = country[countryId - 1];
            }
        }
        else
        {
            // Example: South Africa (1) with cid 0 gives South Africa, England, India (1, 2, 3).
            if (cid % 3 == 0)
            {
                retval[0] = country[countryId];
                retval[1] = country[countryId + 1];
                retval[2] = country[countryId + 2];
            }
            else if (cid % 3 == 1)
            {
                // Example: Australia (0) with cid 1 gives Australia, South Africa, India (0, 1,
                // 3).
                retval[0] = country[countryId];
                retval[1] = country[countryId + 1];
                retval[2] = country[countryId + 3];
            }
            else
            {
                // Example: South Africa (1) with cid 2 gives South Africa, India, Sri Lanka (1, 3,
                // 5). The largest index reached in this group is 1 + 4 = 5.
                retval[0] = country[countryId];
                retval[1] = country[countryId + 2];
                retval[2] = country[countryId + 4];
            }

        }

            // id picks the member, so it must be 1, 2 or 3. The name goes back through getTeamId,
            // so the result is that member's position as text, such as "2" for id 3 in the India,
            // Pakistan, England group.
            return getTeamId(retval[id - 1], "country").ToString();
    }

}
