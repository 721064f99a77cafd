/*
 * Presents three team contract offers for the tournament named in currentOffer and records the
 * chosen team as the current tour. OnEnable reads the offer average from PlayerPrefs and the
 * season and age from the profile. startOffer sets the team id range and the fee or contract for
 * the tour, and picks three team slots by that average. showOffer draws their flags and names
 * through flagandjersyDetail and TeamSelection. showOfferAlort fills the confirmation panel for
 * one of the three, and confirmOffer saves the choice to c_tour and loads MainMenu through the
 * Loader scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class teamOffer : stringFunctions
{

    /// <summary>
    /// Store the Match Detail Object
    /// </summary>
    MatchDetail detailObj;

    public GameObject gameProgressObj;
    public string currentOffer;
    string Offer_string;

    int curr_id;
    int max_id, min_id;
    int prev_id;
    int next_id;


    public Image selectFlag;
    public Image prevFlag;
    public Image nextFlag;

    public Text[] tourname;

    public Text teamname;

    public Text[] cost;
    public Text[] duration;

    public GameObject team_names;
    public GameObject team_images;

    public Text prevOfferName;
    public Text nextOfferName;

    float avg;


    /// <summary>
    /// Three team indexes relative to min_id. The middle one starts as the current team and the
    /// outer two as its neighbours.
    /// </summary>
    int[] offerTeamVal = new int[3];


    int offer_fee;
    public GameObject[] loader;

    public GameObject offerAlert;

    public Text confirmText;
    int age = 1;

    public TextMeshProUGUI offerinfoText;

    private void OnEnable()
    {
        // A missing key reads as 0, which falls into the lowest offer bands below.
        avg = PlayerPrefs.GetFloat("offerAvg");
        //Load match detail 
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        // Profile field 9 is read as the season here and as the age two lines below.
        seasonId = int.Parse(detailObj.selectProfile(detailObj.profileId)[9]);
        currentTur = detailObj.getCurrentTour()[1];
        string[] _tempstr = detailObj.selectProfile(detailObj.currentProfile);
        age = stringtoint(_tempstr[9]);

    }

    public void startOffer()
    {

        offerAlert.SetActive(true);

        print(currentOffer+"offer id");
        // Only division offers set isdivMatch, and they set it before the fee is requested.
        if (currentOffer == "div3" || currentOffer == "div2" || currentOffer == "div1")
        {
            detailObj._finance.isdivMatch = true;
        }
        // The same fee is also used by the confirmation alert, including for league offers.
        offer_fee =detailObj._finance.getFinanceForMatch(false, currentOffer, 40, 1);

            

        if (currentOffer == "div3")
        {

            curr_id = 0;
            min_id = 0;
            // Each division covers ten team ids: DIV3 0-9, DIV2 10-19 and DIV1 20-29. min_id
            // offsets the band picks below.
            max_id = 9;
            prev_id = 9;
            next_id = 1;

            offerinfoText.text = "Now you have three offers from DIV3.Choose a team by tapping on it";


            Offer_string = "div";
            for(int i=0;i< 3; i++)
            {
                cost[i].text = offer_fee + "$";
                duration[i].text = "1 Year";
                tourname[i].text = "DIV3";
            }
          
            // Bands by average: below 30 gives teams 0-2, below 36 gives 3-5, below 40 gives 5-7,
            // and anything else gives 7-9. For example, an average of 37 in DIV2 offers ids 15, 16
            // and 17.
            if (avg < 30f)
            {
                offerTeamVal[0] = 0;
                offerTeamVal[1] = 1;
                offerTeamVal[2] = 2;
            }
            else if (avg < 36)
            {
                offerTeamVal[0] = 3;
                offerTeamVal[1] = 4;
                offerTeamVal[2] = 5;
            }
            else if (avg < 40)
            {
                offerTeamVal[0] = 5;
                offerTeamVal[1] = 6;
                offerTeamVal[2] = 7;
            }

            else
            {
                offerTeamVal[0] = 7;
                offerTeamVal[1] = 8;
                offerTeamVal[2] = 9;
            }
        }
        else if (currentOffer == "div2")
        {
            curr_id = 10;
            min_id = 10;
            max_id = 19;
            prev_id = 19;
            next_id = 10;
            Offer_string = "div";

            offerinfoText.text = "Now you have three offers from DIV2.Choose a team by tapping on it";

            for (int i = 0; i < 3; i++)
            {
                cost[i].text = offer_fee + "$";
                duration[i].text = "1 Year";
                tourname[i].text = "DIV2";
            }
           

            if (avg < 30)
            {
                offerTeamVal[0] = 0;
                offerTeamVal[1] = 1;
                offerTeamVal[2] = 2;
            }
            else if (avg < 36)
            {
                offerTeamVal[0] = 3;
                offerTeamVal[1] = 4;
                offerTeamVal[2] = 5;
            }
            else if (avg < 40)
            {
                offerTeamVal[0] = 5;
                offerTeamVal[1] = 6;
                offerTeamVal[2] = 7;
            }

            else
            {
                offerTeamVal[0] = 7;
                offerTeamVal[1] = 8;
                offerTeamVal[2] = 9;
            }
        }
        else if (currentOffer == "div1")
        {
            curr_id = 20;
            min_id = 20;
            max_id = 29;
            prev_id = 29;
            next_id = 20;
            Offer_string = "div";

            offerinfoText.text = "Now you have three offers from DIV1.Choose a team by tapping on it";

            for (int i = 0; i < 3; i++)
            {
                cost[i].text = offer_fee + "$";
                duration[i].text = "1 Year";
                tourname[i].text = "DIV1";
            }

            if (avg < 30)
            {
                offerTeamVal[0] = 0;
                offerTeamVal[1] = 1;
                offerTeamVal[2] = 2;
            }
            else if (avg < 36)
            {
                offerTeamVal[0] = 3;
                offerTeamVal[1] = 4;
                offerTeamVal[2] = 5;
            }
            else if (avg < 40)
            {
                offerTeamVal[0] = 5;
                offerTeamVal[1] = 6;
                offerTeamVal[2] = 7;
            }

            else
            {
                offerTeamVal[0] = 7;
                offerTeamVal[1] = 8;
                offerTeamVal[2] = 9;
            }
        }
        else if (currentOffer.StartsWith("ipl"))
        {
            curr_id = 0;
            min_id = 0;
            max_id = 7;
            prev_id = 7;
            next_id = 1;
            Offer_string = "ipl";

            offerinfoText.text = "Now you have three offers from IPL.Choose a team by tapping on it";

            for (int i = 0; i < 3; i++)
            {
                cost[i].text = detailObj._finance.gett20leagueContract(age, avg) + "$";
                duration[i].text = "1 Year";
                tourname[i].text = "IPL";
            }


            // An average of 40 or more gives teams 3, 5 and 7. Above 35 gives 2, 5 and 6, and
            // anything else gives 1, 2 and 6.
            if (avg >= 40)
            {
                offerTeamVal[0] = 3;
                offerTeamVal[1] = 5;
                offerTeamVal[2] = 7;
            }
            else if (avg > 35)
            {
                offerTeamVal[0] = 2;
                offerTeamVal[1] = 5;
                offerTeamVal[2] = 6;
            }
            else
            {
                offerTeamVal[0] = 1;
                offerTeamVal[1] = 2;
                offerTeamVal[2] = 6;
            }
        }
        else if (currentOffer.StartsWith("bbl"))
        {
            curr_id = 0;
            min_id = 0;
            max_id = 7;
            prev_id = 7;
            next_id = 1;
            Offer_string = "bbl";
            offerinfoText.text = "Now you have three offers from BPL.Choose a team by tapping on it";

            for (int i = 0; i < 3; i++)
            {
                cost[i].text = detailObj._finance.gett20leagueContract(age, avg) + "$";
                duration[i].text = "1 Year";
                tourname[i].text = "BBL";
            }

            // There are only three bands here: below 30 gives teams 0-2, below 36 gives 2-4, and
            // anything else gives 4-6.
            if (avg < 30)
            {
                offerTeamVal[0] = 0;
                offerTeamVal[1] = 1;
                offerTeamVal[2] = 2;
            }
            else if (avg < 36)
            {
                offerTeamVal[0] = 2;
                offerTeamVal[1] = 3;
                offerTeamVal[2] = 4;
            }

            else
            {
                offerTeamVal[0] = 4;
                offerTeamVal[1] = 5;
                offerTeamVal[2] = 6;
            }
        }



        // The middle offer is shown in front. If currentOffer matches no branch, the previous
        // min_id, Offer_string and offerTeamVal are used.
        curr_id = offerTeamVal[1] + min_id;
        showOffer();
    }

    int seasonId;
    string currentTur;

    public void showOffer()
    {
        // The neighbours always come from offerTeamVal[0] and [2], so the side flags show the
        // other two offers whatever curr_id is.
        prev_id = offerTeamVal[0] + min_id;
        next_id = offerTeamVal[2] + min_id;
        selectFlag.sprite = team_images.GetComponent<flagandjersyDetail>().getFlag(Offer_string, curr_id, 1);
        prevFlag.sprite = team_images.GetComponent<flagandjersyDetail>().getFlag(Offer_string, prev_id, 1);
        nextFlag.sprite = team_images.GetComponent<flagandjersyDetail>().getFlag(Offer_string, next_id, 1);

        teamname.text = team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, curr_id, 1);
        prevOfferName.text = team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, prev_id, 1);
        nextOfferName.text = team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, next_id, 1);
    }
    /// <summary>
    /// Moves curr_id by val within min_id..max_id and wraps around, so DIV2 at 19 plus 1 becomes
    /// 10. showOffer then resets the side slots from offerTeamVal.
    /// </summary>
    public void nextOffer(int val)
    {
        curr_id += val;
        if (curr_id < min_id)
        {
            curr_id = max_id;
        }
        else if (curr_id > max_id)
        {
            curr_id = min_id;
        }
        prev_id = curr_id - 1;
        next_id = curr_id + 1;
        if (prev_id < min_id)
        {
            prev_id = max_id;
        }
        else if (prev_id > max_id)
        {
            prev_id = min_id;
        }
        if (prev_id < min_id)
        {
            prev_id = max_id;
        }
        else if (prev_id > max_id)
        {
            prev_id = min_id;
        }
        showOffer();
    }


    /// <summary>
    /// Show the offer Alert
    /// </summary>
    /// <param name="val">Offer Value</param>
    public void showOfferAlort(int val)
    {
        // val must be 0, 1 or 2. It picks one of the three offers and is kept for confirmOffer.
        confirmVal = val;
       
        offerFlag.sprite = team_images.GetComponent<flagandjersyDetail>().getFlag(Offer_string, offerTeamVal[confirmVal] + min_id, 1);
        offerteam.text =team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, offerTeamVal[confirmVal] + min_id, 1);
       
        Cash.text = "Match Fee : "+offer_fee+"$";
        // The bonus is a tenth of the fee in integer division, so 450 gives 45.
        bonus.text = "Bonus  : " + offer_fee/10 + "$";
        AcceptOffer.text = "Do you want to Accept this offer with " +
            team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, offerTeamVal[confirmVal] + min_id, 1);

         congruts.text = "Congrats! You have signed a contract with "+ team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, offerTeamVal[confirmVal] + min_id, 1) + " for this season";
        acceptObj.SetActive(true);
    }

    int confirmVal;
  public GameObject offerConfirmScreen;
    public Image offerFlag;
    public Text offerteam;
    public Text Cash;
    public Text AcceptOffer;
    public Text congruts;

    public GameObject acceptObj;

    public Text bonus;
   
    public void confirmOffer()
    {
        // Only division offers mark a new season before the selection is saved.
        if (currentOffer == "div3" || currentOffer == "div2" || currentOffer == "div1")
        {
            detailObj.isNewSeason =true;
           
        }
        selectOfferSuccess(confirmVal);


    }

    /// <summary>
    /// Select the best offer to Start the next season.
    /// </summary>
    /// <param name="val">Current Offer Value.</param>
    public void selectOfferSuccess(int val)
    {
        curr_id = offerTeamVal[val] + min_id;


        ArrayList teamDetailList = new ArrayList();
        // The row layout is profile id, tour id, winner and team name, with the team name at index
        // 3.
        string[] _tempStr = new string[]
         {
            detailObj.profileId + "",
            currentOffer +"",
        
            "none",
            team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, curr_id, 1)
         };

        teamDetailList.Add(_tempStr);
        detailObj.setCurrentTourDetail(teamDetailList);



       
        // The c_tour row stores the same tour id, winner and team name.
        detailObj.UpdateTable("c_tour", string.Empty, string.Empty,
            new string[] { "tour_id", "winner", "offerName" },
            new string[] {
                                currentOffer + "",
                                "none",
                                team_names.GetComponent<TeamSelection>().getTeamNames(Offer_string, curr_id, 1) + ""
            });
        detailObj.setMyteamName(detailObj.getCurrentTour()[3]);
        // MatchDetail is kept alive so the choice carries through the Loader scene into MainMenu.
        DontDestroyOnLoad(GameObject.Find("MatchDetail"));
        detailObj.myInventry.isNormalGet = false;
        detailObj.setNextScene("MainMenu");
        SceneManager.LoadScene("Loader", LoadSceneMode.Single);

    }

    /// <summary>
    /// Every physics step hides all loader objects, so a loader shown elsewhere is hidden again at
    /// the next fixed step.
    /// </summary>
    void FixedUpdate()
    {
        for (int i = 0; i < loader.Length; i++)
        {
            loader[i].SetActive(false);
        }
    }
}
