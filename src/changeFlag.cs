/*
 * Turns a team name into a numeric flag id by taking a per-competition team lookup and adding a
 * fixed offset for that competition. getFlagId reads the competition and profile from PlayerPrefs,
 * while getFlagId_offer switches on the public myStand_for_offer field, which must be set before
 * it is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class changeFlag : AllTeam
{
	private static Dictionary<string, int> wo;

	public string myStand_for_offer = string.Empty;

	private string profile_id_flag = string.Empty;

	public int getFlagId(string teamname)
	{
		// Stored so it can prefix the result-prefab key checked after the switch.
		profile_id_flag = PlayerPrefs.GetString("profile_id");
		int result = 0;
		// An unrecognised stand leaves result at 0; for "ipl" with a lookup of 2 the id is 2 + 31
		// = 33.
		switch (PlayerPrefs.GetString("playerCurrendStand_for_flag"))
		{
		case "tutoriel":
			if (teamname == "Sachin XI")
			{
				result = 25;
				break;
			}
			result = 26;
			break;
		case "div":
			result = divTeamId(teamname) + 1;
			break;
		case "state":
			result = stateTeamId_for_getflag(teamname) + 2;
			break;
		case "ipl":
			result = iplteam_id(teamname) + 31;
			break;
		case "aus_league":
			result = aus_league_team_id(teamname) + 63;
			break;
		case "country":
			result = countryTeamId_for_getplayer(teamname) + 41;
			break;
		}
		// In sample or practice matches, Vijay XI and Kris XI override the switch result with 25
		// and 26; other names keep it.
		if (PlayerPrefs.GetString(profile_id_flag + "currentresultsetprefab") == "samplematch" || PlayerPrefs.GetString(profile_id_flag + "currentresultsetprefab") == "Practice")
		{
			if (teamname == "Vijay XI")
			{
				result = 25;
			}
			else if (teamname == "Kris XI")
			{
				result = 26;
			}
		}
		return result;
	}

	public int getFlagId_offer(string teamname)
	{
		int result = 0;
		switch (myStand_for_offer)
		{
		case "tutoriel":
			if (teamname == "Sachin XI")
			{
				result = 25;
				break;
			}
			result = 26;
			break;
		case "div":
			result = divTeamId(teamname) + 1;
			break;
		case "state":
			// A lookup above 5 folds to 0 before the offset of 10, so lookup 3 gives 13 and lookup
			// 7 gives 10.
			result = stateTeamId_for_getplayer(teamname);
			if (result > 5)
			{
				result = 0;
			}
			result += 10;
			break;
		case "ipl":
			result = iplteam_id(teamname) + 31;
			break;
		// Every other stand, including "aus_league" and "country", uses the country lookup plus
		// 41.
		default:
			result = countryTeamId_for_getplayer(teamname) + 41;
			break;
		}
		return result;
	}
}
