/*
 * Holds stadium tables for three leagues: Indian team cities with matching stadium names,
 * Australian stadiums with place names, and English grounds with places, alongside scene object
 * references for each league. getStadium returns null.
 */
using UnityEngine;

public class stadiumLoader : stringFunctions
{
	public GameObject teamnames_Obj;

	public GameObject div_Stadium;

	public GameObject[] ind_stadiums;

	public GameObject[] aus_stadiums;

	public GameObject[] eng_stadiums;

	/// <summary>
	/// ipl_team_list and ind_stadium_names are parallel, so Chennai pairs with index 0. The
	/// Australian and English name arrays pair the same way with their place arrays.
	/// </summary>
	private string[] ipl_team_list = new string[8] { "Chennai", "Delhi", "Punjab", "Kolkata", "Mumbai", "Rajasthan", "Bangalore", "Hyderabad" };

	private string[] ind_stadium_names = new string[8] { "M.A Chidambaram ", "Ferozeshah Kotla", "Punjab Cricket Association ", "Eden Gardens", "Wankhede ", "Sardar Patel ", "M. Chinnaswamy ", "Rajiv Gandhi Cricket " };

	private string[] aus_stadium_names = new string[8] { "Perth (WACA)", "Adelaide Oval", "Spotless Stadium", "Brisbane cricket ground (Gabba)", "Sydneycricket ground", "Melbourne cricket ground", "Etihad Stadium", "Blundstone Arena" };

	private string[] stadiums_place_ausleague = new string[8] { "Perth", "Adelaide", "Sydney", "Brisbane", "Sydney City", "Melbourne", "Melbourne City", "Hobart" };

	private string[] eng_stadium_names = new string[5] { "Headingley", "Kennington Oval", "Lord's Cricket Ground", "Old Trafford", "Trent Bridge" };

	private string[] stadiums_place_eng = new string[5] { "England", "Oval", "Lords", "England", "England" };

	public GameObject getStadium()
	{
		return null;
	}
}
