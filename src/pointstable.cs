/*
 * Shows the standings built by arrangeTeams in a panel of display slots. OnEnable runs getData and
 * arrangeDetails on the shared MatchDetail object, then calls desplayDetails with Group A and
 * fills the header texts. desplayDetails has three layouts. The championsleague id with eight rows
 * shows one four-team group. A table of fewer than fifteen rows is listed in sorted order.
 * Otherwise, the four fixed groups are shown in turn. getDisplayName turns the saved tournament id
 * into a readable label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class pointstable : arrangeTeams
{
    public Image[] flags_show;
    public Text[] name_show, played_show, win_show, loss_show, tie_show, points_show;
    public GameObject[] slots;
    public GameObject _points;
    public Text tourName;
    public Text SeasonYear;
    public Text coin_count;
    private List<string> groupOptions = new List<string>();
    /// <summary>
    /// Fixed team ids for each group, looked up among the country names; desplayDetails replaces
    /// the first two lists for the champions league.
    /// </summary>
    private int[] g1Team_id = new int[4] {0,1,8,9};
    private int[] g2Team_id = new int[4] { 2, 3, 12,13 };
    private int[] g3Team_id = new int[4] { 4, 5, 10,11 };
    private int[] g4Team_id = new int[4] { 6, 7, 14,15 };

    

    private void OnEnable()
    {
        // Both inherited calls work on this object, and getData must run first because
        // arrangeDetails reads the arrays it allocates.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        getData(detailObj);
        arrangeDetails();
        desplayDetails("Group A");
        // A Unity object tests false when it is unassigned or destroyed, so each of these header
        // texts can be left empty.
        if (coin_count)
        {
            // The coin display shows the sum of both cash fields of the inventory.
            coin_count.text = (detailObj.myInventry.cash_common + detailObj.myInventry.Cash).ToString();
        }
        if (tourName)
        {
            tourName.text = detailObj.nameForSave();
        }
        if (SeasonYear)
        {
            // Index 10 of the profile row is shown as the season year; acceptphunishment raises
            // this field by one.
            SeasonYear.text = detailObj.selectProfile(detailObj.currentProfile)[10];
        }
        // Replaces the nameForSave text set above with the label from getDisplayName.
        tourName.text = getDisplayName();
    }

    /// <summary>
    /// Fills display slots from index 0 upward; apply counts the slots filled so far and is the
    /// index of the next one.
    /// </summary>
    private void desplayDetails(string Group)
    {
        int apply = 0;
        // getPointsTot gives championsleague 8 rows, so this branch applies to that tournament.
        // Its groups are the two four-team lists set below.
        if (pointsCount == 8 && detailObj.getCurrentTour()[1]== "championsleague")
        {
           
            g1Team_id = new int[4] { 0, 1, 4, 6 };
            g2Team_id = new int[4] { 2, 3, 5, 8 };

            // Group team ids are always looked up among the country names, whatever tour_id holds.
            string tour_name = "country";
            if (Group == "Group A")
            {
                // The outer loop walks the sorted rows, so the group's teams appear in points
                // order. Each row is compared with all four group ids by full or short name.
                for (int teamId = 0; teamId < teamNames.Length; teamId++)
                {
                    for (int tourcount = 0; tourcount < g1Team_id.Length; tourcount++)
                    {
                        string teamNameFull = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g1Team_id[tourcount], 1);
                        string teamNameShort = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g1Team_id[tourcount], 2);

                        if (teamNames[teamId] == teamNameFull|| teamNames[teamId] == teamNameShort)
                        {
                            slots[apply].SetActive(true);
                            name_show[apply].text = teamNames[teamId];
                            flags_show[apply].sprite = flags[teamId];
                            // Played is worked out as wins plus losses plus ties, not read from
                            // the played array.
                            played_show[apply].text = (win[teamId] + loss[teamId] + tie[teamId]).ToString();
                            win_show[apply].text = win[teamId].ToString();
                            loss_show[apply].text = loss[teamId].ToString();
                            tie_show[apply].text = tie[teamId].ToString();
                            points_show[apply].text = points[teamId].ToString();
                            apply++;
                        }
                        else
                        {
                            // This hides every display slot not yet filled; a later match shows
                            // its slot again.
                            for (int s = apply; s < slots.Length; s++) slots[s].SetActive(false);
                        }
                    }
                }
            }
            else
            {
                // Any group name other than Group A shows the second group.
                for (int teamId = 0; teamId < teamNames.Length; teamId++)
                {
                    for (int tourcount = 0; tourcount < g2Team_id.Length; tourcount++)
                    {
                        string teamNameFull = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g2Team_id[tourcount], 1);
                        string teamNameShort = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g2Team_id[tourcount], 2);

                        if (teamNames[teamId] == teamNameFull || teamNames[teamId] == teamNameShort)
                        {
                            slots[apply].SetActive(true);
                            name_show[apply].text = teamNames[teamId];
                            flags_show[apply].sprite = flags[teamId];
                            played_show[apply].text = (win[teamId] + loss[teamId] + tie[teamId]).ToString();
                            win_show[apply].text = win[teamId].ToString();
                            loss_show[apply].text = loss[teamId].ToString();
                            tie_show[apply].text = tie[teamId].ToString();
                            points_show[apply].text = points[teamId].ToString();
                            apply++;
                        }
                        else
                        {
                            for (int s = apply; s < slots.Length; s++) slots[s].SetActive(false);
                        }
                    }
                }
                    
            }
        }
        else
        {
            // Rows are shown in their sorted order, and slots past pointsCount are hidden.
            // Example: 6 rows and 10 slots leave slots 6 to 9 hidden.
            if (pointsCount < 15) {
                // The loop runs over name_show, so slots and the other show arrays must be at
                // least that long.
                for (int i = 0; i < name_show.Length; i++)
                {
                    if (i < pointsCount)
                    {
                        slots[i].SetActive(true);
                        name_show[i].text = teamNames[i];
                        flags_show[i].sprite = flags[i];
                        played_show[i].text = (win[i] + loss[i] + tie[i]).ToString();
                        win_show[i].text = win[i].ToString();
                        loss_show[i].text = loss[i].ToString();
                        tie_show[i].text = tie[i].ToString();
                        points_show[i].text = points[i].ToString();
                    }
                    else
                    {
                        slots[i].SetActive(false);
                    }
                    
                }
            }
            else
            {
                // Groups A to D are shown one after another, each in points order. This layout
                // hides no slots, so slots beyond the teams found keep their previous state.
                string tour_name = "country";
                // The four loops differ only in which group list they read.
                for (int teamId = 0; teamId < teamNames.Length; teamId++)
                {
                    for (int tourcount = 0; tourcount < g1Team_id.Length; tourcount++)
                    {
                        string teamNameFull = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g1Team_id[tourcount], 1);
                        string teamNameShort = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g1Team_id[tourcount], 2);

                        if (teamNames[teamId] == teamNameFull || teamNames[teamId] == teamNameShort)
                        {
                            slots[apply].SetActive(true);
                            name_show[apply].text = teamNames[teamId];
                            flags_show[apply].sprite = flags[teamId];
                            played_show[apply].text = (win[teamId] + loss[teamId] + tie[teamId]).ToString();
                            win_show[apply].text = win[teamId].ToString();
                            loss_show[apply].text = loss[teamId].ToString();
                            tie_show[apply].text = tie[teamId].ToString();
                            points_show[apply].text = points[teamId].ToString();
                            apply++;
                        }
                    }
                }
                for (int teamId = 0; teamId < teamNames.Length; teamId++)
                {
                    for (int tourcount = 0; tourcount < g2Team_id.Length; tourcount++)
                    {
                        string teamNameFull = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g2Team_id[tourcount], 1);
                        string teamNameShort = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g2Team_id[tourcount], 2);

                        if (teamNames[teamId] == teamNameFull || teamNames[teamId] == teamNameShort)
                        {
                            slots[apply].SetActive(true);
                            name_show[apply].text = teamNames[teamId];
                            flags_show[apply].sprite = flags[teamId];
                            played_show[apply].text = (win[teamId] + loss[teamId] + tie[teamId]).ToString();
                            win_show[apply].text = win[teamId].ToString();
                            loss_show[apply].text = loss[teamId].ToString();
                            tie_show[apply].text = tie[teamId].ToString();
                            points_show[apply].text = points[teamId].ToString();
                            apply++;
                        }
                    }
                }
                for (int teamId = 0; teamId < teamNames.Length; teamId++)
                {
                    for (int tourcount = 0; tourcount < g3Team_id.Length; tourcount++)
                    {
                        string teamNameFull = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g3Team_id[tourcount], 1);
                        string teamNameShort = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g3Team_id[tourcount], 2);

                        if (teamNames[teamId] == teamNameFull || teamNames[teamId] == teamNameShort)
                        {
                            slots[apply].SetActive(true);
                            name_show[apply].text = teamNames[teamId];
                            flags_show[apply].sprite = flags[teamId];
                            played_show[apply].text = (win[teamId] + loss[teamId] + tie[teamId]).ToString();
                            win_show[apply].text = win[teamId].ToString();
                            loss_show[apply].text = loss[teamId].ToString();
                            tie_show[apply].text = tie[teamId].ToString();
                            points_show[apply].text = points[teamId].ToString();
                            apply++;
                        }
                    }
                }
                for (int teamId = 0; teamId < teamNames.Length; teamId++)
                {
                    for (int tourcount = 0; tourcount < g4Team_id.Length; tourcount++)
                    {
                        string teamNameFull = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g4Team_id[tourcount], 1);
                        string teamNameShort = teamNames_Obj.GetComponent<TeamSelection>().getTeamNames(tour_name, g4Team_id[tourcount], 2);

                        if (teamNames[teamId] == teamNameFull || teamNames[teamId] == teamNameShort)
                        {
                            slots[apply].SetActive(true);
                            name_show[apply].text = teamNames[teamId];
                            flags_show[apply].sprite = flags[teamId];
                            played_show[apply].text = (win[teamId] + loss[teamId] + tie[teamId]).ToString();
                            win_show[apply].text = win[teamId].ToString();
                            loss_show[apply].text = loss[teamId].ToString();
                            tie_show[apply].text = tie[teamId].ToString();
                            points_show[apply].text = points[teamId].ToString();
                            apply++;
                        }
                    }
                }

            }
            
        }
       
    }


    /// <summary>
    /// Maps saved tournament ids to display labels, and ids not listed are returned unchanged.
    /// Example: state_div1 gives T-20, state_test gives First Class, and oneandone3 gives Country.
    /// </summary>
    private string getDisplayName()
    {
        string tourname = detailObj.nameForSave();
        if (tourname == "div3")
        {
            tourname = "DIV 3";
        }
        else if (tourname == "div2")
        {
            tourname = "DIV 2";
        }
        else if (tourname == "div1")
        {
            tourname = "DIV 1";
        }
        else if (tourname == "div1_u19")
        {
            tourname = "U19";
        }
        else if (tourname == "div1_u19_wc")
        {
            tourname = "U19 Country";
        }
        else if (tourname == "state" || tourname == "state_div3" || tourname == "state_div2")
        {
            tourname = "State";
        }
        else if (tourname == "state_div1_test" || tourname == "state_test")
        {
            tourname = "First Class";
        }
        else if (tourname == "state_div1_odi" || tourname == "state_odi")
        {
            tourname = "List A";
        }
        else if (tourname == "state_t20" || tourname == "state_div1")
        {
            tourname = "T-20";
        }
        else if (tourname.ToLower() == "ipl" || tourname == "ipl_div3" || tourname == "ipl_div2" || tourname == "ipl_div1")
        {
            tourname = "Indian League";
        }
        else if (tourname == "bbl" || tourname == "bbl_div3" || tourname == "bbl_div2" || tourname == "bbl_div1")
        {
            tourname = "Australian League";
        }
        else if (tourname == "oneandone1" || tourname == "oneandone2" || tourname == "oneandone3" || tourname == "oneandone4" ||
            tourname == "oneandone5" || tourname == "oneandone6" || tourname == "oneandone7" || tourname == "oneandone8" || tourname== "triserius")
        {
            tourname = "Country";
        }
        else if(tourname == "championsleague")
        {
            tourname = "Champions League";
        }
        else
        {
            tourname = detailObj.nameForSave();
        }

        return tourname;
    }

}
