using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Unity Ads: a normal video between parts of a match, and a rewarded video where the player takes
/// a reward (daily reward, skip innings, undo a wicket, opening a pro gift). An ad-free user
/// (MatchDetail.isAdFreeUser, set by the "no_ads_01" purchase, or the profile's isadsBlock) sees
/// neither. The callers hand out their reward as they ask for the ad and pass "none"; any other
/// value names a message sent to the MatchDetail object once the rewarded ad has been watched to
/// the end.
/// </summary>
public class UnityAds : MonoBehaviour
{
    public string gameId = "cricketcareer";
    public bool testMode = true;
    public string normalPlacement = "video";
    public string rewardPlacement = "rewardedVideo";
    public MatchDetail detailObj;

    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    public void ShowNormalAd()
    {
        if (isAdFree() || !Advertisement.IsReady(normalPlacement))
            return;
        Debug.Log("ad shown: " + normalPlacement);
        Advertisement.Show(normalPlacement, new ShowOptions());
    }

    public void ShowRewardAd(string rewardFn)
    {
        if (isAdFree() || !Advertisement.IsReady(rewardPlacement))
            return;
        Debug.Log("ad shown: " + rewardPlacement);
        ShowOptions options = new ShowOptions();
        options.resultCallback = result =>
        {
            if (result == ShowResult.Finished && rewardFn != "none")
            {
                detailObj.SendMessage(rewardFn);
            }
        };
        Advertisement.Show(rewardPlacement, options);
    }

    bool isAdFree()
    {
        if (!detailObj)
        {
            detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        }
        return detailObj.isAdFreeUser || (detailObj.myInventry && detailObj.myInventry.isadsBlock);
    }
}
