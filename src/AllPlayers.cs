using System.Collections.Generic;
using UnityEngine;
public partial class AllPlayers : AllTeam {
    /// <summary>
    /// Partial class: these fields may be read or set by other parts.
    /// </summary>
    public MatchDetail _detailObj_allplay;
    bool isArrange_batsman;
    int wk_pos;
    public string profile_id_allPlayer;

    /// <summary>
    /// Team whose squad the list getters hand out, set by PlayerCurrendTeam_id.
    /// </summary>
    string currentTeam = string.Empty;

    /// <summary>
    /// Initials for the squads composed for teams that have no quick-match squad.
    /// </summary>
    string[] initials = new string[] { "A", "B", "C", "D", "G", "H", "J", "K", "L", "M", "N", "P", "R", "S", "T" };

    /// <summary>
    /// Home nation (index into the quick-match squads) of Afghanistan, Ireland, Hong Kong, Kenya,
    /// Scotland and UAE, whose squads are composed.
    /// </summary>
    int[] smallNation_home = new int[] { 4, 2, 3, 9, 2, 4 };

    /// <summary>
    /// Steps through a fifteen-player squad that visit every slot once.
    /// </summary>
    int[] squadSteps = new int[] { 1, 2, 4, 7, 8, 11, 13, 14 };

    public void PlayerCurrendTeam_id(string val)
    {
        currentTeam = val;
    }

    /// <summary>
    /// The eight lists of the current team's squad (see QuickplayPlayerlist). The player's own team
    /// (PlayerPrefs "myTeam") carries the player in slot user_bat_id.
    /// </summary>
    public string[] getBatsmanList()
    {
        return currentList(isMyTeam())[0];
    }
    public string[] getBatsmanHand()
    {
        return currentList(isMyTeam())[1];
    }
    public string[] getAllrounderList()
    {
        return currentList(isMyTeam())[2];
    }
    public string[] getBowlerHand()
    {
        return currentList(isMyTeam())[3];
    }
    public string[] getBowlingStyle_selectionList()
    {
        return currentList(isMyTeam())[4];
    }
    public string[] getBowlerStyle()
    {
        return currentList(isMyTeam())[5];
    }
    public string[] getJersyNo()
    {
        return currentList(isMyTeam())[6];
    }
    public string[] getBowlingOrder()
    {
        return currentList(isMyTeam())[7];
    }

    /// <summary>
    /// The tutorial and selection matches: my side always carries the player, the other side never.
    /// </summary>
    public List<string[]> gettutMyList()
    {
        return currentList(true);
    }
    public List<string[]> gettutOppList()
    {
        return currentList(false);
    }

    /// <summary>
    /// id is the 0-based team index: in ipl_team_list for "ipl", aus_team_list for "bbl", else country.
    /// </summary>
    public string getCapton(string stand, int id)
    {
        string team = country[id];
        if (stand == "ipl")
        {
            team = ipl_team_list[id];
        }
        else if (stand == "bbl")
        {
            team = aus_team_list[id];
        }
        int capton;
        return teamPlayers(team, out capton)[capton];
    }

    bool isMyTeam()
    {
        return currentTeam == PlayerPrefs.GetString("myTeam");
    }

    /// <summary>
    /// The player's details are the profile values matchDay and SelectionMatchControl copy into
    /// PlayerPrefs under the profile id; without a stored name the squad stays as it is.
    /// </summary>
    List<string[]> currentList(bool withPlayer)
    {
        int capton;
        List<string[]> list = QuickplayPlayerlist.makeSquad(teamPlayers(currentTeam, out capton));
        string pid = PlayerPrefs.GetString("profile_id", "1");
        string name = PlayerPrefs.GetString(pid + "player_Name", string.Empty);
        if (withPlayer && name != string.Empty)
        {
            int place = PlayerPrefs.GetInt("user_bat_id", 1);
            string hand = prefOr(pid + "myBowlingHand", list[3][place]);
            string style = prefOr(pid + "myBowlingStyle", string.Empty);
            list[0][place] = name;
            list[1][place] = prefOr(pid + "player_batting_style", list[1][place]);
            list[3][place] = hand;
            if (style != string.Empty)
            {
                list[4][place] = hand + " Arm " + style;
                list[5][place] = style.ToLower().Contains("leg") ? "legspin" : (style.ToLower().Contains("spin") ? "spin" : "medium");
            }
            list[6][place] = prefOr(pid + "myJersyNo", list[6][place]);
        }
        return list;
    }

    string prefOr(string key, string val)
    {
        string stored = PlayerPrefs.GetString(key, string.Empty);
        return stored == string.Empty ? val : stored;
    }

    /// <summary>
    /// The ten international and eight league sides play with their quick-match squads. Any other
    /// team (division, state, Australian league, the selection and tutorial elevens, the smaller
    /// nations) gets fifteen names made from its home nation's squad surnames, always the same for
    /// the same team name, with the captain in slot 2.
    /// </summary>
    string[] teamPlayers(string team, out int capton)
    {
        int id = countryIndex(team);
        if (id >= 0 && id < QuickplayPlayerlist.country_players.Length)
        {
            capton = QuickplayPlayerlist.country_capton[id];
            return QuickplayPlayerlist.country_players[id];
        }
        int ipl_id = iplteam_id(team);
        if (ipl_team_list[ipl_id].ToLower() == team.Trim().ToLower())
        {
            capton = QuickplayPlayerlist.ipl_capton[ipl_id];
            return QuickplayPlayerlist.ipl_players[ipl_id];
        }
        capton = 2;
        int home = id >= 0 ? homeOf(id) : homeNation(team);
        string[] source = QuickplayPlayerlist.country_players[home];
        int skip = QuickplayPlayerlist.country_capton[home];
        int seed = 0;
        foreach (char c in team)
        {
            seed = (seed * 31 + c) % 9973;
        }
        int step = squadSteps[(seed / source.Length) % squadSteps.Length];
        string[] names = new string[source.Length];
        for (int i = 0; i < names.Length; i++)
        {
            int k = (seed + i * step) % source.Length;
            if (k == skip)
            {
                k = (k + 1) % source.Length;
            }
            names[i] = initials[(seed / 120 + i * 7) % initials.Length] + " " + source[k].Substring(source[k].IndexOf(' ') + 1);
        }
        return names;
    }

    /// <summary>
    /// Australian league teams are Australian, a state team belongs to the country whose states list
    /// it, and every other team to the player's country (India when none is stored).
    /// </summary>
    int homeNation(string team)
    {
        if (System.Array.IndexOf(aus_team_list, team) >= 0)
        {
            return 0;
        }
        string[] nations = getcountrylist();
        for (int i = 0; i < nations.Length; i++)
        {
            if (System.Array.IndexOf(getStatesOfCurrentCountry(nations[i]), team) >= 0)
            {
                return i;
            }
        }
        int id = countryIndex(PlayerPrefs.GetString(PlayerPrefs.GetString("profile_id", "1") + "player_Country", string.Empty));
        return id >= 0 ? homeOf(id) : 3;
    }

    /// <summary>
    /// Index in country of a full or short country name, or -1.
    /// </summary>
    int countryIndex(string name)
    {
        int id = System.Array.IndexOf(country, name);
        if (id < 0)
        {
            id = countryTeamId_for_getplayer(name);
            if (getShortName(country[id]) != name)
            {
                id = -1;
            }
        }
        return id;
    }

    int homeOf(int countryId)
    {
        if (countryId < QuickplayPlayerlist.country_players.Length)
        {
            return countryId;
        }
        return smallNation_home[countryId - QuickplayPlayerlist.country_players.Length];
    }
}
