using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The career menu hub, on the object named "gameprogress" (with matchDay and AllPlayers). On
/// opening it runs the profile's current tour: startProgress adds the tour's script to this
/// object (the tours find matchDay beside them and are answered here by fixtureandCallender) and
/// starts it. A tour ends its set-up with the season load, whose last step asks for
/// getAllDetail: the sponsors, star level and followers, the kit and lifestyle, then the
/// relationships, skill points (with the match goals) and career totals are read one after
/// another, since every database read answers through the one callback slot. The loaders show
/// until then.
/// </summary>
public class gameProgress : MonoBehaviour
{
    public MatchDetail detailObj;
    public fixtureandCallender fixtureObj;
    public seasonSummary summary;
    public InAppMessages _inappMsg;
    public GameObject team_names, team_images;
    public GameObject loader, loader_circle, loader_mainMenu;
    public GameObject standsObj;
    public teamOffer offerObj;

    public Text[] sponsorList;
    public Text sponsor_indicater;
    public Image sponsor_Image;
    public Text startLevel_txt;
    public Image starLevel_progress;
    public Text[] FollowlerList;

    public Text cash_txt, energy_txt, lifePoints_txt;
    public GameObject[] lifeStyleItems;

    /// <summary>
    /// 0 idle, 1 waiting for the kit and lifestyle, 2 relationships, 3 skill points, 4 career totals.
    /// </summary>
    int detailStep;

    void OnEnable()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        if (!fixtureObj)
        {
            fixtureObj = detailObj.GetComponent<fixtureandCallender>();
        }
        summary = detailObj.seasonObj;
        summary.progress = this;
        detailObj.sponsors.progress = this;
        detailStep = 0;
        startProgress();
    }

    public void startProgress()
    {
        active(loader, true);
        StartCoroutine(beginTour());
    }

    /// <summary>
    /// The previous tour's scripts are removed first and the new one is added a frame later, so a
    /// removed script can no longer answer the fixture callbacks.
    /// </summary>
    IEnumerator beginTour()
    {
        removeScripts();
        yield return null;
        string[] tour = detailObj.getCurrentTour();
        string tourId = tour[1];
        string myTeam = tour[3];
        // The tour is the name the season, the points table and the match scenes save and read
        // the career under.
        detailObj.Scores.setTourNameForSave(tourId);
        if (tourId == "selection")
        {
            // The selection trial is started from its own screen; only the menu details load.
            getAllDetail();
        }
        else if (myTeam == string.Empty && offerObj && (tourId == "div1" || tourId == "div2" || tourId == "div3" || tourId.StartsWith("ipl") || tourId.StartsWith("bbl")))
        {
            // A new season or league stored without a team starts with the team offers; confirming
            // one stores the team and reopens the career with it.
            offerObj.currentOffer = tourId;
            offerObj.gameObject.SetActive(true);
            offerObj.startOffer();
            active(loader, false);
        }
        else if (tourId.StartsWith("oneandone"))
        {
            // "oneandone<n>" is series n of the season's schedule (teamlist reads row n - 1); the
            // series length was stored when it was chosen.
            int series = 1;
            int.TryParse(tourId.Substring("oneandone".Length), out series);
            gameObject.AddComponent<oneandone>().startTour(detailObj, team_names, team_images, myTeam,
                PlayerPrefs.GetInt(detailObj.profileId + "oneandoneMCount", 3), Mathf.Max(0, series - 1), fixtureObj);
        }
        else if (tourId == "div1" || tourId == "div2" || tourId == "div3" || tourId == "div")
        {
            gameObject.AddComponent<divTour>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
        else if (tourId == "state_test" || tourId == "state_div1_test")
        {
            gameObject.AddComponent<state_Test>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
        else if (tourId.StartsWith("state") || tourId.EndsWith("_u19"))
        {
            gameObject.AddComponent<state>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
        else if (tourId.StartsWith("ipl"))
        {
            gameObject.AddComponent<ipl>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
        else if (tourId.StartsWith("bbl"))
        {
            gameObject.AddComponent<bbl>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
        else if (tourId == "championsleague")
        {
            gameObject.AddComponent<championsleague>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
        else if (tourId == "triserius")
        {
            gameObject.AddComponent<triserius>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
        else
        {
            // World cups ("wc", "WC-20", "WC-50", the u19 ones) and the other country events: the
            // ten-team cup, whose table matches the points table's ten rows.
            // worldcup (sixteen teams) is not started: no cup id gets sixteen table rows; a Test
            // series is oneandone's first slot, so oneandone_Test has no id of its own.
            gameObject.AddComponent<worldcupNew>().startTour(detailObj, team_names, team_images, myTeam, fixtureObj);
        }
    }

    /// <summary>
    /// Removes the tour scripts (and the teamlist helpers they add) from this object.
    /// </summary>
    public void removeScripts()
    {
        foreach (arrangeTeams tourScript in GetComponents<arrangeTeams>())
        {
            if (tourScript is state || tourScript is state_Test || tourScript is divTour || tourScript is ipl
                || tourScript is bbl || tourScript is championsleague || tourScript is worldcup || tourScript is worldcupNew
                || tourScript is triserius || tourScript is oneandone || tourScript is oneandone_Test)
            {
                Destroy(tourScript);
            }
        }
        foreach (teamlist list in GetComponents<teamlist>())
        {
            Destroy(list);
        }
    }

    /// <summary>
    /// Sent by seasonSummary when the season load ends. startlevelandSponsor and myInventryList
    /// fill the sponsor, star level, follower, kit and lifestyle fields of this object and end in
    /// showLifeStyleItems, which goes on with the relationships.
    /// </summary>
    public void getAllDetail()
    {
        if (detailStep != 0)
            return;
        detailStep = 1;
        active(loader_circle, true);
        detailObj.sponsors.loadingStarLevelFromDB();
    }

    public void showCareerKits(int cash, int energy)
    {
        if (cash_txt)
            cash_txt.text = cash.ToString();
        if (energy_txt)
            energy_txt.text = energy.ToString();
    }

    public void showLifeStyleItems(myInventryList inventry)
    {
        for (int i = 0; i < lifeStyleItems.Length && i < inventry.lifeStyle.Length; i++)
        {
            lifeStyleItems[i].SetActive(inventry.lifeStyle[i]);
        }
        if (lifePoints_txt)
            lifePoints_txt.text = inventry.mylifePoints.ToString();
        if (detailStep == 1)
        {
            unlockFirstSponsor();
            detailStep = 2;
            readTable(detailObj.SingleSelectWhere("relaction", "*", detailObj.profileId), "getRelactionFromDB");
        }
    }

    /// <summary>
    /// The first sponsor is offered once star points have raised the star level, while no
    /// sponsor is signed or waiting; the later ones follow the sponsor meter (sponserUnlock).
    /// </summary>
    void unlockFirstSponsor()
    {
        startlevelandSponsor sponsors = detailObj.sponsors;
        if (sponsors.currentLevel > 1 && System.Array.IndexOf(sponsors.sponIds, true) < 0 && System.Array.IndexOf(sponsors.waiting, true) < 0)
        {
            sponsors.unlockfirstsponsor(sponsors);
        }
    }

    public void getRelactionFromDB(ArrayList list)
    {
        detailObj._relaction.getrelactionFromDB(list);
        detailStep = 3;
        readTable(detailObj.SingleSelectWhere("skill", "*", detailObj.currentProfile), "getSkillFromDB");
    }

    /// <summary>
    /// Starts a read whose answer comes to callBack on this object (the read takes the slot as it starts).
    /// </summary>
    void readTable(IEnumerator select, string callBack)
    {
        detailObj.CallBackObj = gameObject;
        detailObj.CallBackFn = callBack;
        StartCoroutine(select);
    }

    /// <summary>
    /// skilCalculater also reads the goal states back; the career totals follow.
    /// </summary>
    public void getSkillFromDB(ArrayList list)
    {
        detailObj.skilCal.getSkilPointFromDB(list);
        detailStep = 4;
        readTable(detailObj.SingleSelectWhere("overAll", detailObj.Scores.getTournameforsave_save(), "*", detailObj.profileId), "getOverAllFromDB");
    }

    /// <summary>
    /// The career totals of the current save name, which each match's settlement adds to. The
    /// season load drew the standing card before they were read, so it is drawn again with them
    /// (the selection trial has no season load and no card).
    /// </summary>
    public void getOverAllFromDB(ArrayList list)
    {
        summary.setOverAllValues(list);
        if (detailObj.getCurrentTour()[1] != "selection")
            standsObj.GetComponent<updateStands>().updateDetail();
        detailStep = 0;
        active(loader, false);
        active(loader_circle, false);
    }

    void active(GameObject obj, bool val)
    {
        if (obj)
            obj.SetActive(val);
    }
}
