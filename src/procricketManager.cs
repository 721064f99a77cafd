using System.Collections;
using UnityEngine;

/// <summary>
/// Pro challenge mode: the player's pro coins and pro bats (table profile_pro: level, cash,
/// batCount), the ten sides a challenge is played between (ids 0-9 in the quick-play order, so
/// the quick-play squads serve), and the start of a challenge match. The challenge itself (target,
/// balls, wickets, entry, reward) is in PlayerPrefs, stored by prochallengeMatchDesider; the
/// level reached and the pro cash are kept in PlayerPrefs "myLevel" and "mycash_pro" for
/// showInningsSummary.
/// </summary>
public class procricketManager : QuickplayPlayerlist
{
    public int proCoins;
    public int[] proBatCount = new int[4];
    public int matchOver = 5;

    public Sprite[] flags;
    public Texture[] jersy, jersy_props;
    public GameObject stadium;

    string[] countries = { "Australia", "South Africa", "England", "India", "Pakistan", "Sri Lanka", "New Zealand", "West Indies", "Bangladesh", "Zimbabwe" };
    string[] countries_short = { "AUS", "SA", "ENG", "IND", "PAK", "SL", "NZ", "WI", "BAN", "ZIM" };

    MatchDetail detailObj;

    /// <summary>
    /// A player who has never played a challenge starts at level 0 with no pro cash; the
    /// challenge screen reads these at once when it opens.
    /// </summary>
    void Awake()
    {
        if (!PlayerPrefs.HasKey("myLevel"))
            PlayerPrefs.SetString("myLevel", "0");
        if (!PlayerPrefs.HasKey("mycash_pro"))
            PlayerPrefs.SetString("mycash_pro", proCoins.ToString());
    }

    void OnEnable()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        detailObj.CallBackObj = gameObject;
        detailObj.CallBackFn = "getProfileProFromDB";
        StartCoroutine(detailObj.SingleSelectWhere("profile_pro", "*", detailObj.profileId));
    }

    /// <summary>
    /// Row: level, cash, batCount (four comma-joined counts).
    /// </summary>
    public void getProfileProFromDB(ArrayList list)
    {
        if (list.Count < 1)
            return;
        string[] row = (string[])list[0];
        if (row[0] != string.Empty)
            PlayerPrefs.SetString("myLevel", stringtoint(row[0]).ToString());
        proCoins = stringtoint(row[1]);
        PlayerPrefs.SetString("mycash_pro", proCoins.ToString());
        if (row[2] != string.Empty)
        {
            int[] bats = stringToIntArray(row[2], ",");
            for (int i = 0; i < proBatCount.Length && i < bats.Length; i++)
                proBatCount[i] = bats[i];
        }
    }

    /// <summary>
    /// The side of a full or short country name; a career team that is not one of the ten (a
    /// club or state side) plays for the profile's country, and an unknown one for side 0.
    /// </summary>
    public int getId(string name)
    {
        int id = findCountry(name);
        if (id < 0)
        {
            if (!detailObj)
                detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
            id = findCountry(detailObj.selectProfile(detailObj.profileId)[3]);
        }
        return id < 0 ? 0 : id;
    }

    int findCountry(string name)
    {
        for (int i = 0; i < countries.Length; i++)
        {
            if (string.Equals(countries[i], name, System.StringComparison.OrdinalIgnoreCase) || string.Equals(countries_short[i], name, System.StringComparison.OrdinalIgnoreCase))
                return i;
        }
        return -1;
    }

    public string getCountryName(int id)
    {
        return countries[Mathf.Clamp(id, 0, countries.Length - 1)];
    }

    public Sprite getFlag(int id)
    {
        return (flags != null && id >= 0 && id < flags.Length) ? flags[id] : null;
    }

    Texture getJersy(Texture[] list, int id)
    {
        return (list != null && id >= 0 && id < list.Length) ? list[id] : null;
    }

    /// <summary>
    /// Sets up the challenge match, myId against oppId over matchOver overs, and goes to the ground
    /// through the Loader ("Game"). The entry fee and reward are settled after the match.
    /// </summary>
    public void startGame(int myId, int oppId)
    {
        if (!detailObj)
            detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        myId = Mathf.Clamp(myId, 0, countries.Length - 1);
        oppId = Mathf.Clamp(oppId, 0, countries.Length - 1);
        // The scorecard reads the mode when it is reset below, so it is set first.
        detailObj.lastClicked = "procricket";
        detailObj.isproCricket = true;
        detailObj.isAllPlay = true;
        detailObj.ishomePlay = true;
        detailObj.isCap = true;
        detailObj.isLeague = false;
        detailObj.isfinal = false;
        detailObj.issemifinal = false;
        detailObj.isTutorialPlay = false;
        detailObj.isquickplay = true;
        detailObj.isTestMatch = false;
        detailObj.myBat_id = 1;
        detailObj.stadiummyflag = null;
        detailObj.stadiumoppflag = null;

        detailObj.setmyFlag(getFlag(myId));
        detailObj.setOppFlag(getFlag(oppId));
        detailObj.myFlag_new = getFlag(myId);
        detailObj.OppFlag_new = getFlag(oppId);
        // Squad ids are one-based.
        detailObj.myPlayerList = getPlayerList(myId + 1);
        detailObj.oppPlayerList = getPlayerList(oppId + 1);
        detailObj.myCapton = getCapton("", myId);
        detailObj.oppCapton = getCapton("", oppId);
        detailObj.setMyteamName(countries[myId]);
        detailObj.setOppTeamName(countries[oppId]);
        detailObj.setMyteamName_short(countries_short[myId]);
        detailObj.setMyOppteamName_short(countries_short[oppId]);
        detailObj.setMyTexture(getJersy(jersy, myId));
        detailObj.setMyTexture_props(getJersy(jersy_props, myId));
        detailObj.setOppTexture(getJersy(jersy, oppId));
        detailObj.setOppTexture_props(getJersy(jersy_props, oppId));
        if (stadium)
            detailObj.setStadium(stadium);

        detailObj.setMaxOver(matchOver);
        // The coins of gifts opened since the profile_pro read are in proCoins only.
        PlayerPrefs.SetString("mycash_pro", proCoins.ToString());
        detailObj.GetComponent<ScoreCardManager>().UpdateTeamList();
        detailObj.GetComponent<ScoreCardManager>().resetAll();

        detailObj.matchTitle = "Pro Challenge";
        detailObj.matchInfo = "Challenge " + PlayerPrefs.GetString("myLevel");
        detailObj.logoId = 9;
        detailObj.setCurrentTourInfo("Pro Challenge");
        detailObj.stadiumDetail = "Pro Challenge";
        DontDestroyOnLoad(detailObj.gameObject);
        detailObj.setNextScene("Game");
        detailObj.loadStart();
    }
}
