/*
 * Lists the player's unplayed fixtures in a panel of slots, refreshed each time the panel is
 * enabled. displayData first hides every slot. It then maps the tournament id to the key used for
 * name and flag lookups and walks the fixture list. Each fixture involving the player's team whose
 * index 5 field is none fills the next slot. The date for that slot is read from the calender
 * table. Slots fill in fixture order until set1 runs out.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class fixtures : MonoBehaviour
{
    public GameObject[] set1;
    public Image[] flagset1, flagset2;
    public Text[] name1_fix, name2_fix, tourname, date;
    private MatchDetail detailObj;
    public GameObject teamNames_Obj, flagList_Obj;
    public Text matchDay;

    private void OnEnable()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();

        displayData();
    }

    private void displayData()
    {
        for(int i = 0; i < set1.Length; i++)
        {
            set1[i].SetActive(false);
        }
        int matchPos = 0;
        string myTeam = detailObj.getMyteamName();
		// Element 1 of getCurrentTour is the tournament id. Below it is mapped to div, state, ipl,
		// bbl or country, and ids not listed, the world cup ids among them, become country.
		string tourname = detailObj.getCurrentTour()[1];
		if (tourname == "div3" || tourname == "div2" || tourname == "div1")
		{
			tourname = "div";

		}
		else if (tourname == "div3_u19" || tourname == "div2_u19" || tourname == "div1_u19")
		{
			tourname = "state";
		}
		else if (tourname == "div3_u19" || tourname == "div2_u19" || tourname == "div1_u19" || tourname == "state" || tourname == "state_div1" || tourname == "state_div2" || tourname == "state_div3" || tourname == "state_test" || tourname == "state_odi" || tourname == "state_t20" || tourname == "state_div1_odi")
		{
			tourname = "state";
		}
		else if (tourname == "ipl" || tourname == "ipl_div1" || tourname == "ipl_div2" || tourname == "ipl_div3")
		{
			tourname = "ipl";
		}
		else if (tourname == "bbl")
		{
			tourname = "bbl";
		}
		else
		{
			tourname = "country";
		}

		ArrayList tab = detailObj.fixtureObj.getUpdatedfixture();
        for (int i = 0; i < tab.Count; i++)
        {
            
            // Indexes 3 and 4 of each fixture row hold the team codes, and index 2 holds the match
            // id.
            string[] infoMain = (string[])tab[i];
            // Fixture team codes are parsed here with no fallback, so a code that is not a number
            // throws.
            int id1 = int.Parse(infoMain[3]);
            int id2 = int.Parse(infoMain[4]);
			string t1Name = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tourname, id1, 1);
			string t2Name = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tourname, id2, 1);
			string t1ShortName = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tourname, id1, 2);
			string t2ShortName = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tourname, id2, 2);
			// The player's team can match either the full or the short name of either side.
			if (myTeam == t1Name || myTeam == t2Name || myTeam == t1ShortName || myTeam == t2ShortName)
            {
                // Only fixtures whose index 5 field is none are listed.
                if(infoMain[5] == "none")
                {
                    // Matching fixtures beyond the number of slots are left out.
                    if (matchPos < set1.Length)
                    {
                        set1[matchPos].SetActive(true);
                        flagset1[matchPos].sprite = flagList_Obj.GetComponent<flagandjersyDetail>().getFlag(tourname, id1, 0);
                        flagset2[matchPos].sprite = flagList_Obj.GetComponent<flagandjersyDetail>().getFlag(tourname, id2, 0);
						name1_fix[matchPos].text = t1ShortName;
						name2_fix[matchPos].text = t2ShortName;
                        // Each filled slot's tournament label copies the matchDay text.
                        this.tourname[matchPos].text = matchDay.text;
                        // The where value also carries a condition on match_id taken from index 2
                        // of the fixture row.
                        ArrayList calenderDa = detailObj.ReadFullTable("calender", "*", "Profile_id", "=", detailObj.currentProfile + "' And match_id = '" + infoMain[2].ToString());

                        // With no calender row, the slot's date text keeps whatever it showed
                        // before.
                        if (calenderDa.Count > 0)
                        {
                            string[] callenderInfoArr = (string[])calenderDa[0];
                            date[matchPos].text = "Date : "+ callenderInfoArr[2];
                        }
                        matchPos++;
                    } 
                }
            }
        }
    }

}
