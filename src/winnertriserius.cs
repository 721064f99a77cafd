/*
 * Runs the end screen of a tri-series final and then moves the player's career on to the next
 * tour. Start loads the match data through the arrangeTeams base, fills the team and final lists,
 * and records the winner and tour name. continueWithNextTour chains two database reads by
 * callback: dropState goes to getDropMatchFromDB, then finalsummary goes to getFinalSummaryFromDB.
 * That last method updates the trophy summary, advances the stored tour id along a fixed sequence,
 * and clears the old fixtures. It then either loads the main menu through the Loader scene or
 * leaves the new-season panel showing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Firebase.Database;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class winnertriserius : arrangeTeams
{
	public Text[] teamlist;

	public Image[] teamflag;

	public Text[] SemiList;

	public Text[] final;

	public Image[] semiflags;

	public Image[] finalflag;

	public GameObject WinnerPanel;

	public GameObject progressPanel;

	public GameObject levelProgress;

	public Text currentLevel;

	public Text nextLevel;

	public Text previousLevel;

	public GameObject goals;

	public GameObject newSeason;

	/// <summary>
	/// Starts empty so getFinalSummaryFromDB can add a default row when the query returns nothing,
	/// because addFinalSummary always reads row 0.
	/// </summary>
	private ArrayList finalSummary = new ArrayList();

	/// <summary>
	/// Filled in getFinalSummaryFromDB before addFinalSummary runs, which reads its Count and would
	/// fail on null.
	/// </summary>
	private ArrayList seasonSummary;

	/// <summary>
	/// Set in desplayDetails to teamNames[0] and later compared with the tour's column 3 value to
	/// decide whether trophies are credited.
	/// </summary>
	private string winner = string.Empty;

	private string tourId = string.Empty;

	private bool isnewSeason;

	private bool isGetdatafromdb;

	/// <summary>
	/// Three flags for the test, ODI and T20 state tournaments, in the order written to dropState.
	/// They default to "yes" and keep those values when no dropState row exists yet.
	/// </summary>
	private string[] dropstate = new string[3] { "yes", "yes", "yes" };

	/// <summary>
	/// Stops repeated calls from starting the dropState query and callback chain a second time.
	/// </summary>
	private bool isClicked;

	public winnertriserius()
	{
	}

	/// <summary>
	/// The base getData must run before arrangeDetails, and arrangeDetails before desplayDetails.
	/// That order fills teamNames and flags before they are read.
	/// </summary>
	private void Start()
	{
		detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		getData(detailObj);
		pointsCount = 2;
		arrangeDetails();
		desplayDetails();
	}

	/// <summary>
	/// Fills each team label and flag. It then finds the two finalists by turning each fixture's
	/// first team id into a name with getTeamId and matching it against the list.
	/// </summary>
	private void desplayDetails()
	{
		string text = string.Empty;
		text = "country";
		for (int i = 0; i < teamlist.Length; i++)
		{
			teamlist[i].text = teamNames[i];
			teamflag[i].sprite = flags[i];
		}
		for (int j = 0; j < teamlist.Length; j++)
		{
			teamlist[j].text = teamNames[j];
			teamflag[j].sprite = flags[j];
			if (teamNames[getTeamId(detailObj.fixtureObj.team1[0])] == teamNames[j])
			{
				final[0].text = teamNames[j];
				finalflag[0].sprite = flags[j];
			}
			if (teamNames[getTeamId(detailObj.fixtureObj.team2[0])] == teamNames[j])
			{
				final[1].text = teamNames[j];
				finalflag[1].sprite = flags[j];
			}
		}
		// Whichever team arrangeDetails put first is taken as the winner. The literal "country"
		// becomes tourId, and both are passed to addFinalSummary later.
		winner = teamNames[0];
		tourId = text;
		progressPanel.GetComponent<gameProgress>().loader.SetActive(value: false);
	}

	/// <summary>
	/// Callback for the dropState query. An empty result writes a default row with all three
	/// formats set to "yes" and leaves dropstate at its matching default. Otherwise the first row's
	/// string array replaces dropstate.
	/// </summary>
	public void getDropMatchFromDB(ArrayList list)
	{
		if (list.Count < 1)
		{
			detailObj.UpdateTable("dropState", string.Empty, string.Empty, new string[3] { "test", "odi", "t20" }, new string[3] { "yes", "yes", "yes" });
		}
		else
		{
			dropstate = (string[])list[0];
		}
		// The next callback is named by the string of the method below, with this object as
		// target, before the finalsummary query starts.
		detailObj.CallBackFn = "getFinalSummaryFromDB";
		detailObj.CallBackObj = base.gameObject;
		StartCoroutine(detailObj.SingleSelectWhere("finalsummary", "*", detailObj.currentProfile));
	}

	/// <summary>
	/// isGetdatafromdb makes the body run at most once per instance, even if the callback fires
	/// again.
	/// </summary>
	public void getFinalSummaryFromDB(ArrayList list)
	{
		if (!isGetdatafromdb)
		{
			isGetdatafromdb = true;
			if (list.Count > 0)
			{
				finalSummary = list;
			}
			else
			{
				// Default row of five columns. The third column holds "0" and the rest are empty,
				// so addFinalSummary's string work on row 0 has values to read.
				finalSummary.Add(new string[5]
				{
					string.Empty,
					string.Empty,
					"0",
					string.Empty,
					string.Empty
				});
			}
			seasonSummary = detailObj.seasonObj.getSeasonValues();
			addFinalSummary(winner, tourId);
			GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().isFixtureGenerate = false;
			// A teamlist component is added here only so getOneAndOneTeamId can be called in the
			// triserius branch below.
			teamlist component = base.gameObject.AddComponent<teamlist>();
			string text = detailObj.getCurrentTour()[3];
			TeamSelection component2 = GameObject.Find("teamDetail").GetComponent<TeamSelection>();
			// The final and fixture rows for this profile are deleted before the next tour is
			// written, so the next tour starts without them.
			detailObj.DeleteCol("final", string.Empty + detailObj.currentProfile);
			detailObj.DeleteCol("fixture", string.Empty + detailObj.currentProfile);
			string[] array = detailObj.getCurrentTour();
			string[] array2 = detailObj.selectProfile(detailObj.currentProfile);
			// Profile columns 9, 10 and 11 are parsed. num decides the branch points below, and
			// num, num2 and num3 are passed to updateAgeandYear when a season ends.
			int num = stringtoint(array2[9]);
			int num2 = stringtoint(array2[10]);
			int num3 = stringtoint(array2[11]);
			ArrayList summary = detailObj.seasonObj.getSeasonValues();
			float num4 = 0f;
			// With at least one season row, the average is column 2 divided by (column 17 minus
			// column 12). Because all three are ints, the quotient is truncated first: 250 / (7 -
			// 3) gives 62, stored as 62f. If column 17 is not larger, column 2 is used as it is.
			if (summary.Count >= 1)
			{
				string[] array3 = (string[])summary[0];
				int num5 = stringtoint(array3[2]);
				int num6 = stringtoint(array3[3]);
				int num7 = stringtoint(array3[9]);
				int num8 = stringtoint(array3[10]);
				int num9 = stringtoint(array3[12]);
				int num10 = stringtoint(array3[15]);
				int num11 = stringtoint(array3[16]);
				int num12 = stringtoint(array3[17]);
				if (num12 > num9)
				{
					num4 = num5 / (num12 - num9);
				}
				else
				{
					num4 = num5;
				}
			}
			PlayerPrefs.SetFloat("offerAvg", num4);
			// Each block compares the tour id read into array before the chain, writes the next id
			// to c_tour, and mirrors it with setCurrentTourDetail. The sequence is oneandone1, 2,
			// 3, then triserius, oneandone4 to 7, with branches at 3, 5 and 7.
			if (array[1] == "oneandone1")
			{
				levelProgress.SetActive(value: true);
				previousLevel.text = "International";
				currentLevel.text = "International";
				nextLevel.text = "International";
				detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
				{
					"oneandone2",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				ArrayList arrayList = new ArrayList();
				arrayList.Add(new string[4]
				{
					string.Empty + detailObj.profileId,
					"oneandone2",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				detailObj.setCurrentTourDetail(arrayList);
			}
			if (array[1] == "oneandone2")
			{
				levelProgress.SetActive(value: true);
				previousLevel.text = "International";
				currentLevel.text = "International";
				nextLevel.text = "International";
				detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
				{
					"oneandone3",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				ArrayList arrayList2 = new ArrayList();
				arrayList2.Add(new string[4]
				{
					string.Empty + detailObj.profileId,
					"oneandone3",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				detailObj.setCurrentTourDetail(arrayList2);
			}
			if (array[1] == "oneandone3")
			{
				// When num is not a multiple of 4 the career moves to triserius. When it is, the
				// season ends and the next tour is "wc". For example, 5 % 4 = 1 leads to
				// triserius, while 8 % 4 = 0 leads to wc.
				if (num % 4 != 0)
				{
					levelProgress.SetActive(value: true);
					previousLevel.text = "International";
					currentLevel.text = "International";
					nextLevel.text = "International";
					detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
					{
						"triserius",
						string.Empty,
						string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
					});
					ArrayList arrayList3 = new ArrayList();
					arrayList3.Add(new string[4]
					{
						string.Empty + detailObj.profileId,
						"triserius",
						string.Empty,
						string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
					});
					detailObj.setCurrentTourDetail(arrayList3);
				}
				else
				{
					levelProgress.SetActive(value: true);
					previousLevel.text = "International";
					currentLevel.text = "International";
					nextLevel.text = "International";
					// Only this branch adds one to the profile's column 11 value before
					// updateAgeandYear. Setting isnewSeason keeps the scene from changing at the
					// end of the method.
					num3++;
					detailObj.isSeasonEnd = true;
					newSeason.SetActive(value: true);
					isnewSeason = true;
					detailObj.updateAgeandYear(num, num2, detailObj.currentProfile, num3);
					detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
					{
						"wc",
						string.Empty,
						string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
					});
					ArrayList arrayList4 = new ArrayList();
					arrayList4.Add(new string[4]
					{
						string.Empty + detailObj.profileId,
						"wc",
						string.Empty,
						string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
					});
					detailObj.setCurrentTourDetail(arrayList4);
				}
			}
			if (array[1] == "triserius")
			{
				levelProgress.SetActive(value: true);
				previousLevel.text = "Tri Serius";
				// Both labels are built as "<team [1]>  Tour of  <team [0]>". Each name comes from
				// the one-and-one team ids for tour column 3 with indices 3 and 4.
				currentLevel.text = component2.getTeamNames("country", component.getOneAndOneTeamId(text, 3)[1], 0) + "  Tour of  " + component2.getTeamNames("country", component.getOneAndOneTeamId(text, 3)[0], 0);
				nextLevel.text = component2.getTeamNames("country", component.getOneAndOneTeamId(text, 4)[1], 0) + "  Tour of  " + component2.getTeamNames("country", component.getOneAndOneTeamId(text, 4)[0], 0);
				detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
				{
					"oneandone4",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				ArrayList arrayList5 = new ArrayList();
				arrayList5.Add(new string[4]
				{
					string.Empty + detailObj.profileId,
					"oneandone4",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				detailObj.setCurrentTourDetail(arrayList5);
			}
			if (array[1] == "oneandone4")
			{
				levelProgress.SetActive(value: true);
				previousLevel.text = "International";
				currentLevel.text = "International";
				nextLevel.text = "International";
				detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
				{
					"oneandone5",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				ArrayList arrayList6 = new ArrayList();
				arrayList6.Add(new string[4]
				{
					string.Empty + detailObj.profileId,
					"oneandone5",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				detailObj.setCurrentTourDetail(arrayList6);
			}
			if (array[1] == "oneandone5")
			{
				// The career continues to oneandone6 only when num is below 8 and profile column 3
				// is neither "aus" nor "australia". Otherwise it switches to "bbl" with an empty
				// offer name and clears the team name.
				if (num < 8 && !(array2[3].ToLower() == "aus") && !(array2[3].ToLower() == "australia"))
				{
					levelProgress.SetActive(value: true);
					previousLevel.text = "International";
					currentLevel.text = "International";
					nextLevel.text = "International";
					detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
					{
						"oneandone6",
						string.Empty,
						string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
					});
					ArrayList arrayList7 = new ArrayList();
					arrayList7.Add(new string[4]
					{
						string.Empty + detailObj.profileId,
						"oneandone6",
						string.Empty,
						string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
					});
					detailObj.setCurrentTourDetail(arrayList7);
				}
				else
				{
					levelProgress.SetActive(value: true);
					previousLevel.text = "International";
					currentLevel.text = "AUS League";
					nextLevel.text = "International";
					detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3] { "bbl", string.Empty, string.Empty });
					ArrayList arrayList8 = new ArrayList();
					arrayList8.Add(new string[4] { string.Empty + detailObj.profileId, "bbl", string.Empty, string.Empty });
					detailObj.setCurrentTourDetail(arrayList8);
					detailObj.setMyteamName(string.Empty);
				}
			}
			if (array[1] == "oneandone6")
			{
				levelProgress.SetActive(value: true);
				previousLevel.text = "International";
				currentLevel.text = "International";
				nextLevel.text = "International";
				detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
				{
					"oneandone7",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				ArrayList arrayList9 = new ArrayList();
				arrayList9.Add(new string[4]
				{
					string.Empty + detailObj.profileId,
					"oneandone7",
					string.Empty,
					string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
				});
				detailObj.setCurrentTourDetail(arrayList9);
			}
			if (array[1] == "oneandone7")
			{
				// When num is below 8 and profile column 3 is not "aus", the season ends and
				// updateAgeandYear receives num + 1 and num2 + 1. Any other case moves to the
				// "ipl" league.
				if (num < 8 && !(array2[3].ToLower() == "aus"))
				{
					levelProgress.SetActive(value: true);
					previousLevel.text = "International";
					currentLevel.text = "International";
					nextLevel.text = "International";
					detailObj.isSeasonEnd = true;
					newSeason.SetActive(value: true);
					isnewSeason = true;
					detailObj.updateAgeandYear(num + 1, num2 + 1, detailObj.currentProfile, num3);
					// The next tour depends on dropstate. If all three flags are "no" the cycle
					// goes back to oneandone1. Otherwise the first format not marked "no" is
					// chosen, in the order test, ODI, T20. For example, {"no","yes","yes"} picks
					// state_odi. These state tours take their offer name from profile column 4
					// instead of column 3.
					if (dropstate[0] == "no" && dropstate[1] == "no" && dropstate[2] == "no")
					{
						detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
						{
							"oneandone1",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
						});
						ArrayList arrayList10 = new ArrayList();
						arrayList10.Add(new string[4]
						{
							string.Empty + detailObj.profileId,
							"oneandone1",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[3]
						});
						detailObj.setCurrentTourDetail(arrayList10);
					}
					else if (dropstate[0] != "no")
					{
						detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
						{
							"state_test",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[4]
						});
						ArrayList arrayList11 = new ArrayList();
						arrayList11.Add(new string[4]
						{
							string.Empty + detailObj.profileId,
							"state_test",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[4]
						});
						detailObj.setCurrentTourDetail(arrayList11);
					}
					else if (dropstate[1] != "no")
					{
						detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
						{
							"state_odi",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[4]
						});
						ArrayList arrayList12 = new ArrayList();
						arrayList12.Add(new string[4]
						{
							string.Empty + detailObj.profileId,
							"state_odi",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[4]
						});
						detailObj.setCurrentTourDetail(arrayList12);
					}
					else
					{
						detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3]
						{
							"state_t20",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[4]
						});
						ArrayList arrayList13 = new ArrayList();
						arrayList13.Add(new string[4]
						{
							string.Empty + detailObj.profileId,
							"state_t20",
							string.Empty,
							string.Empty + detailObj.selectProfile(detailObj.currentProfile)[4]
						});
						detailObj.setCurrentTourDetail(arrayList13);
					}
				}
				else
				{
					levelProgress.SetActive(value: true);
					previousLevel.text = "International";
					currentLevel.text = "IND League";
					nextLevel.text = "International";
					detailObj.UpdateTable("c_tour", string.Empty, string.Empty, new string[3] { "tour_id", "winner", "offerName" }, new string[3] { "ipl", string.Empty, string.Empty });
					ArrayList arrayList14 = new ArrayList();
					arrayList14.Add(new string[4] { string.Empty + detailObj.profileId, "ipl", string.Empty, string.Empty });
					detailObj.setCurrentTourDetail(arrayList14);
					detailObj.setMyteamName(string.Empty);
				}
			}
			// Clears the old fixture and forces the next fixture to be generated. It also removes
			// the progress scripts and hides the loader circle.
			GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().removeFixture();
			progressPanel.GetComponent<gameProgress>().fixtureObj.isforceGen = true;
			progressPanel.GetComponent<gameProgress>().removeScripts();
			progressPanel.GetComponent<gameProgress>().loader_circle.SetActive(value: false);
			detailObj.myInventry.isNormalGet = false;
			// When the season continues, MatchDetail is kept across the load and the Loader scene
			// is opened with MainMenu as its target. At a season end, only the new-season flag is
			// set and the current scene stays.
			if (!isnewSeason)
			{
				UnityEngine.Object.DontDestroyOnLoad(GameObject.Find("MatchDetail"));
				detailObj.setNextScene("MainMenu");
				SceneManager.LoadScene("Loader", LoadSceneMode.Single);
			}
			else
			{
				detailObj.isNewSeason = true;
			}
		}
	}

	/// <summary>
	/// Entry point of the callback chain. The dropState query is started only on the first call.
	/// </summary>
	public void continueWithNextTour()
	{
		if (!isClicked)
		{
			isClicked = true;
			detailObj.CallBackObj = base.gameObject;
			detailObj.CallBackFn = "getDropMatchFromDB";
			StartCoroutine(detailObj.SingleSelectWhere("dropState", string.Empty, string.Empty, " * ", detailObj.profileId));
			detailObj.myInventry.isNormalGet = false;
		}
	}

	/// <summary>
	/// Waits one second, then starts the progress panel's generation and hides the winner panel.
	/// </summary>
	private IEnumerator startGenerationProgress()
	{
		yield return new WaitForSeconds(1f);
		progressPanel.GetComponent<gameProgress>().startProgress();
		WinnerPanel.SetActive(value: false);
	}

	/// <summary>
	/// Changes only happen when seasonSummary has at least one row. Comma lists in finalSummary row
	/// 0 are changed and then written back together in one update of the finalsummary table.
	/// </summary>
	private void addFinalSummary(string winner, string tourName)
	{
		string[] array = detailObj.selectProfile(detailObj.currentProfile);
		int num = stringtoint(array[9]);
		int num2 = stringtoint(array[10]);
		int num3 = stringtoint(array[11]);
		string[] array2 = detailObj.getCurrentTour();
		string text = array2[3];
		ArrayList arrayList = seasonSummary;
		float num12 = 0f;
		if (arrayList.Count >= 1)
		{
			string[] array3 = (string[])arrayList[0];
			int num4 = stringtoint(array3[2]);
			int num5 = stringtoint(array3[3]);
			int num6 = stringtoint(array3[9]);
			int num7 = stringtoint(array3[10]);
			int num8 = stringtoint(array3[12]);
			int num9 = stringtoint(array3[15]);
			int num10 = stringtoint(array3[16]);
			int num11 = stringtoint(array3[17]);
			if (num11 > num8)
			{
				num12 = num4 / (num11 - num8);
			}
			else
			{
				num12 = num4;
			}
			ArrayList arrayList2 = finalSummary;
			string[] array4 = (string[])arrayList2[0];
			string[] array5 = stringtoarray(array4[1], ",");
			string text2 = array4[1];
			bool flag = false;
			// When the winner matches the tour's column 3 value, tourName is added to the column 1
			// list unless it is already there. A comma goes in first only if the list is not
			// empty.
			if (winner == text)
			{
				for (int i = 0; i < array5.Length; i++)
				{
					if (array5[i] == tourName)
					{
						flag = true;
					}
				}
				if (!flag)
				{
					if (text2 != string.Empty)
					{
						text2 += ",";
					}
					text2 += tourName;
				}
				flag = false;
			}
			string[] array6 = stringtoarray(array4[3], ",");
			string text3 = array4[3];
			// array7 and text4 are read from column 4, the stored team_tour column.
			string[] array7 = stringtoarray(array4[4], ",");
			string text4 = array4[4];
			// Column 3 gains the tour's column 3 value if it is absent, and column 4 gains
			// tourName at the same time. Both get a comma only when column 3 was not empty, which
			// keeps the two lists in step.
			for (int j = 0; j < array6.Length; j++)
			{
				if (array6[j] == text)
				{
					flag = true;
				}
			}
			if (!flag)
			{
				if (text3 != string.Empty)
				{
					text3 += ",";
					text4 += ",";
				}
				text3 += text;
				text4 += tourName;
			}
			flag = false;
			// Points score: for example, season columns 2 = 600, 9 = 200, 15 = 30 and 12 = 10 give
			// 600 + 200 + 150 + 50 = 1000.
			int num13 = num4 + num6 + num9 * 5 + num8 * 5;
			string[] array8 = stringtoarray(array4[2], ",");
			string text5 = array4[2];
			if (winner == text)
			{
				for (int k = 0; k < array8.Length; k++)
				{
					if (array8[k] == tourName)
					{
						flag = true;
					}
				}
				// The tour is added to the column 2 list only if it is missing and the score is
				// above 1000. The 1000 in the example above does not qualify.
				if (!flag && num13 > 1000)
				{
					if (text5 != string.Empty)
					{
						text5 += ",";
					}
					text5 += tourName;
				}
				flag = false;
			}
			// The milestone column is always written as an empty string.
			detailObj.UpdateTable("finalsummary", string.Empty, string.Empty, new string[5] { "traphy", "moserius", "teamsplay", "team_tour", "milestone" }, new string[5]
			{
				string.Empty + text2,
				string.Empty + text5,
				string.Empty + text3,
				string.Empty + text4,
				string.Empty
			});
		}
	}

	/// <summary>
	/// Runs every frame and keeps the progress panel's loader hidden while this component is
	/// active.
	/// </summary>
	private void Update()
	{
		progressPanel.GetComponent<gameProgress>().loader.SetActive(value: false);
	}
}
