/*
 * Fills the profile slot screen by running a chain of database lookups for one slot.
 * ProfileLoadStart shows the loading panel and starts a delayed query of the "profile" table
 * through MatchDetail. Before each query, CallBackObj and CallBackFn are set, so the rows go to
 * the method named there. The order is profileCheckingFn, then getMyInventryFromDB, then
 * getstarLevelFromDB, and sometimes setCurrentTourDetail. Every step shares currentProfile as the
 * 1-based slot and detailObj.profileId as the query key.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ProfileDisplayScreen : MonoBehaviour
{
    public GameObject Loading;
    /// <summary>
    /// 1-based slot number, and every UI array is read at currentProfile - 1, so slot 1 uses
    /// element 0.
    /// </summary>
    int currentProfile = 1;

    public string[] country = new string[] { "Australia", "South Africa", "England", "India", "Pakistan", "Sri Lanka", "New Zealand", "West Indies", "Bangladesh", "Zimbabwe", "Afghanistan", "Ireland", "Hong Kong", "Kenya", "Scotland", "UAE" };
    /// <summary>
    /// Runs parallel to country and countryFlag by index, so all three must keep the same order.
    /// </summary>
    string[] country_name_short = new string[] { "AUS", "SA", "ENG", "IND", "PAK", "SL", "NZ", "WI", "BAN", "ZIM", "AFG", "IRE", "HKG", "KEN", "SCO", "UAE" };
    public GameObject[] createProfile;
    public GameObject[] loadProfile;
    public TextMeshProUGUI[] level;
    public Image[] flag;
    public TextMeshProUGUI[] names;
    public TextMeshProUGUI[] age;
    public TextMeshProUGUI[] season;
    public TextMeshProUGUI[] coins;
    public TextMeshProUGUI[] currentTour;
    public Sprite[] countryFlag;


    ArrayList list = new ArrayList();

    MatchDetail detailObj;
    public mainmenuActions mainmenuScript;

    /// <summary>
    /// Read at currentProfile - 1, so it needs an entry for every slot number in use.
    /// </summary>
    string[] loadingText = { "Getting your career ready", "Loading your profiles", "Player is ready to take on the world of Cricket", "Player is ready to take on the world of Cricket" };
    public Text LoadingInfo;
    public void ProfileLoadStart()
    {
        Loading.SetActive(true);
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();

        currentProfile = 1;
        // Only errors raised while starting the coroutine are caught here; errors thrown later
        // inside the coroutine are not.
        try {
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(loadProfilefromDB());
            }
        } catch (Exception e) {
            Loading.SetActive(false);
        }
    }

    IEnumerator loadProfilefromDB()
    {
        yield return new WaitForSeconds(1.05f);
        if (gameObject.activeInHierarchy)
        {

            // While the user id is still empty, the coroutine starts itself again, checking every
            // 1.05 s until an id appears or the object goes inactive.
            if (mainmenuScript.fb.user_id != string.Empty)
            {
                LoadingInfo.text = loadingText[currentProfile - 1];
                // The callback target and name must be set before the query starts, since they
                // decide which method receives the rows.
                detailObj.CallBackFn = "profileCheckingFn";
                detailObj.CallBackObj = gameObject;
                // Kept on detailObj so the inventory and star level queries use the same key.
                detailObj.profileId = currentProfile.ToString();
                StartCoroutine(detailObj.SingleSelectWhere("profile", "*", currentProfile.ToString()));
            }
            else
            {
                LoadingInfo.text = "Getting your career ready";
                StartCoroutine(loadProfilefromDB());
            }
        }
    }

    public void profileCheckingFn(ArrayList newList)
    {
        list = newList;
        if (list.Count > 0)
        {
            // Column 9 holds an age offset, so a stored 3 shows "Age 19". Column 10 is the season,
            // column 1 the name and column 3 the country.
            string[] d = (string[])list[0];
            detailObj.playerAge = int.Parse(d[9]);
            int currentAge = 16 + int.Parse(d[9]);
            int currentSeaon = int.Parse(d[10]);
            createProfile[currentProfile - 1].SetActive(false);
            loadProfile[currentProfile - 1].SetActive(true);
            names[currentProfile - 1].text = d[1];
            age[currentProfile - 1].text = "Age " + currentAge;
            season[currentProfile - 1].text = "Season " + currentSeaon;
            currentTour[currentProfile - 1].text = getDisplayName();
            // Matches either the full or the short country name; with no match, the flag sprite is
            // left unchanged.
            for (int i = 0; i < country.Length; i++)
            {
                if ((d[3] == country[i]) || (d[3] == country_name_short[i]))
                {
                    flag[currentProfile - 1].sprite = countryFlag[i];
                    break;
                }
            }
            detailObj.CallBackObj = gameObject;
            detailObj.CallBackFn = "getMyInventryFromDB";
            StartCoroutine(detailObj.SingleSelectWhere("Inventry", "*", detailObj.profileId));
        }
        else
        {
            // No profile row means an empty slot, so the chain stops here and the create panel is
            // shown.
            createProfile[currentProfile - 1].SetActive(true);
            loadProfile[currentProfile - 1].SetActive(false);
            Loading.SetActive(false);
        }
    }

    /// <summary>
    /// Maps the tour key stored for this slot to a label; "state_div1" gives "T-20", and "IPL" in
    /// any case gives "Indian League". An unknown key is returned as stored, and a missing key
    /// gives an empty string.
    /// </summary>
    string getDisplayName()
    {
        string name = PlayerPrefs.GetString("playerCurrendStand_for_team" + currentProfile, string.Empty);
        if(name == "div3"){
            name = "DIV 3";
        }else if(name == "div2"){
            name = "DIV 2";
        }else if(name == "div1"){
            name = "DIV 1";
        }else if(name == "div1_u19")
        {
            name = "U19";
        }else if(name == "div1_u19_wc"){
            name = "U19 Country";
        }else if((name == "state") || (name == "state_div3") || (name == "state_div2")){
            name = "State";
        }else if ((name == "state_div1_test") || (name == "state_test")){
            name = "First Class";
        }else if ((name == "state_div1_odi") || (name == "state_odi")){
            name = "List A";
        }else if ((name == "state_t20") || (name == "state_div1")){
            name = "T-20";
        }else if ((name.ToLower() == "ipl") || (name == "ipl_div3") || (name == "ipl_div2") || (name == "ipl_div1")){
            name = "Indian League";
        }else if ((name == "bbl") || (name == "bbl_div3") || (name == "bbl_div2") || (name == "bbl_div1")){
            name = "Australian League";
        }else if ((name == "oneandone1") || (name == "oneandone2") || (name == "oneandone3") || (name == "oneandone4") || (name == "oneandone5") || (name == "oneandone6") || (name == "oneandone7") || (name == "oneandone8") || (name == "triserius"))
        {
            name = "Country";
        }else if(name == "championsleague")
        {
            name = "Champions League";
        }else{
            // Reads the same key again, so this yields the stored value unchanged.
            name = PlayerPrefs.GetString("playerCurrendStand_for_team" + currentProfile, PlayerPrefs.GetString("playerCurrendStand_for_team" + currentProfile, string.Empty));    
        }
        return name;
    }


    public void getMyInventryFromDB(ArrayList list)
    {
        // With no inventory row, "10k" is shown instead of a number.
        if(list.Count < 1)
        {
            coins[currentProfile - 1].text = "10k";
        }
        else{
            string[] data = (string[]) list[0];
            // Column 9 plus the shared cash_common, so 500 and 200 show "700"; a non-numeric
            // column makes double.Parse throw.
            double coinsCurrent = double.Parse(data[9]) + detailObj.myInventry.cash_common;
            coins[currentProfile - 1].text = coinsCurrent.ToString();
        }
        detailObj.CallBackObj = gameObject;
        detailObj.CallBackFn = "getstarLevelFromDB";
        StartCoroutine(detailObj.SingleSelectWhere("starlevel", "*", detailObj.profileId));
    }

    public void getstarLevelFromDB(ArrayList list)
    {
        if(list.Count > 0){
            string[] data = (string[]) list[0];
            // Column 5 of the star level row is shown, and "1" is used when there is no row.
            level[currentProfile - 1].text = data[5].ToString();
        }else{
            level[currentProfile - 1].text = "1";
        }
        // An empty tour label starts the tour lookup, yet the loading panel is hidden at once;
        // setCurrentTourDetail updates the label later.
        if(getDisplayName() == string.Empty){
            detailObj.CallBackObj = gameObject;
            detailObj.CallBackFn = "setCurrentTourDetail";
            detailObj.getCurrentTourFromDB(); 
        }
        Loading.SetActive(false);
    }

    public void setCurrentTourDetail(ArrayList List)
    {
        // With no tour row, "selection" is stored, and getDisplayName returns it unchanged because
        // it matches no case.
        if(List.Count == 0){
            PlayerPrefs.SetString("playerCurrendStand_for_team" + currentProfile, "selection");
        }else{
            string[] data = (string[])List[0];
            PlayerPrefs.SetString("playerCurrendStand_for_team" + currentProfile, data[1]);
        }
        currentTour[currentProfile - 1].text = getDisplayName();
    }

    /// <summary>
    /// Must be called before deleteCurrentProfile, which acts on this slot.
    /// </summary>
    public void currentProfile_delete(int val)
    {
        currentProfile = val;
    }
	
    /// <summary>
    /// Uses the detailObj found in ProfileLoadStart and swaps the panels right away without waiting
    /// for the drop.
    /// </summary>
    public void deleteCurrentProfile() {
        detailObj.DropProfile(currentProfile.ToString());
        createProfile[currentProfile - 1].SetActive(true);
        loadProfile[currentProfile - 1].SetActive(false);
    }
}
