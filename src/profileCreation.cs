using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The new-career form behind an empty profile slot. It writes the profile row that
/// Database.selectProfile and the profile cards read (Profile_id, first and last name, country,
/// state team, batting style, bowling hand, bowling style, role, age offset, season year, end age,
/// jersey number, nickname), starts the career at the "selection" tour, and reloads the cards.
/// The player is 16 (age offset 0) in the first season, 2018, the year of the tour calendars.
/// </summary>
public class profileCreation : AllTeam
{
    public MatchDetail detailObj;
    public ProfileDisplayScreen profileScreen;

    public InputField firstName, lastName, nickName, jersyNo;
    public Dropdown countryList, stateList, battingStyle, bowlingHand, bowlingStyle;

    string[] batStyles = { "Right", "Left" };
    string[] hands = { "Right", "Left" };
    string[] bowlStyles = { "Fast", "Medium", "Off Spin", "Leg Spin" };

    /// <summary>
    /// The countries that have state teams (the first ten).
    /// </summary>
    int countryCount = 10;

    int slot = 1;

    /// <summary>
    /// A "Create profile" slot's button (1-based).
    /// </summary>
    public void startCreate(int val)
    {
        slot = val;
        if (!detailObj)
        {
            detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }
        gameObject.SetActive(true);
        fill(countryList, new List<string>(country).GetRange(0, countryCount).ToArray());
        fill(battingStyle, batStyles);
        fill(bowlingHand, hands);
        fill(bowlingStyle, bowlStyles);
        countryChanged();
    }

    /// <summary>
    /// The state teams offered are the chosen country's.
    /// </summary>
    public void countryChanged()
    {
        fill(stateList, getStatesOfCurrentCountry(country[countryList.value]));
    }

    void fill(Dropdown list, string[] options)
    {
        list.ClearOptions();
        list.AddOptions(new List<string>(options));
    }

    /// <summary>
    /// A profile needs a first name. Whatever was loaded for the slot before is dropped, as
    /// opening another profile does.
    /// </summary>
    public void saveProfile()
    {
        if (firstName.text.Trim() == string.Empty)
        {
            return;
        }
        string id = slot.ToString();
        detailObj.profileId = id;
        detailObj.InsertInto("profile",
            new string[] { "Profile_id", "firstName", "lastName", "country", "state", "battingStyle", "bowlingHand", "bowlingStyle", "age", "year", "end_age", "jersyNo", "nickName" },
            new string[] { id, firstName.text.Trim(), lastName.text.Trim(), country[countryList.value], stateList.options[stateList.value].text,
                batStyles[battingStyle.value], hands[bowlingHand.value], bowlStyles[bowlingStyle.value], "0", "2018", "0", jersyNo.text.Trim(), nickName.text.Trim() });
        detailObj.insertCurrentTour(new string[] { id, "selection", "none", "none" });
        PlayerPrefs.SetString("playerCurrendStand_for_team" + id, "selection");
        detailObj.reopenProfile();
        detailObj.resetdefault();
        detailObj.myInventry.isNormalGet = false;
        gameObject.SetActive(false);
        profileScreen.ProfileLoadStart();
    }
}
