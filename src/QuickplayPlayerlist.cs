using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Quick-match squads: fifteen players for each of the ten international sides and the eight
/// league sides, in the order of QuickPlayManager.teamList and teamList_ipl (ids are 1-based).
/// A squad is eight parallel arrays: 0 name, 1 batting hand, 2 role, 3 bowling hand, 4 bowling
/// style shown on selection, 5 bowling type, 6 jersey, 7 bowling order.
/// </summary>
public class QuickplayPlayerlist : stringFunctions
{
	/// <summary>
	/// Slot layout shared by every squad. Slots 0-10 are the default eleven with the keeper in slot
	/// 10 (the scorecard credits stumpings to slot 10); 11-14 are the bench. The five bowlers in the
	/// eleven carry bowling orders 1-5. Pace bowlers are typed "medium": the scorecard bowls medium as
	/// pace and leaves "fast" out of its bowler rotation.
	/// </summary>
	public static string[] squad_role = new string[] { "Batsmen", "Batsmen", "Batsmen", "Batsmen", "All-Rounder", "All-Rounder", "All-Rounder", "Bowler", "Bowler", "Bowler", "WK", "Batsmen", "All-Rounder", "Bowler", "WK" };
	public static string[] squad_batHand = new string[] { "Right", "Left", "Right", "Right", "Left", "Right", "Right", "Right", "Right", "Right", "Right", "Left", "Right", "Right", "Right" };
	public static string[] squad_bowlHand = new string[] { "Right", "Right", "Right", "Right", "Left", "Right", "Right", "Right", "Left", "Right", "Right", "Right", "Right", "Right", "Right" };
	public static string[] squad_bowlStyle_selection = new string[] { "nil", "nil", "nil", "nil", "Left Arm Orthodox", "Right Arm Medium", "Right Arm Off Spin", "Right Arm Fast", "Left Arm Fast", "Right Arm Leg Spin", "nil", "nil", "Right Arm Medium", "Right Arm Fast", "nil" };
	public static string[] squad_bowlType = new string[] { "nil", "nil", "nil", "nil", "spin", "medium", "spin", "medium", "medium", "legspin", "nil", "nil", "medium", "medium", "nil" };
	public static string[] squad_jersy = new string[] { "7", "18", "45", "10", "12", "33", "8", "25", "4", "99", "1", "17", "21", "14", "77" };
	public static string[] squad_bowlOrder = new string[] { "0", "0", "0", "0", "5", "4", "0", "1", "2", "3", "0", "0", "0", "0", "0" };

	/// <summary>
	/// Aus, SA, Eng, Ind, Pak, SL, NZ, WI, Ban, Zim. Each side's captain (captonList's international
	/// list) stands at the slot in country_capton.
	/// </summary>
	public static string[][] country_players = new string[][]
	{
		new string[] { "J Harwood", "T Mackay", "S Smith", "B Fletcher", "M Dawson", "C Kellaway", "A Prescott", "P Whitlock", "R Gilmour", "L Hartigan", "D Conroy", "N Sheahan", "G Toohey", "H Rowley", "K Bannister" },
		new string[] { "Q Botha", "R Naidoo", "FD Plessis", "J Pretorius", "T Mokoena", "D Steenkamp", "K Dlamini", "L Coetzee", "A Venter", "S Nkosi", "M Jacobs", "G Kruger", "B Olivier", "W Marais", "H Fourie" },
		new string[] { "O Ashworth", "T Pemberton", "J Hollis", "E Morgan", "H Whitaker", "B Lindley", "S Cartwright", "C Hadley", "M Kershaw", "D Thornton", "A Barlow", "R Wilding", "L Ellery", "G Pickering", "N Yardley" },
		new string[] { "R Kulkarni", "S Iyer", "A Deshpande", "V Rathore", "K Menon", "H Chauhan", "P Nair", "J Bhosale", "M Reddy", "N Joshi", "MS Dhoni", "D Pillai", "T Saxena", "B Gaikwad", "Y Thakur" },
		new string[] { "I Qureshi", "F Butt", "A Malik", "Z Chaudhry", "H Abbasi", "U Rana", "S Afridi", "W Niazi", "M Hashmi", "J Mirza", "K Bhatti", "S Siddiqui", "B Awan", "T Lodhi", "R Baig" },
		new string[] { "D Wijesinghe", "K Ranasinghe", "M Karunaratne", "S Gunasekara", "C Dissanayake", "T Bandara", "P Herath", "L Malinga", "N Liyanage", "A Senanayake", "R Amarasinghe", "H Weerakoon", "J Abeysekera", "U Pathirana", "G Kumarasiri" },
		new string[] { "B Hadlow", "J Tane", "K Williamson", "M McCallum", "T Fraser", "R Kirkwood", "S Templeton", "D Bevan", "H Guthrie", "L Paewai", "C Sutherland", "G Harland", "A Tipene", "N Waddell", "P Stainton" },
		new string[] { "K Gittens", "R Braithwaite", "S Ramnarine", "J Cumberbatch", "A Seecharan", "D Sammy", "N Phillip", "O Greaves", "T Boyce", "M Alleyne", "C Baptiste", "L Hinds", "V Springer", "K Lashley", "D Forde" },
		new string[] { "T Hossain", "S Rahman", "A Islam", "M Chowdhury", "N Ahmed", "R Sarkar", "F Miah", "M Mortaza", "K Talukder", "J Uddin", "L Karim", "H Bhuiyan", "S Mollah", "I Khandaker", "R Kabir" },
		new string[] { "H Masakadza", "T Moyo", "B Ncube", "S Sibanda", "C Chikwanha", "R Mupariwa", "K Dube", "P Mhlanga", "T Chari", "L Nyathi", "G Mutasa", "D Gumbo", "F Marufu", "E Chinoda", "N Tshuma" }
	};
	public static int[] country_capton = new int[] { 2, 2, 3, 10, 6, 7, 2, 5, 7, 0 };

	/// <summary>
	/// CHN, DEL, PUN, KOL, MUM, RAJ, BANG, HYD, with captonList's league captains at ipl_capton.
	/// </summary>
	public static string[][] ipl_players = new string[][]
	{
		new string[] { "A Kulkarni", "R Iyer", "S Menon", "V Reddy", "K Chandran", "J Pillai", "H Rao", "M Hegde", "N Sawant", "P Banerjee", "MS Dhoni", "T Mishra", "D Thakur", "B Joshi", "Y Nair" },
		new string[] { "R Saxena", "A Chauhan", "S Gaikwad", "JP Duminy", "K Rathore", "V Bhosale", "N Deshpande", "M Iyer", "T Menon", "P Reddy", "H Joshi", "D Kulkarni", "G Rao", "L Nair", "C Pillai" },
		new string[] { "S Thakur", "H Mishra", "G Bailey", "A Hegde", "R Sawant", "K Banerjee", "V Chandran", "N Rathore", "J Saxena", "M Chauhan", "P Gaikwad", "D Deshpande", "T Bhosale", "B Menon", "Y Iyer" },
		new string[] { "G Gambhir", "A Banerjee", "S Rao", "R Joshi", "K Kulkarni", "M Nair", "P Chandran", "T Reddy", "V Hegde", "N Pillai", "D Mishra", "H Sawant", "J Thakur", "L Saxena", "C Rathore" },
		new string[] { "R Sharma", "S Gaikwad", "A Sawant", "K Bhosale", "M Deshpande", "V Iyer", "P Kulkarni", "N Chauhan", "T Rao", "H Menon", "J Reddy", "D Joshi", "G Nair", "B Chandran", "Y Mishra" },
		new string[] { "A Rathore", "K Saxena", "S Chauhan", "M Thakur", "R Bhosale", "S Watson", "V Mishra", "N Kulkarni", "P Hegde", "T Gaikwad", "D Banerjee", "H Iyer", "J Pillai", "L Rao", "C Sawant" },
		new string[] { "A Hegde", "S Reddy", "V Kohli", "R Rao", "K Iyer", "M Pillai", "N Chandran", "P Menon", "T Nair", "J Kulkarni", "D Saxena", "H Deshpande", "G Bhosale", "B Mishra", "Y Chauhan" },
		new string[] { "D Warner", "A Reddy", "S Rao", "K Pillai", "M Menon", "R Chandran", "V Nair", "P Iyer", "T Joshi", "N Hegde", "H Kulkarni", "J Thakur", "L Banerjee", "C Gaikwad", "B Sawant" }
	};
	public static int[] ipl_capton = new int[] { 10, 3, 2, 0, 0, 5, 2, 0 };

	/// <summary>
	/// Which league the last squad handed out belongs to: QuickPlayManager asks getCapton with an
	/// empty stand for both leagues, right after building the squads.
	/// </summary>
	private bool isIplList;

	public List<string[]> getPlayerList(int id)
	{
		isIplList = false;
		return makeSquad(country_players[id - 1]);
	}

	public List<string[]> getPlayerList_ipl(int id)
	{
		isIplList = true;
		return makeSquad(ipl_players[id - 1]);
	}

	/// <summary>
	/// id is the 0-based team index. stand "ipl" picks the league sides; an empty stand follows the
	/// squads built last.
	/// </summary>
	public string getCapton(string stand, int id)
	{
		if (stand == "ipl" || (stand == string.Empty && isIplList))
		{
			return ipl_players[id][ipl_capton[id]];
		}
		return country_players[id][country_capton[id]];
	}

	/// <summary>
	/// Fresh arrays every time: the scorecard and squad screens reorder the lists they are given.
	/// </summary>
	public static List<string[]> makeSquad(string[] names)
	{
		List<string[]> list = new List<string[]>();
		list.Add((string[])names.Clone());
		list.Add((string[])squad_batHand.Clone());
		list.Add((string[])squad_role.Clone());
		list.Add((string[])squad_bowlHand.Clone());
		list.Add((string[])squad_bowlStyle_selection.Clone());
		list.Add((string[])squad_bowlType.Clone());
		list.Add((string[])squad_jersy.Clone());
		list.Add((string[])squad_bowlOrder.Clone());
		return list;
	}
}
