using UnityEngine;

/// <summary>
/// Main menu hub. It holds the MatchDetail and FBScript the menu's screens read, the last mode the
/// player chose (kept on MatchDetail too, which the match scenes read: "career", "procricket",
/// "dailyChallenge" or "none"), the tutorial stage, and opens a profile's career: the profile's
/// current tour is read first, since the career screens start from it. Coming back to the menu
/// from a career match reopens the career menu.
/// </summary>
public class mainmenuActions : MonoBehaviour
{
    public MatchDetail detailObj;
    public FBScript fb;
    public GameObject circleLoader;
    public GameObject InternetAlort;
    public GameObject careerPanel;
    public string lastClicked = "none";

    void Awake()
    {
        if (!detailObj)
        {
            detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }
        if (!fb)
        {
            fb = detailObj.fbconnect;
        }
        lastClicked = detailObj.lastClicked;
    }

    void Start()
    {
        // The menu plays the music track, as the quick-play menu does; the settings panels resume it.
        detailObj.BgSound.changeSound(0);
        if (detailObj.lastClicked == "career" && detailObj.getCurrentTour() != null)
        {
            showCareer();
        }
    }

    /// <summary>
    /// Mode buttons: "career", "procricket", "dailyChallenge", or "none" for quick play and the
    /// shop.
    /// </summary>
    public void setLastClicked(string val)
    {
        lastClicked = val;
        detailObj.lastClicked = val;
    }

    /// <summary>
    /// A loaded profile slot's button (1-based). Switching profile drops what was loaded for the
    /// previous one.
    /// </summary>
    public void openCareer(int profile)
    {
        setLastClicked("career");
        if (detailObj.profileId != profile.ToString())
        {
            detailObj.profileId = profile.ToString();
            detailObj.resetdefault();
            detailObj.myInventry.isNormalGet = false;
        }
        detailObj.reopenProfile();
        if (circleLoader)
            circleLoader.SetActive(true);
        detailObj.returnObj_profile = gameObject;
        detailObj.returnFn_profile = "showCareer";
        detailObj.getCurrenttourDetailFromDB();
    }

    /// <summary>
    /// Answer of MatchDetail.setCurrentTourDetail once the current tour is known.
    /// </summary>
    public void showCareer()
    {
        detailObj.returnObj_profile = null;
        detailObj.returnFn_profile = string.Empty;
        if (circleLoader)
            circleLoader.SetActive(false);
        careerPanel.SetActive(true);
    }

    /// <summary>
    /// Stores the stage and saves it with the user's other flags through DailyRewards.
    /// </summary>
    public void settutorialStage(string val)
    {
        detailObj.tutorialStage = val;
        GameObject rewards = GameObject.Find("dailychallengeManager");
        if (rewards && rewards.GetComponent<DailyRewards>())
        {
            rewards.GetComponent<DailyRewards>().UpdateUserData();
        }
    }
}
