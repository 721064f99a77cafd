/*
 * Shows a player's batting stats for a chosen season and tournament, read through the MatchDetail
 * object's database queries. OnEnable fills the season dropdown from 2018 up to the profile's
 * season value and asks for the tours played that season. getSeasonListfromDB fills the tour
 * dropdown and calls OptionChanged, which asks for the season row that showDetails displays. Each
 * query sets detail.CallBackFn and CallBackObj to the method here that is to receive the result
 * list, then starts the SingleSelectWhere coroutine. Loader is shown while a query runs and hidden
 * once showDetails has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class showperformance : stringFunctions
{
    public Image profilePic;
    public Text profileName;
    public Text coinVal;
    public Text season;


    public Text matches;
    public Text innings;
    public Text notout;
    public Text runs;
    public Text avg;
    public Text highest;
    public Text fifty;
    public Text hundred;
    public Text strikerate;
    public Text mom;
    public Text tour_perform;
    public Text wkt_overs;
    public Text thirty;
    public Text fours;
    public Text sixs;
    public Text ballFaced;


    int id;
    MatchDetail detail;

    public Dropdown tourList;
    public Text selectTur;
    public Dropdown seasonList;
    public Text selectSeason;
    public GameObject Loader;

    /// <summary>
    /// These arrays run in parallel: tourDisplay[i] is the label for tour_ids[i], and OnEnable
    /// matches the current tour against tour_ids to set id.
    /// </summary>
    private string[] tour_ids = new string[] { "div3", "div_u19", "div_u19_wc", "div2", "div1", "state", "ipl", "bbl", "country" };
    private string[] tourDisplay = new string[] { "DIV III", "U19 STATE", "U19 WC", "DIV II", "DIV I","FIRST CLASS", "INDIAN LEAGUE", "AUSTRALIAN LEAGUE", "INTERNATIONAL" };

    /// <summary>
    /// When true, OnEnable selects the second-to-last season instead of the latest one.
    /// </summary>
    public bool isfinalsummary=false;

    private void OnEnable()
    {
        detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        // Element 1 of the current tour record holds the tour id. If no entry matches, id keeps
        // its previous value.
        string tourname = detail.getCurrentTour()[1];
        for (int i = 0; i < tour_ids.Length; i++)
        {
            if (tourname == tour_ids[i])
            {
                id = i;
            }
        }

        List<string> _seasonIds = new List<string>();
        // Profile field 10 gives the last season year. For example, 2020 yields the options 2018,
        // 2019 and 2020, and a value below 2018 leaves the list empty.
        for (int i =(2018);  i <= int.Parse(detail.selectProfile(detail.profileId)[10]); i++)
        {
            _seasonIds.Add(i + "");
        }

        seasonList.ClearOptions();
        seasonList.AddOptions(_seasonIds);
        seasonList.value = (seasonList.options.Count-1);
        if (isfinalsummary)
        {
            seasonList.value = (seasonList.options.Count - 2);
        }
        // The callback name and object are set before the coroutine starts, because they tell
        // detail where to deliver the result.
        detail.CallBackFn = "getSeasonListfromDB";
        detail.CallBackObj = gameObject;
        Loader.SetActive(true);
        StartCoroutine(detail.SingleSelectWhere("seasonList", detail.selectProfile(detail.profileId)[10], "*", detail.profileId));
    }

    private void Start()
    {
        // Start runs after OnEnable, so detail has already been looked up by this point.
        profilePic.sprite = detail.fbconnect.profilePic;
        profileName.text = detail.fbconnect.userName;
        coinVal.text = (detail.myInventry.cash_common+detail.myInventry.Cash)+"";
    }

    /// <summary>
    /// Returns false for the division, U19, state and country ids, so only other tours, such as ipl
    /// or bbl, reach the tour dropdown.
    /// </summary>
    bool chkFilterVal(string tourName)
    {
        bool result = true;
        if (tourName == "country" || tourName == "triserius" || tourName == "div3" || tourName == "div2" || tourName == "div1"
            || tourName=="div3_u19" || tourName == "div2_u19" || tourName == "div1_u19" || tourName == "div_u19")
        {
            result = false;
        }
        if (tourName == "div3_u19_wc" || tourName == "div2_u19_wc" || tourName == "div1_u19_wc" || tourName == "div_u19_wc"|| tourName=="state")
        {
            result = false;
        }

        return result;
    }


    public void getSeasonListfromDB(ArrayList list)
    {
        // With no record for the season, the only candidate is the current tour. The filter can
        // still drop it, which leaves the dropdown empty.
        if (list.Count < 1)
        {
            string[] sempleTourList = { detail.getCurrentTour()[1]};
            List<string> _tourNameList = new List<string>();
            for (int i = 0; i < sempleTourList.Length; i++)
            {
                if (chkFilterVal(sempleTourList[i]))
                {
                    _tourNameList.Add(sempleTourList[i]);
                }
            }

            tourList.ClearOptions();
            tourList.AddOptions(_tourNameList);

        }
        else
        {
            // Column 0 of the first row is a comma-separated list of the tour ids played.
            string[] _tempStr = (string[])list[0];
            string _tempStr2 = _tempStr[0];
            string[] tourPlayed = stringtoarray(_tempStr2, ",");
           
            List<string> _tourNameList = new List<string>();

            for(int i=0;i<tourPlayed.Length;i++)
            {
                if (chkFilterVal(tourPlayed[i])) { 
                _tourNameList.Add(tourPlayed[i]);
                }
            }
            
            tourList.ClearOptions();
            tourList.AddOptions(_tourNameList);
            
        }
        // Loads the stats for whatever the two dropdowns now show.
        OptionChanged();
    }
    
    public void OptionChanged()
    {
        Loader.SetActive(true);
        detail.CallBackFn = "showDetails";
        detail.CallBackObj = gameObject;
        // Passes the dropdown captions, not their indexes, as the season and tour keys.
        StartCoroutine(detail.SingleSelectWhere("season", selectSeason.text, selectTur.text, "*", detail.profileId));
    }

    void showDetails(ArrayList list)
    {
        // With no row, the loader is hidden and the previous values stay on screen.
        if (list.Count < 1)
        {
            Loader.SetActive(false);
            return;
        }
        else
        {
            try
            {
                string[] _tempStr2 = (string[])list[0];



                // Columns are read by position: 2 runs, 3 balls faced, 4 fours, 5 sixes, 6
                // thirties, 7 fifties, 8 hundreds, 11 matches, 12 not-outs and 15
                // man-of-the-match, with 16 and 17 used as shown below.
                int runs1 = stringtoint(_tempStr2[2]);
                int ballfaced1 = stringtoint(_tempStr2[3]);
                int fours1 = stringtoint(_tempStr2[4]);
                int sixs1 = stringtoint(_tempStr2[5]);
                int thirty1 = stringtoint(_tempStr2[6]);

                int fifty1 = stringtoint(_tempStr2[7]);
                int hundred1 = stringtoint(_tempStr2[8]);
                int notout1 = stringtoint(_tempStr2[12]);

                int mom1 = stringtoint(_tempStr2[15]);
                int _avgscore = stringtoint(_tempStr2[16]);
                int _hundredHighest = stringtoint(_tempStr2[17]);



                // Each text field is optional, and any that is null is skipped.
                if (matches != null)
                {
                    matches.text = _tempStr2[11];
                }
                if (innings != null)
                {
                    innings.text = (_hundredHighest).ToString();
                }
                if (runs != null)
                {
                    runs.text = (runs1).ToString();
                }

                // The divisor is column 17 minus not-outs, and integer math keeps two decimals.
                // For example, 250 runs with column 17 at 8 and 2 not-outs gives 25000/6 = 4166,
                // shown as 41.66. A zero or negative divisor shows the raw runs instead.
                if (_hundredHighest - notout1 > 0)
                {
                    int _tempint = (runs1 * 100) / (_hundredHighest - notout1);
                    if (avg != null)
                    {
                        avg.text = (_tempint / 100f) + "";
                    }
                }
                else if (avg != null)
                {
                    avg.text = runs1 + "";
                }

                if (highest != null)
                {
                    highest.text = (_avgscore).ToString();
                }
                if (fifty != null)
                {
                    fifty.text = (fifty1).ToString();
                }
                if (hundred != null)
                {
                    hundred.text = (hundred1).ToString();
                }
                if (thirty != null)
                {
                    thirty.text = (thirty1).ToString();
                }


                ////////////////////////////////////////


                if (notout != null)
                {
                    notout.text = (notout1).ToString();
                }
                if (fours != null)
                {
                    fours.text = (fours1).ToString();
                }
                if (sixs != null)
                {
                    sixs.text = (sixs1).ToString();
                }
                if (ballFaced != null)
                {
                    ballFaced.text = (ballfaced1).ToString();
                }
                if (strikerate != null)
                {
                    strikerate.text = ("NIL");
                }
                // Strike rate also keeps two decimals through integer math. For example, 130 runs
                // off 97 balls gives 1300000/97 = 13402, shown as 134.02. With no balls faced, the
                // text stays NIL.
                if (ballfaced1 > 0)
                {
                    int strikerate1 = (runs1 * 10000) / ballfaced1;

                    if (strikerate != null)
                    {
                        strikerate.text = (strikerate1 / 100f) + "";
                    }
                }
                if (mom != null)
                {
                    mom.text = (mom1).ToString();
                }

                if (season != null)
                {
                    // Shows profile field 9 plus one, taken from currentProfile rather than
                    // profileId.
                    season.text = (stringtoint(detail.selectProfile(detail.currentProfile)[9]) + 1).ToString();
                }
            }
            catch (Exception e)
            {
                // A short row or a failed cast is logged, and the loader below is still hidden.
                Debug.Log(e);
            }
            Loader.SetActive(false);
        }

    }

    /// <summary>
    /// Asks again for the tour list of the selected season. getSeasonListfromDB then calls
    /// OptionChanged to refresh the stats.
    /// </summary>
    public void seasonChange()
    {

        Loader.SetActive(true);
        detail.CallBackFn = "getSeasonListfromDB";
        detail.CallBackObj = gameObject;
        StartCoroutine(detail.SingleSelectWhere("seasonList", selectSeason.text, "*", detail.profileId));
    }

    public void nextDetail(int val)
    {
        // Steps id through tour_ids and wraps around at both ends.
        id += val;
        if (id < 0)
        {
            id = tour_ids.Length - 1;
        }
        if (id >= tour_ids.Length)
        {
            id = 0;
        }
    }


    public void loadMainMenu()
    {
        // Keeps MatchDetail alive across the scene change, which goes through the Loader scene
        // with MainMenu named as the next scene.
        DontDestroyOnLoad(GameObject.Find("MatchDetail"));
        detail.isNewSeason = true;
        detail.setNextScene("MainMenu");
        SceneManager.LoadScene("Loader", LoadSceneMode.Single);
    }
}
