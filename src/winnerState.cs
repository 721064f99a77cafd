/*
 * Shows the end-of-tournament result screen and then, when the player continues, moves their
 * career on to the next tournament. On enable it loads match data through the shared MatchDetail
 * object and fills in team names, flags and the winner. continueWithNextTour starts a chain of
 * database callbacks. The dropState row is read into getDropMatchFromDB, which then requests
 * finalsummary into getFinalSummaryFromDB. That last step records trophies and teams played,
 * computes a batting average and picks the next tour id from the finished one. It writes that id
 * to c_tour and to the cached current tour, clears the old fixtures, and then either loads the
 * main menu or flags a new season.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// detailObj, teamNames, flags, getData, arrangeDetails, stringtoint and stringtoarray are not
/// declared here, so they come from the base arrangeTeams.
/// </summary>
public class winnerState : arrangeTeams
{
	/// <summary>
	/// teamlist and teamflag are filled index by index from teamNames and flags, so those must be
	/// at least as long as teamlist. final and finalFlag use only indices 0 and 1.
	/// </summary>
	public Text[] teamlist, final;
	public Image [] teamflag, finalFlag;
	public Image _winnerFlag;
	public Text winnerName;
	/// <summary>
	/// progressPanel must carry a gameProgress component; it is looked up on every use, including
	/// every frame in Update.
	/// </summary>
	public GameObject WinnerPanel, progressPanel, levelProgress;
	public Text currentLevel, nextLevel, previousLevel;
	public GameObject goals;
	public GameObject newSeason;

	/// <summary>
	/// Starts empty so a new user's placeholder row can be added; otherwise it is replaced by the
	/// rows read from finalsummary. Only row 0 is ever read.
	/// </summary>
	ArrayList finalSummary = new ArrayList();
	/// <summary>
	/// Null until getFinalSummaryFromDB fills it, which must happen before addFinalSummary reads
	/// it.
	/// </summary>
	ArrayList seasonSummary;

	/// <summary>
	/// Set in desplayDetails from the fixture's final winner, and later compared with the current
	/// tour's location to decide whether a trophy is awarded.
	/// </summary>
	string winner = string.Empty;
	/// <summary>
	/// Passed to addFinalSummary as the name stored in the trophy, team-tour and milestone lists.
	/// </summary>
	string tourId = string.Empty;
	/// <summary>
	/// isnewSeason decides, at the end of getFinalSummaryFromDB, between loading the menu and
	/// staying for the new-season panel. isGetdatafromdb lets that method run once for this
	/// component, as nothing shown resets it.
	/// </summary>
	bool isnewSeason , isGetdatafromdb ;
	bool isClicked;
	/// <summary>
	/// Drop flags for test, odi and t20, in that order, matching the columns written for a new
	/// user. They are all "yes" until a stored row replaces them in getDropMatchFromDB; index 1
	/// drives the ODI step and index 2 the T20 step.
	/// </summary>
	string []dropstate = {"yes","yes","yes"};
    

	void OnEnable()
	{
        // detailObj must be bound first, because getData receives it and the display and callbacks
        // all go through it.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        getData(detailObj);
        arrangeDetails();
        desplayDetails();
    }

    private void desplayDetails()
	{
		string _tourId = string.Empty;
		// Whatever this check finds, the next assignment sets _tourId to "state", and that is the
		// label addFinalSummary stores.
		if (detailObj.getCurrentTour()[1] == "div3" || detailObj.getCurrentTour() [1] == "div2" ||
		   detailObj.getCurrentTour() [1] == "div1")
			_tourId = "state";
		_tourId = "state";

		// The two finalists are taken as the first two entries of teamNames.
		final[0].text = teamNames[0];
		final[1].text = teamNames[1];
		// Only the first entry of winner_final is used as the winner.
		winner = progressPanel.GetComponent<gameProgress>().fixtureObj.winner_final[0];

		for (int i = 0; i < teamlist.Length; i++)
		{
			teamlist[i].text = teamNames [i];
			teamflag[i].sprite = flags [i];
			// Final flags are matched by name. Because of the else-if, equal finalist names would
			// set only finalFlag[0]. If no name matches the winner, winnerName and the winner flag
			// keep their old values.
			if (final[0].text == teamNames[i])
			{
				finalFlag [0].sprite = flags [i];
			}
			else if (final[1].text == teamNames[i])
			{
				finalFlag [1].sprite = flags [i];
			}
			if (winner == teamNames[i])
			{
				winnerName.text = winner;
				_winnerFlag.sprite = flags [i];
			}
		}
		tourId = _tourId;
		progressPanel.GetComponent<gameProgress>().loader.SetActive (false);
	}

	/// <summary>
	/// Callback for the dropState query started in continueWithNextTour. An empty result means no
	/// row exists, so one is written with all three formats set to "yes" and the default dropstate
	/// is kept. Otherwise the first row replaces dropstate. In both cases it then chains to the
	/// finalsummary query.
	/// </summary>
	public void getDropMatchFromDB(ArrayList list)
	{
		if (list.Count < 1)
		{
			//New user
			detailObj.UpdateTable ("dropState", string.Empty, string.Empty, new string [] {
				"test",
				"odi",
				"t20"
			}, new string [] {
				"yes",
				"yes",
				"yes"
			});
		}
		else
		{
			// The row is cast straight to string[]; a row of any other type throws
			// InvalidCastException here.
			dropstate =(string[]) list[0];
		}
		// CallBackFn and CallBackObj are set before the coroutine starts so that the result comes
		// back to getFinalSummaryFromDB on this object. The method is named by a string, so it
		// must keep that exact name.
		detailObj.CallBackFn = "getFinalSummaryFromDB";
		detailObj.CallBackObj = this.gameObject;
		StartCoroutine (detailObj.SingleSelectWhere ("finalsummary", "*", detailObj.currentProfile));
	}

	public void getFinalSummaryFromDB(ArrayList list)
	{
		// Only the first call does any work; later callbacks return at once.
		if (isGetdatafromdb)
		{
			return;
		}
		isGetdatafromdb = true;
		// With no stored row, a five-field placeholder is added to the empty finalSummary so that
		// addFinalSummary can still read fields 1 to 4; field 2 starts as "0".
		if(list.Count>0)
		{
			finalSummary = list;
		}
		else
		{
			//New  user
			finalSummary.Add (new string[]{ string.Empty, string.Empty, "0", string.Empty, string.Empty });
		
		}
		// seasonSummary must be set before addFinalSummary runs, since that method takes its
		// season statistics from it.
		seasonSummary = detailObj.seasonObj.getSeasonValues ();
		addFinalSummary (winner, tourId);
		// Old final and fixture data are cleared only after the summary has been recorded; the
		// fixture list itself is removed near the end of this method.
		GameObject.Find ("MatchDetail").GetComponent<fixtureandCallender> ().isFixtureGenerate = false;
		detailObj.DeleteCol("final",detailObj.currentProfile.ToString());
		detailObj.DeleteCol("fixture",detailObj.currentProfile.ToString());
		// Read before any c_tour update below, so tourName[1] is the tour that has just finished,
		// and it chooses the branch.
		string []tourName = detailObj.getCurrentTour();
		string []profileValue = detailObj.selectProfile(detailObj.currentProfile);
		// Profile fields 9, 10 and 11 are parsed as age, year and end_age. Branches that end a
		// season pass them back, adjusted, to updateAgeandYear.
		int age =stringtoint(profileValue[9]);
		int year = stringtoint(profileValue[10]);
		int end_age = stringtoint(profileValue[11]);
	
		list = detailObj.seasonObj.getSeasonValues ();
		float offerAvg = 0;
		if (list.Count >= 1)
		{
			string[] tmp = (string[])list [0];
			int runs = stringtoint (tmp [2]);
			int runs_tour = stringtoint (tmp [3]);
			int b_min = stringtoint (tmp [9]);
			int b_max = stringtoint (tmp [10]);
			int merge = stringtoint (tmp [12]);
			int br = stringtoint (tmp [15]);
			int bw = stringtoint (tmp [16]);
			int b_tour = stringtoint (tmp [17]);
			// The division is done in integers before the float assignment, so the fraction is
			// lost: runs 250, b_tour 7 and merge 2 give 250 / 5 = 50. When b_tour is not above
			// merge, the raw runs total is used, which also avoids dividing by zero.
			if (b_tour > merge)
				offerAvg = runs / (b_tour - merge);
			else
				offerAvg = runs;
		}
		// Saved to PlayerPrefs under "offerAvg"; it stays 0 when there is no season row.
		PlayerPrefs.SetFloat ("offerAvg", offerAvg);
		// Each branch below picks the next tour id from the finished one and the average.
		// Season-ending branches set isSeasonEnd, show newSeason, set isnewSeason and call
		// updateAgeandYear; the others leave the profile unchanged. A tour id not listed here
		// changes nothing and goes straight to cleanup.
		if (tourName [1] == "div3_u19")
		{
			// An average of 60 or more moves the player to div3_u19_wc. end_age rises by one,
			// while age and year are written back unchanged.
			if (offerAvg >= 60)
			{
				levelProgress.SetActive (true);
				previousLevel.text = "U19 State";
				currentLevel.text = "U19 WC";
				nextLevel.text = "DIV II";
				end_age++;
				detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;
				detailObj.updateAgeandYear (age, year, detailObj.currentProfile, end_age);
				// In every branch the c_tour row and the cached current tour are written together
				// with the same values and an empty winner; the cached row puts profileId before
				// the three column values. Keep both writes in step when adding a branch.
				detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
					"tour_id",
					"winner",
					"offerName"
				}, new string [] {
					"div3_u19_wc",
					string.Empty,
					detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
				});
				ArrayList new_tour = new ArrayList();
				new_tour.Add(new string[]
					{
						detailObj.profileId,
						"div3_u19_wc",
						string.Empty,
						detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
					});
				detailObj.setCurrentTourDetail (new_tour);
            }
			else
			{
				// Below 60 the player drops to div2 as a new season, with age and year each one
				// higher and the team name cleared.
				levelProgress.SetActive (true);
				previousLevel.text = "U19 State";
				currentLevel.text = "DIV II";
				nextLevel.text = "U19 State";
				detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
				isnewSeason = true;
				detailObj.updateAgeandYear (age + 1, year + 1, detailObj.currentProfile, end_age);
				detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
					"tour_id",
					"winner",
					"offerName"
				}, new string [] {
					"div2",
					string.Empty,
					string.Empty
				});
				ArrayList tmpNew = new ArrayList();
				tmpNew.Add(new string[]
					{
						detailObj.profileId,
						"div2",
						string.Empty,
						string.Empty
					});
				detailObj.setCurrentTourDetail (tmpNew);
				detailObj.setMyteamName (string.Empty);

			}
		}
		else if (tourName [1] == "div2_u19")
		{
			// A positive end_age sends the player to state_div2 without ending the season. Here
			// the offer name comes from profile field 4 rather than field 3.
			if (end_age > 0)
			{
				levelProgress.SetActive (true);
				previousLevel.text = "U19 State";
				currentLevel.text = "First Class";
				nextLevel.text = "DIV I";
				detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
					"tour_id",
					"winner",
					"offerName"
				}, new string [] {
					"state_div2",
					string.Empty,
					detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
				});
				ArrayList tmpNew = new ArrayList();
				tmpNew.Add(new string[]
					{
						detailObj.profileId,
						"state_div2",
						string.Empty,
						detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
					});
				detailObj.setCurrentTourDetail (tmpNew);
			}
			else
			{
				// With end_age at 0, an average above 40 sends Australian profiles (field 3 equal
				// to "aus" or "australia" in any case) to bbl_div2 and all others to div1 with a
				// new season. An average of 40 or less also leads to div1 with a new season.
				if(offerAvg > 40)
				{
					if (profileValue[3].ToLower() == "aus" || profileValue[3].ToLower() == "australia") 
					{
						if (profileValue[3].ToLower() == "aus" || profileValue[3].ToLower() == "australia") 
						{
							levelProgress.SetActive (true);
							previousLevel.text = "U19 State";
							currentLevel.text = "AUS League";
							nextLevel.text = "First Class";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"bbl_div2",
								string.Empty,
								string.Empty
							});
							ArrayList tmpNew = new ArrayList();
							tmpNew.Add(new string[]
								{
									detailObj.profileId,
									"bbl_div2",
									string.Empty,
									string.Empty
								});
							detailObj.setCurrentTourDetail (tmpNew);
							detailObj.setMyteamName (string.Empty);


						}
						else
						{
							levelProgress.SetActive (true);
							previousLevel.text = "U19 State";
							currentLevel.text = "IND League";
							nextLevel.text = "First Class";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"ipl_div2",
								string.Empty,
								string.Empty
							});
							ArrayList tmpNew = new ArrayList();
							tmpNew.Add(new string[]
								{
									detailObj.profileId,
									"ipl_div2",
									string.Empty,
									string.Empty
								});
							detailObj.setCurrentTourDetail (tmpNew);
							detailObj.setMyteamName (string.Empty);


						}
					}else
					{
						// Non-Australian profiles with an average above 40 get the same div1
						// new-season move as the lower-average case.
						levelProgress.SetActive (true);
						previousLevel.text = "U19 State";
						currentLevel.text = "DIV I";
						nextLevel.text = "First Class";
						detailObj.isSeasonEnd = true;
                        newSeason.SetActive(true);
                        isnewSeason = true;
                        detailObj.updateAgeandYear (age + 1, year + 1, detailObj.currentProfile, end_age);
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"div1",
							string.Empty,
							string.Empty
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"div1",
								string.Empty,
								string.Empty
							});
						detailObj.setCurrentTourDetail (tmpNew);
						detailObj.setMyteamName (string.Empty);
					}
				}
				else
				{
					levelProgress.SetActive (true);
					previousLevel.text = "U19 State";
					currentLevel.text = "DIV I";
					nextLevel.text = "First Class";
					detailObj.isSeasonEnd = true;
                    newSeason.SetActive(true);
                    isnewSeason = true;
                    detailObj.updateAgeandYear (age + 1, year + 1, detailObj.currentProfile, end_age);
					detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
						"tour_id",
						"winner",
						"offerName"
					}, new string [] {
						"div1",
						string.Empty,
						string.Empty
					});
					ArrayList tmpNew = new ArrayList();
					tmpNew.Add(new string[]
						{
							detailObj.profileId,
							"div1",
							string.Empty,
							string.Empty
						});
					detailObj.setCurrentTourDetail (tmpNew);
					detailObj.setMyteamName (string.Empty);

				}


			}
		}
		else if (tourName [1] == "div1_u19")
		{
				// div1_u19 always moves on to state_div1, with no change of season.
				levelProgress.SetActive (true);
				previousLevel.text = "U19 State";
				currentLevel.text = "T 20";
				nextLevel.text = "U19 WC";

				detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
					"tour_id",
					"winner",
					"offerName"
				}, new string [] {
					"state_div1",
					string.Empty,
					detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
				});
				ArrayList tmpNew = new ArrayList();
				tmpNew.Add(new string[]
					{
						detailObj.profileId,
						"state_div1",
						string.Empty,
						detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
					});
				detailObj.setCurrentTourDetail (tmpNew);
		}
		else if (tourName [1] == "state_div2")
		{
			// An average above 40 or an end_age above 1 sends Australian profiles to bbl_div2;
			// every other case goes to div2_u19_wc. For example, offerAvg 35 with end_age 2 still
			// qualifies.
			if (offerAvg > 40 || end_age > 1)
			{
				if (profileValue[3].ToLower() == "aus" || profileValue[3].ToLower() == "australia") 
				{
				levelProgress.SetActive (true);
				previousLevel.text = "First Class";
				
				currentLevel.text = "AUS League";
				nextLevel.text = "DIV I";
					detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
						"tour_id",
						"winner",
						"offerName"
					}, new string [] {
						"bbl_div2",
						string.Empty,
						string.Empty
					});
					ArrayList tmpNew = new ArrayList();
					tmpNew.Add(new string[]
						{
							detailObj.profileId,
							"bbl_div2",
							string.Empty,
							string.Empty
						});
					detailObj.setCurrentTourDetail (tmpNew);
					detailObj.setMyteamName (string.Empty);

				}
				
				else
				{
					levelProgress.SetActive (true);
					previousLevel.text = "First Class";
					
					currentLevel.text = "U19 WC";
					nextLevel.text = "DIV I";
					detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
						"tour_id",
						"winner",
						"offerName"
					}, new string [] {
						"div2_u19_wc",
						string.Empty,
						detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
					});
					ArrayList tmpNew = new ArrayList();
					tmpNew.Add(new string[]
						{
							detailObj.profileId,
							"div2_u19_wc",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
					detailObj.setCurrentTourDetail (tmpNew);
				}
			}
			else
			{
				levelProgress.SetActive (true);
				previousLevel.text = "First Class";
				
				currentLevel.text = "U19 WC";
				nextLevel.text = "DIV I";
				detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
					"tour_id",
					"winner",
					"offerName"
				}, new string [] {
					"div2_u19_wc",
					string.Empty,
					detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
				});
				ArrayList tmpNew = new ArrayList();
				tmpNew.Add(new string[]
					{
						detailObj.profileId,
						"div2_u19_wc",
						string.Empty,
						detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
					});
				detailObj.setCurrentTourDetail (tmpNew);
			}
		}
		else if (tourName [1] == "state_div1")
		{
			// Qualifying Australian profiles (average above 40 or end_age above 1) go to bbl_div1.
			// Every path in this branch sets ishavemsgToShow, with a not-picked message built from
			// profile fields 13 and 3.
			if ((offerAvg > 40 || end_age > 1) && (profileValue[3].ToLower() == "aus" || profileValue[3].ToLower() == "australia"))
			{
						if (profileValue[3].ToLower() == "aus" || profileValue[3].ToLower() == "australia") 
						{
							detailObj.ishavemsgToShow = true;
							detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
								+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d1)";
						levelProgress.SetActive (true);
						previousLevel.text = "T 20";
						currentLevel.text = "AUS League";
						nextLevel.text = "International T-20";
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"bbl_div1",
							string.Empty,
							string.Empty
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"bbl_div1",
								string.Empty,
								string.Empty
							});
						detailObj.setCurrentTourDetail (tmpNew);
						detailObj.setMyteamName (string.Empty);
					}
					else
					{
							detailObj.ishavemsgToShow = true;
							detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
								+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d2)";
						levelProgress.SetActive (true);
						previousLevel.text = "T-20";
						currentLevel.text = "IND League";
						nextLevel.text = "International T-20";
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"ipl_div1",
							string.Empty,
							string.Empty
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"ipl_div1",
								string.Empty,
								string.Empty
							});
						detailObj.setCurrentTourDetail (tmpNew);
						detailObj.setMyteamName (string.Empty);
					}
			}
			else
			{
					// For everyone else, age 4 or below goes to div1_u19_wc. Otherwise an average
					// of 36 or more goes to state_div1_odi without touching the level panel, and
					// anything lower ends the season back in div1. For example, age 5 with
					// offerAvg 36 gives state_div1_odi.
					if (age <= 4)
					{
							detailObj.ishavemsgToShow = true;
							detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
								+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d3)";
						levelProgress.SetActive (true);
						previousLevel.text = "T-20";
						
						currentLevel.text = "U19 WC";
						nextLevel.text = "List A";
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"div1_u19_wc",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"div1_u19_wc",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else if(offerAvg >= 36)
					{
							detailObj.ishavemsgToShow = true;
							detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
								+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d4)";
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"state_div1_odi",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"state_div1_odi",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else
					{
							detailObj.ishavemsgToShow = true;
							detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the "
								+ "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d5)";
						levelProgress.SetActive (true);
						previousLevel.text = "T-20";
						currentLevel.text = "Div 1";
						nextLevel.text = "List A";
						detailObj.isSeasonEnd = true;
                        newSeason.SetActive(true);
                        isnewSeason = true;
                        detailObj.updateAgeandYear (age + 1, year + 1, detailObj.currentProfile, end_age);
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"div1",
							string.Empty,
							string.Empty
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"div1",
								string.Empty,
								string.Empty
							});
						detailObj.setCurrentTourDetail (tmpNew);
						detailObj.setMyteamName (string.Empty);
					}
			}
		}
		
		else if(tourName [1] == "state_div1_odi"){
			
			// An average above 39 moves on to state_div1_test; 39 or below ends the season and
			// returns the player to div1.
			if(offerAvg >39){
					detailObj.ishavemsgToShow = true;
					detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
						+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d6)";
				detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
					"tour_id",
					"winner",
					"offerName"
				}, new string [] {
					"state_div1_test",
					string.Empty,
					detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
				});
				ArrayList tmpNew = new ArrayList();
				tmpNew.Add(new string[]
					{
						detailObj.profileId,
						"state_div1_test",
						string.Empty,
						detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
					});
				detailObj.setCurrentTourDetail (tmpNew);
				}else{
					detailObj.ishavemsgToShow = true;
					detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
						+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d7)";
				levelProgress.SetActive (true);
				previousLevel.text = "List A";
				
				currentLevel.text = "Div 1";
				nextLevel.text = "First Class";

				detailObj.isSeasonEnd = true;
                newSeason.SetActive(true);
                isnewSeason = true;
                detailObj.updateAgeandYear (age + 1, year + 1, detailObj.currentProfile, end_age);
				detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
					"tour_id",
					"winner",
					"offerName"
				}, new string [] {
					"div1",
					string.Empty,
					string.Empty
				});
				ArrayList tmpNew = new ArrayList();
				tmpNew.Add(new string[]
					{
						detailObj.profileId,
						"div1",
						string.Empty,
						string.Empty
					});
				detailObj.setCurrentTourDetail (tmpNew);
				detailObj.setMyteamName (string.Empty);
				}

		}
		else if(tourName [1] == "state_div1_test"){
				// state_div1_test always moves on to oneandone1, taking its offer name from
				// profile field 3.
				detailObj.ishavemsgToShow = true;
				detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
					+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d8)";
			detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
				"tour_id",
				"winner",
				"offerName"
			}, new string [] {
				"oneandone1",
				string.Empty,
				detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
			});
			ArrayList tmpNew = new ArrayList();
			tmpNew.Add(new string[]
				{
					detailObj.profileId,
					"oneandone1",
					string.Empty,
					detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
				});
			detailObj.setCurrentTourDetail (tmpNew);
		
		} else if (tourName [1] == "state_test")
		{
			// An average above 40 first marks test as dropped in the stored dropState row. The
			// local dropstate still holds the values read in getDropMatchFromDB, so that write
			// does not affect the checks that follow. An undropped ODI leads to state_odi,
			// otherwise an undropped T20 leads to state_t20, and otherwise to oneandone1 with a
			// picked message.
			if (offerAvg > 40)
			{
					detailObj.UpdateTable ("dropState", string.Empty, string.Empty, new string [] {
						"test"
					}, new string [] {
						"no"
					});
					if (dropstate [1] != "no")
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d9)";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"state_odi",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"state_odi",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else if (dropstate [2] != "no")
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d10)";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = "Congrats ! You have been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "Series";	
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"oneandone1",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"oneandone1",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}

			}
			else
			{
					// With an average of 40 or less nothing is marked as dropped, but the same
					// drop checks still choose the next tour.
					if (dropstate [1] != "no")
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d11)";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"state_odi",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"state_odi",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else if (dropstate [2] != "no")
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d12)";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = "Congrats ! You have been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "Series (d3)";	

						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"oneandone1",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"oneandone1",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
			}
		}
		else if(tourName [1] == "state_odi")
		{
			// Same pattern one step later: an average above 40 marks odi as dropped. Then an
			// undropped T20 leads to state_t20, and otherwise to oneandone1.
			if (offerAvg > 40)
			{
					detailObj.UpdateTable ("dropState", string.Empty, string.Empty, new string [] {
						"odi"
					}, new string [] {
						"no"
					});
					if (dropstate [2] != "no")
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d14)";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = "Congrats ! You have been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "Series (d15)";	

						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"oneandone1",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"oneandone1",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}

			}
			else
			{
					if (dropstate [2] != "no")
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d16)";
							detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
								"tour_id",
								"winner",
								"offerName"
							}, new string [] {
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"state_t20",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
					else
					{
						detailObj.ishavemsgToShow = true;
						detailObj.msg = "Congrats ! You have been picked in the squad for the"
							+ detailObj.selectProfile(detailObj.currentProfile)[3] + "Series (d17)";	

						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"oneandone1",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
						ArrayList tmpNew = new ArrayList();
						tmpNew.Add(new string[]
							{
								detailObj.profileId,
								"oneandone1",
								string.Empty,
								detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
							});
						detailObj.setCurrentTourDetail (tmpNew);
					}
			}
		}
		else if(tourName [1] == "state_t20")
		{

				// An average above 40 marks t20 as dropped and moves to oneandone1. Otherwise, any
				// format already marked "no" in the loaded flags also leads to oneandone1. With
				// none marked, the season ends and the cycle restarts at state_test.
				if (offerAvg > 40)
				{
					detailObj.ishavemsgToShow = true;
					detailObj.msg = "Congrats ! You have been picked in the squad for the"
						+ detailObj.selectProfile(detailObj.currentProfile)[3] + "Series (d18)";	
					detailObj.UpdateTable ("dropState", string.Empty, string.Empty, new string [] {
						"t20"
					}, new string [] {
						"no"
					});
					detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
						"tour_id",
						"winner",
						"offerName"
					}, new string [] {
						"oneandone1",
						string.Empty,
						detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
					});
					ArrayList tmpNew = new ArrayList();
					tmpNew.Add(new string[]
						{
							detailObj.profileId,
							"oneandone1",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
					detailObj.setCurrentTourDetail (tmpNew);
				}
				else if(dropstate [1] == "no" || dropstate [2] == "no" || dropstate [0] == "no")
				{
					detailObj.ishavemsgToShow = true;
					detailObj.msg = "Congrats ! You have been picked in the squad for the"
						+ detailObj.selectProfile(detailObj.currentProfile)[3] + "Series (d19)";	
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"oneandone1",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
					ArrayList tmpNew = new ArrayList();
					tmpNew.Add(new string[]
						{
							detailObj.profileId,
							"oneandone1",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
						});
					detailObj.setCurrentTourDetail (tmpNew);
				}
				else
				{
					detailObj.ishavemsgToShow = true;
					detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
						+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d20)";	
					detailObj.isSeasonEnd = true;
                    newSeason.SetActive(true);
                    isnewSeason = true;
                    detailObj.updateAgeandYear (age + 1, year + 1, detailObj.currentProfile, end_age);
						detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
							"tour_id",
							"winner",
							"offerName"
						}, new string [] {
							"state_test",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
						});
					ArrayList tmpNew = new ArrayList();
					tmpNew.Add(new string[]
						{
							detailObj.profileId,
							"state_test",
							string.Empty,
							detailObj.selectProfile(detailObj.currentProfile)[4].ToString()
						});
					detailObj.setCurrentTourDetail (tmpNew);
				}
		}
		else if(tourName [1] == "state")
		{
				// "state" moves on to div1_u19_wc with a not-picked message.
				detailObj.ishavemsgToShow = true;
				detailObj.msg = detailObj.selectProfile(detailObj.currentProfile)[13] + "you have not been picked in the squad for the"
					+ detailObj.selectProfile(detailObj.currentProfile)[3] + "tour you will have to work harder and score runs in a competitive level in order to impress the selectors (d21)";
			levelProgress.SetActive (true);
			previousLevel.text = "T-20";
			currentLevel.text = "U19 WC";
			nextLevel.text = "T-20 League";
			detailObj.UpdateTable ("c_tour", string.Empty, string.Empty, new string [] {
				"tour_id",
				"winner",
				"offerName"
			}, new string [] {
				"div1_u19_wc",
				string.Empty,
				detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
			});
			ArrayList tmpNew = new ArrayList();
			tmpNew.Add(new string[]
				{
					detailObj.profileId,
					"div1_u19_wc",
					string.Empty,
					detailObj.selectProfile(detailObj.currentProfile)[3].ToString()
				});
			detailObj.setCurrentTourDetail (tmpNew);
		}

		// Cleanup runs after every branch: the fixture is removed, regeneration is forced, and the
		// progress scripts and loaders are turned off.
		GameObject.Find ("MatchDetail").GetComponent<fixtureandCallender> ().removeFixture ();
		progressPanel.GetComponent<gameProgress> ().fixtureObj.isforceGen = true;
		progressPanel.GetComponent<gameProgress> ().removeScripts ();
		progressPanel.GetComponent<gameProgress> ().loader.SetActive (false);
		progressPanel.GetComponent<gameProgress> ().loader_circle.SetActive (false);
		detailObj.myInventry.isNormalGet = false;
		// Without a new season, the Loader scene is loaded with MainMenu set as the next scene.
		// With a new season the scene stays, so the newSeason panel shown above can be used.
		if (!isnewSeason)
		{
			// Needed because LoadSceneMode.Single unloads the current scene's objects, and
			// MatchDetail carries the updated tour state into the next scene.
			Object.DontDestroyOnLoad (GameObject.Find ("MatchDetail"));
			detailObj.setNextScene ("MainMenu");
			SceneManager.LoadScene ("Loader", LoadSceneMode.Single);
		}
		else
		{
			detailObj.isNewSeason = true;
		}
	}

	/// <summary>
	/// Entry point of the continue chain. isClicked stops repeat presses from starting more
	/// queries; nothing shown resets it, so the chain starts at most once for this component.
	/// </summary>
	public void continueWithNextTour()
	{
		if (isClicked)
			return;
		isClicked = true;
			// The callback target and name are set before the coroutine starts, so that the
			// dropState result reaches getDropMatchFromDB.
			detailObj.CallBackObj = this.gameObject;
		detailObj.CallBackFn = "getDropMatchFromDB";
		StartCoroutine( detailObj.SingleSelectWhere("dropState",string.Empty,string.Empty," * ",detailObj.profileId));
		detailObj.myInventry.isNormalGet = false;
	}

	/// <summary>
	/// Waits one second, then starts gameProgress and hides the winner panel.
	/// </summary>
	IEnumerator startGenerationProgress()
	{
		yield return new WaitForSeconds(1f);
		progressPanel.GetComponent<gameProgress>().startProgress();
		WinnerPanel.SetActive(false);
	}

	/// <summary>
	/// Merges this tournament into the comma-separated lists in row 0 of finalSummary and writes
	/// them back to finalsummary. It needs seasonSummary and finalSummary set first; with no season
	/// row, nothing is computed or written.
	/// </summary>
	void addFinalSummary(string winner,string tourName)
	{
		string []profileValue = detailObj.selectProfile(detailObj.currentProfile);
		int age =stringtoint(profileValue[9]);
		int year = stringtoint(profileValue[10]);
		int end_age = stringtoint(profileValue[11]);
		string []tourDetail = detailObj.getCurrentTour();
		// tourDetail[3] is the location that is compared with the winner and recorded as a team
		// played.
		string tourloc = tourDetail [3];
		ArrayList list =seasonSummary;
		float offerAvg = 0;
	
		if (list.Count >= 1)
		{
			string[] tmp = (string[])list [0];
			int runs = stringtoint (tmp [2]);
			int runs_tour = stringtoint (tmp [3]);
			int b_min = stringtoint (tmp [9]);
			int b_max = stringtoint (tmp [10]);
			int merge = stringtoint (tmp [12]);
			int br = stringtoint (tmp [15]);
			int bw = stringtoint (tmp [16]);
			int b_tour = stringtoint (tmp [17]);
			if (b_tour > merge)
				offerAvg = runs / (b_tour - merge);
			else
				offerAvg = runs;
			string[] dbValues = (string[])finalSummary [0];
			string[] trofyWonArr = stringtoarray (dbValues [1], ",");
			string trofyWon = ((string[])finalSummary [0]) [1];
			bool isAvilable = false;
			// A trophy is added only when the winner equals tourloc and tourName is not yet in the
			// list. A comma is added only if the list is non-empty: "div2" with tourName "state"
			// becomes "div2,state", and "" becomes "state".
			if (winner == tourloc)
			{
				for (int i = 0; i < trofyWonArr.Length; i++)
				{
					if (trofyWonArr [i] == tourName)
					{
						isAvilable = true;
					}
				}
				if (!isAvilable)
				{
					if (trofyWon != string.Empty)
						trofyWon = trofyWon + ",";
					trofyWon += tourName;
				}
				// isAvilable is reset after each search because the same flag is reused for the
				// next list.
				isAvilable = false;
			}
			string[] teamSplayedArr = stringtoarray (dbValues [3], ",");
			string teamSplayed = ((string[])finalSummary [0]) [3];
			// teamSplayed starts from field 3 and teamTour from field 4, and both get a comma together.
			// This keeps the two comma lists the same length, position by position.
			string[] teamTourArr = stringtoarray (dbValues [4], ",");
			string teamTour = ((string[])finalSummary [0]) [4];
			// The search is by tourloc only, so a location already present is never added again,
			// even with a different tourName.
			for (int i = 0; i < teamSplayedArr.Length; i++)
			{
				if (teamSplayedArr [i] == tourloc)
				{
					isAvilable = true;
				}
			}
			if (!isAvilable)
			{
				if (teamSplayed != string.Empty)
				{
					teamSplayed = teamSplayed + ",";
					teamTour = teamTour + ",";
				}
				teamSplayed = teamSplayed + tourloc;
				teamTour = teamTour + tourName;
			}
			isAvilable = false;
			// Example: runs 600, b_min 100, br 40 and merge 30 give 600 + 100 + 200 + 150 = 1050,
			// which is above the 1000 a milestone needs.
			int playerPoints = runs + b_min + br * 5 + merge * 5;
			string[] mileStoneArr = stringtoarray (dbValues [2], ",");
			string milestone = ((string[])finalSummary [0]) [2];
			// Like trophies, milestones need the winner to equal tourloc; they also need more than
			// 1000 points and tourName not yet listed.
			if (winner == tourloc)
			{
			for (int i = 0; i < mileStoneArr.Length; i++)
			{
				if (mileStoneArr [i] == tourName)
				{
					isAvilable = true;
				}
			}
			if(!isAvilable && playerPoints>1000)
			{
				if (milestone != string.Empty)
					milestone = milestone + ",";
				milestone += tourName;
			}
			isAvilable = false;
		}
			// Values go back in the order they were read: field 1 to traphy, field 2 to moserius,
			// field 3 to teamsplay and field 4 to team_tour. The milestone column is written as an
			// empty string.
			detailObj.UpdateTable ("finalsummary", string.Empty, string.Empty, new string []
				{
					"traphy",
					"moserius",
					"teamsplay",
					"team_tour",
					"milestone"
				},new string [] {
					trofyWon,
					milestone,
					((string)teamSplayed).ToString(),
					((string)teamTour).ToString(),
					""
				}
			);
		}

	}

	/// <summary>
	/// Every frame this hides loader and loader_mainMenu, overriding anything that turns them on
	/// while this component is enabled.
	/// </summary>
	void Update()
	{
		progressPanel.GetComponent<gameProgress>().loader.SetActive(false);
		progressPanel.GetComponent<gameProgress>().loader_mainMenu.SetActive(false);
	}
}
