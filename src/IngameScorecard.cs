/*
 * Drives an in-match scoreboard overlay for a cricket match. It reads totals, ball counts and
 * per-player arrays from a ScoreCardManager, and team names, colours, flags and match format from
 * a MatchDetail, both fetched from the scene object "MatchDetail". showIngameScore copies the
 * current state into the Text and Image fields, picking the batting side by comparing currentInn
 * with myInn and switching to the second-innings (_inn2) fields from innings 3 on. Alongside it,
 * showScrollDetail reruns itself every two seconds while the object is active to decide which info
 * panels are visible. deactivateMe plays a "down" animation before hiding the overlay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IngameScorecard : MonoBehaviour
{
	public ScoreCardManager scoreCard;

	public MatchDetail Detail;

	public Text battingTeamName;

	public Text bowlingTeamName;

	public Text battingScore;

	public Text bowlingOvers;

	public Text crr;

	public Text rrr;

	public Text target;

	public GameObject crrObj;

	public GameObject rrrObj;

	public GameObject targetObj;

	public Text scrollTxt;

	public GameObject scrollObj;

	public Text runsTxt;

	public GameObject runsObj;

	public GameObject bowlerObj;

	public Text BowlerName;

	public Text bowlerRun;

	public Text bowlerOver;

	public Text thisOver;

	/// <summary>
	/// Striker markers: index 1 is lit when batsman1 is on strike and index 0 otherwise, matching
	/// RunsBallsCount, where index 1 holds batsman1's figures and index 0 holds batsman2's.
	/// </summary>
	public GameObject[] start_obj;

	public Text[] RunsBallsCount;

	public Text batsman1Detail;

	public Text batsman2Detail;

	public Image batFlag;

	public Image bowlFlag;

	public Image leftColor;

	public Image rightColor;

	public GameObject tossInfo;

	public Text tossInfo_val;

	public GameObject bowlSpeedObj;

	public Text bowlSpeed;

	/// <summary>
	/// sloats, sloatsBg and sloatsText are reset together by reSetSloat, and colorSprite[0] is the
	/// background they all return to.
	/// </summary>
	public GameObject[] sloats;

	public Image[] sloatsBg;

	public Sprite[] colorSprite;

	public Text[] sloatsText;

	/// <summary>
	/// Selects the panel layout on each showScrollDetail pass; it starts at 1 and is flipped
	/// between 1 and 2 by the first two switch cases.
	/// </summary>
	private int detailId = 1;

	private void reSetSloat()
	{
		// Slots 0 to 6 stay visible and every slot above index 6 is hidden, so with ten slots
		// seven are shown.
		for (int i = 0; i < sloats.Length; i++)
		{
			if (i <= 6)
			{
				sloats[i].SetActive(value: true);
			}
			else
			{
				sloats[i].SetActive(value: false);
			}
		}
		for (int j = 0; j < sloatsBg.Length; j++)
		{
			sloatsBg[j].sprite = colorSprite[0];
		}
		// Slot labels are only disabled, not cleared, so their old text returns if they are
		// enabled again.
		for (int k = 0; k < sloatsText.Length; k++)
		{
			sloatsText[k].GetComponent<Text>().enabled = false;
		}
	}

	public void deactivateMe()
	{
		StartCoroutine(deactiveImgameUI());
	}

	private IEnumerator deactiveImgameUI()
	{
		// The flag is set and held for one second so the animation can play, then cleared before
		// the object is disabled, so it is not still true when the overlay is next enabled.
		base.gameObject.GetComponent<Animator>().SetBool("down", value: true);
		yield return new WaitForSeconds(1f);
		base.gameObject.GetComponent<Animator>().SetBool("down", value: false);
		base.gameObject.SetActive(value: false);
	}

	private void setAllDetail()
	{
		// Both components are looked up by name on every showIngameScore call; if no object named
		// "MatchDetail" exists, Find returns null and the GetComponent call throws.
		scoreCard = GameObject.Find("MatchDetail").GetComponent<ScoreCardManager>();
		Detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
	}

	private void OnEnable()
	{
		// Each enable starts a fresh showScrollDetail chain; Unity stops a behaviour's coroutines
		// when its GameObject is deactivated, as deactiveImgameUI does.
		StartCoroutine(showScrollDetail());
	}

	private void set1(bool val)
	{
		// bowlSpeedObj is set twice and the later call with !val is the one that stays, so
		// set1(true) leaves it hidden while the rate, bowler and runs panels are shown and the
		// required-rate panel is hidden.
		bowlSpeedObj.SetActive(val);
		crrObj.SetActive(val);
		bowlerObj.SetActive(val);
		runsObj.SetActive(val);
		rrrObj.SetActive(!val);
		bowlSpeedObj.SetActive(!val);
	}

	private void set2(bool val)
	{
		bowlerObj.SetActive(val);
		runsObj.SetActive(val);
		rrrObj.SetActive(!val);
	}

	private IEnumerator showScrollDetail()
	{
		// Until both references are set (setAllDetail does this on a showIngameScore call), the
		// panel logic is skipped and only the two-second loop keeps running.
		if ((bool)scoreCard && (bool)Detail)
		{
			// Play counts as started once runsTxt holds a per-ball text or this side has at least
			// one run; before that, the else branch shows the toss panel instead.
			if (runsTxt.text != string.Empty || scoreCard.myTotal >= 1)
			{
				tossInfo.SetActive(value: false);
				// The first innings has no target, so the target panel is hidden and detailId
				// toggles; set1 runs only on passes where detailId was 1.
				if (scoreCard.currentInn == 1)
				{
					targetObj.SetActive(value: false);
					switch (detailId)
					{
					case 1:
						set1(val: true);
						detailId = 2;
						break;
					case 2:
						detailId = 1;
						break;
					}
				}
				else
				{
					if (!Detail.isTestMatch)
					{
						if (scoreCard.myInn == scoreCard.currentInn)
						{
							// The limited-overs target is the other side's first plus second
							// innings total plus one; for example, oppTotal 150 and oppTotal_inn2
							// 0 give "Target 151".
							target.text = "Target " + (scoreCard.oppTotal + scoreCard.oppTotal_inn2 + 1);
						}
						else
						{
							target.text = "Target " + (scoreCard.myTotal + scoreCard.myTotal_inn2 + 1);
						}
					}
					else
					{
						target.text = string.Empty;
						// A test-match target is shown only in innings 4: both of the other side's
						// innings plus one, minus the chaser's first innings. For example, 300+200
						// against 350 gives "Target 151".
						if (scoreCard.currentInn == 4)
						{
							if (scoreCard.myInn == scoreCard.currentInn)
							{
								target.text = "Target " + (scoreCard.oppTotal + scoreCard.oppTotal_inn2 + 1 - scoreCard.myTotal);
							}
							else
							{
								target.text = "Target " + (scoreCard.myTotal + scoreCard.myTotal_inn2 + 1 - scoreCard.oppTotal);
							}
						}
					}
					// Cases 1 and 2 set the same panels and differ only in which value they give
					// detailId; case 3 shows the bowler panel in place of the required rate.
					switch (detailId)
					{
					case 1:
						runsObj.SetActive(value: true);
						crrObj.SetActive(value: true);
						rrrObj.SetActive(value: true);
						targetObj.SetActive(value: true);
						bowlerObj.SetActive(value: false);
						detailId = 2;
						break;
					case 2:
						runsObj.SetActive(value: true);
						crrObj.SetActive(value: true);
						rrrObj.SetActive(value: true);
						targetObj.SetActive(value: true);
						bowlerObj.SetActive(value: false);
						detailId = 1;
						break;
					case 3:
						runsObj.SetActive(value: true);
						crrObj.SetActive(value: true);
						rrrObj.SetActive(value: false);
						bowlerObj.SetActive(value: true);
						targetObj.SetActive(value: true);
						detailId = 3;
						break;
					}
				}
			}
			else
			{
				// Before any run is scored, all score panels are hidden and the toss text from
				// Detail.toosInfo is displayed.
				runsObj.SetActive(value: false);
				crrObj.SetActive(value: false);
				rrrObj.SetActive(value: false);
				targetObj.SetActive(value: false);
				tossInfo.SetActive(value: true);
				bowlerObj.SetActive(value: false);
				tossInfo_val.text = Detail.toosInfo;
			}
		}
		// In test matches this runs after the branches above on every pass, so the current-rate
		// panel ends shown and the required-rate panel hidden.
		if ((bool)Detail && Detail.isTestMatch)
		{
			crrObj.SetActive(value: true);
			rrrObj.SetActive(value: false);
		}
		yield return new WaitForSeconds(2f);
		// The coroutine restarts itself instead of looping, so each two-second pass is a new
		// coroutine started by the previous one.
		StartCoroutine(showScrollDetail());
	}

	public void setRunUi(string val)
	{
	}

	public void showIngameScore()
	{
		setAllDetail();
		// runsTxt is first set from runperball; in test matches the lines after the innings
		// branches overwrite it from innings 2 on.
		runsTxt.text = scoreCard.runperball;
		// Innings 1 and 2 are each side's first innings and use the base fields; innings 3 and 4
		// use the _inn2 fields and also show the first-innings total in brackets.
		if (scoreCard.currentInn < 3)
		{
			if (scoreCard.currentInn == scoreCard.myInn)
			{
				battingTeamName.text = Detail.getMyteamName();
				bowlingTeamName.text = Detail.getOppTeamName();
				leftColor.color = Detail.myteamColor;
				rightColor.color = Detail.oppteamColor;
				batFlag.sprite = Detail.myFlag_new;
				bowlFlag.sprite = Detail.OppFlag_new;
				battingScore.text = scoreCard.myTotal + "-" + scoreCard.myWkt;
				// Balls are shown as overs.balls, so 27 balls give "4.3".
				bowlingOvers.text = scoreCard.mytotalBall / 6 + "." + scoreCard.mytotalBall % 6;
				// Both branches write the same names and figures; they differ only in which
				// striker marker is lit.
				if (scoreCard.strikerId == scoreCard.batsman1Id)
				{
					start_obj[0].SetActive(value: false);
					start_obj[1].SetActive(value: true);
					batsman1Detail.text = scoreCard.playerName_myteam[scoreCard.batsman1Id] + "   ";
					RunsBallsCount[1].text = scoreCard.Score_myteam[scoreCard.batsman1Id] + "(" + scoreCard.BallCount_myteam[scoreCard.batsman1Id] + ")";
					batsman2Detail.text = scoreCard.playerName_myteam[scoreCard.batsman2Id] + "   ";
					RunsBallsCount[0].text = scoreCard.Score_myteam[scoreCard.batsman2Id] + "(" + scoreCard.BallCount_myteam[scoreCard.batsman2Id] + ")";
				}
				else
				{
					start_obj[0].SetActive(value: true);
					start_obj[1].SetActive(value: false);
					batsman1Detail.text = scoreCard.playerName_myteam[scoreCard.batsman1Id] + "   ";
					RunsBallsCount[1].text = scoreCard.Score_myteam[scoreCard.batsman1Id] + "(" + scoreCard.BallCount_myteam[scoreCard.batsman1Id] + ")";
					batsman2Detail.text = scoreCard.playerName_myteam[scoreCard.batsman2Id] + "   ";
					RunsBallsCount[0].text = scoreCard.Score_myteam[scoreCard.batsman2Id] + "(" + scoreCard.BallCount_myteam[scoreCard.batsman2Id] + ")";
				}
				BowlerName.text = scoreCard.playerName_oppteam[scoreCard.currentBowlerId];
				bowlerRun.text = scoreCard.Bowl_run_oppteam[scoreCard.currentBowlerId] + "-" + scoreCard.WktCount_oppteam[scoreCard.currentBowlerId];
				bowlerOver.text = scoreCard.Bowl_BallCount_oppteam[scoreCard.currentBowlerId] / 6 + "." + scoreCard.Bowl_BallCount_oppteam[scoreCard.currentBowlerId] % 6;
				try
				{
					// Integer arithmetic runs first and /100f then yields two decimals: 47 runs
					// off 28 balls gives 28200/28 = 1007, shown as 10.07. With zero balls the
					// integer division throws DivideByZeroException, which the empty catch
					// absorbs, leaving the rest of this try's texts unchanged.
					crr.text = (scoreCard.myTotal * 600 / scoreCard.mytotalBall / 100f).ToString();
					if (!Detail.isTestMatch)
					{
						// The projected score scales the current total to the full allotment with
						// integer division; for example, 47 runs off 28 balls in 20 overs gives
						// 47*120/28 = 201.
						scrollTxt.text = "Projected Score :" + (scoreCard.myTotal * Detail.getMaxOvers() * 6 / scoreCard.mytotalBall).ToString();
					}
					else
					{
						scrollTxt.text = string.Empty;
					}
					if (scoreCard.mytotalBall > 1)
					{
						scrollObj.SetActive(value: true);
					}
					else
					{
						scrollObj.SetActive(value: false);
					}
					if (scoreCard.currentInn == 2 && !Detail.isTestMatch)
					{
						// The required rate is runs still needed over balls left. Chasing 150 on
						// 100 after 90 of 120 balls gives 51*600/30 = 1020, shown as 10.2, and the
						// scroll reads "Need 51 Runs in 30 Balls".
						rrr.text = ((scoreCard.oppTotal + 1 - scoreCard.myTotal) * 600 / (Detail.getMaxOvers() * 6 - scoreCard.mytotalBall) / 100f).ToString();
						scrollTxt.text = "Need " + (scoreCard.oppTotal + 1 - scoreCard.myTotal) + " Runs in " + (Detail.getMaxOvers() * 6 - scoreCard.mytotalBall) + " Balls";
					}
					else if (scoreCard.currentInn == 2)
					{
						rrr.text = string.Empty;
						// A test-match innings 2 shows the deficit against the other side's first
						// innings and switches to "Lead By" once this side is ahead; equal totals
						// read "Trail By 0 Runs".
						scrollTxt.text = "Trail By " + (scoreCard.oppTotal - scoreCard.myTotal) + " Runs";
						if (scoreCard.oppTotal < scoreCard.myTotal)
						{
							scrollTxt.text = "Lead By " + (scoreCard.myTotal - scoreCard.oppTotal) + " Runs";
						}
					}
				}
				catch (Exception)
				{
				}
			}
			else
			{
				battingTeamName.text = Detail.getOppTeamName();
				bowlingTeamName.text = Detail.getMyteamName();
				leftColor.color = Detail.oppteamColor;
				rightColor.color = Detail.myteamColor;
				batFlag.sprite = Detail.OppFlag_new;
				bowlFlag.sprite = Detail.myFlag_new;
				battingScore.text = scoreCard.oppTotal + "-" + scoreCard.oppWkt;
				bowlingOvers.text = scoreCard.opptotalBall / 6 + "." + scoreCard.opptotalBall % 6;
				// When the opponent bats, no striker marker is updated and the names carry wider
				// padding.
				batsman1Detail.text = scoreCard.playerName_oppteam[scoreCard.batsman1Id] + "       ";
				RunsBallsCount[1].text = scoreCard.Score_oppteam[scoreCard.batsman1Id] + "(" + scoreCard.BallCount_oppteam[scoreCard.batsman1Id] + ")";
				batsman2Detail.text = scoreCard.playerName_oppteam[scoreCard.batsman2Id] + "       ";
				RunsBallsCount[0].text = scoreCard.Score_oppteam[scoreCard.batsman2Id] + "(" + scoreCard.BallCount_oppteam[scoreCard.batsman2Id] + ")";
				BowlerName.text = scoreCard.playerName_myteam[scoreCard.currentBowlerId];
				bowlerRun.text = scoreCard.Bowl_run_myteam[scoreCard.currentBowlerId] + "-" + scoreCard.WktCount_myteam[scoreCard.currentBowlerId];
				bowlerOver.text = scoreCard.Bowl_BallCount_myteam[scoreCard.currentBowlerId] / 6 + "." + scoreCard.Bowl_BallCount_myteam[scoreCard.currentBowlerId] % 6;
				try
				{
					// With zero balls this guard leaves crr unchanged; the next try divides by
					// opptotalBall separately, and its own catch absorbs a zero.
					if (scoreCard.opptotalBall > 0)
					{
						crr.text = (scoreCard.oppTotal * 600 / scoreCard.opptotalBall / 100f).ToString();
					}
				}
				catch (Exception ex)
				{
					Debug.Log(ex);
				}
				try
				{
					if (!Detail.isTestMatch)
					{
						scrollTxt.text = "Projected Score :" + (scoreCard.oppTotal * Detail.getMaxOvers() * 6 / scoreCard.opptotalBall).ToString();
					}
					else
					{
						scrollTxt.text = string.Empty;
					}
					if (scoreCard.opptotalBall > 1)
					{
						scrollObj.SetActive(value: true);
					}
					else
					{
						scrollObj.SetActive(value: false);
					}
					if (scoreCard.currentInn == 2 && !Detail.isTestMatch)
					{
						rrr.text = ((scoreCard.myTotal + 1 - scoreCard.oppTotal) * 600 / (Detail.getMaxOvers() * 6 - scoreCard.opptotalBall) / 100f).ToString();
						scrollTxt.text = "Need " + (scoreCard.myTotal + 1 - scoreCard.oppTotal) + " Runs in " + (Detail.getMaxOvers() * 6 - scoreCard.opptotalBall) + " Balls";
					}
					else if (scoreCard.currentInn == 2)
					{
						rrr.text = string.Empty;
						scrollTxt.text = "Trail By " + (scoreCard.myTotal - scoreCard.oppTotal) + " Runs";
						if (scoreCard.oppTotal > scoreCard.myTotal)
						{
							scrollTxt.text = "Lead By " + (scoreCard.oppTotal - scoreCard.myTotal) + " Runs";
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
		else if (scoreCard.currentInn == scoreCard.myInn)
		{
			leftColor.color = Detail.myteamColor;
			rightColor.color = Detail.oppteamColor;
			battingTeamName.text = Detail.getMyteamName();
			bowlingTeamName.text = Detail.getOppTeamName();
			batFlag.sprite = Detail.getmyFlag();
			bowlFlag.sprite = Detail.getOppFlag();
			// The second innings is shown as "runs-wickets(first-innings total)", for example
			// "120-3(250)".
			battingScore.text = scoreCard.myTotal_inn2 + "-" + scoreCard.myWkt_inn2 + "(" + scoreCard.myTotal + ")";
			bowlingOvers.text = scoreCard.mytotalBall_inn2 / 6 + "." + scoreCard.mytotalBall_inn2 % 6;
			batsman1Detail.text = scoreCard.playerName_myteam[scoreCard.batsman1Id] + "   ";
			RunsBallsCount[1].text = scoreCard.Score_myteam_inn2[scoreCard.batsman1Id] + "(" + scoreCard.BallCount_myteam_inn2[scoreCard.batsman1Id] + ")";
			batsman2Detail.text = scoreCard.playerName_myteam[scoreCard.batsman2Id] + "   ";
			RunsBallsCount[0].text = scoreCard.Score_myteam_inn2[scoreCard.batsman2Id] + "(" + scoreCard.BallCount_myteam_inn2[scoreCard.batsman2Id] + ")";
			BowlerName.text = scoreCard.playerName_oppteam[scoreCard.currentBowlerId];
			bowlerRun.text = scoreCard.Bowl_run_oppteam_inn2[scoreCard.currentBowlerId] + "-" + scoreCard.WktCount_oppteam_inn2[scoreCard.currentBowlerId];
			bowlerOver.text = scoreCard.Bowl_BallCount_oppteam_inn2[scoreCard.currentBowlerId] / 6 + "." + scoreCard.Bowl_BallCount_oppteam_inn2[scoreCard.currentBowlerId] % 6;
			try
			{
				crr.text = (scoreCard.myTotal_inn2 * 600 / scoreCard.mytotalBall_inn2 / 100f).ToString();
				if (!Detail.isTestMatch)
				{
					scrollTxt.text = "Projected Score :" + (scoreCard.myTotal_inn2 * Detail.getMaxOvers() * 6 / scoreCard.mytotalBall_inn2).ToString();
				}
				else
				{
					scrollTxt.text = string.Empty;
				}
				if (scoreCard.mytotalBall > 1)
				{
					scrollObj.SetActive(value: true);
				}
				else
				{
					scrollObj.SetActive(value: false);
				}
				if (scoreCard.currentInn == 3)
				{
					rrr.text = string.Empty;
					// The innings-3 deficit is the other side's first innings plus one, minus both
					// of this side's innings, so 300 against 200+50 reads "Trail By 51 Runs". Once
					// ahead, "Lead By" is shown without the extra run.
					scrollTxt.text = "Trail By " + (scoreCard.oppTotal + 1 - (scoreCard.myTotal + scoreCard.myTotal_inn2)) + " Runs";
					if (scoreCard.oppTotal < scoreCard.myTotal + scoreCard.myTotal_inn2)
					{
						scrollTxt.text = "Lead By " + (scoreCard.myTotal + scoreCard.myTotal_inn2 - scoreCard.oppTotal) + " Runs";
					}
				}
				else
				{
					rrr.text = string.Empty;
					// In innings 4 the chase needs one more than the other side's two-innings
					// total, minus this side's two innings.
					scrollTxt.text = "Need " + (1 + (scoreCard.oppTotal + scoreCard.oppTotal_inn2) - (scoreCard.myTotal + scoreCard.myTotal_inn2)) + " Runs";
				}
			}
			catch (Exception)
			{
			}
		}
		else
		{
			battingTeamName.text = Detail.getOppTeamName();
			bowlingTeamName.text = Detail.getMyteamName();
			batFlag.sprite = Detail.getOppFlag();
			bowlFlag.sprite = Detail.getmyFlag();
			leftColor.color = Detail.oppteamColor;
			rightColor.color = Detail.myteamColor;
			battingScore.text = scoreCard.oppTotal_inn2 + "-" + scoreCard.oppWkt_inn2 + "(" + scoreCard.oppTotal + ")";
			bowlingOvers.text = scoreCard.opptotalBall_inn2 / 6 + "." + scoreCard.opptotalBall_inn2 % 6;
			batsman1Detail.text = scoreCard.playerName_oppteam[scoreCard.batsman1Id] + "       ";
			RunsBallsCount[1].text = scoreCard.Score_oppteam_inn2[scoreCard.batsman1Id] + "(" + scoreCard.BallCount_oppteam_inn2[scoreCard.batsman1Id] + ")";
			batsman2Detail.text = scoreCard.playerName_oppteam[scoreCard.batsman2Id] + "       ";
			RunsBallsCount[0].text = scoreCard.Score_oppteam_inn2[scoreCard.batsman2Id] + "(" + scoreCard.BallCount_oppteam_inn2[scoreCard.batsman2Id] + ")";
			BowlerName.text = scoreCard.playerName_myteam[scoreCard.currentBowlerId];
			bowlerRun.text = scoreCard.Bowl_run_myteam_inn2[scoreCard.currentBowlerId] + "-" + scoreCard.WktCount_myteam_inn2[scoreCard.currentBowlerId];
			bowlerOver.text = scoreCard.Bowl_BallCount_myteam_inn2[scoreCard.currentBowlerId] / 6 + "." + scoreCard.Bowl_BallCount_myteam_inn2[scoreCard.currentBowlerId] % 6;
			try
			{
				crr.text = (scoreCard.oppTotal_inn2 * 600 / scoreCard.opptotalBall_inn2 / 100f).ToString();
				if (!Detail.isTestMatch)
				{
					scrollTxt.text = "Projected Score :" + (scoreCard.oppTotal_inn2 * Detail.getMaxOvers() * 6 / scoreCard.opptotalBall_inn2).ToString();
				}
				else
				{
					scrollTxt.text = string.Empty;
				}
				if (scoreCard.opptotalBall_inn2 > 1)
				{
					scrollObj.SetActive(value: true);
				}
				else
				{
					scrollObj.SetActive(value: false);
				}
				if (scoreCard.currentInn == 3)
				{
					// The float cast comes after integer division by 100, so the rate is in whole
					// runs: 51*600/30 = 1020, then /100 gives 10. It uses the first-innings
					// opptotalBall.
					rrr.text = ((float)((scoreCard.myTotal + 1 - scoreCard.oppTotal) * 600 / (Detail.getMaxOvers() * 6 - scoreCard.opptotalBall) / 100)).ToString();
					// This deficit compares this side's first innings against both opponent
					// innings, without the extra run added in the other branch.
					scrollTxt.text = "Trail By " + (scoreCard.myTotal - (scoreCard.oppTotal + scoreCard.oppTotal_inn2)) + " Runs";
					if (scoreCard.myTotal < scoreCard.oppTotal + scoreCard.oppTotal_inn2)
					{
						scrollTxt.text = "Lead By " + (scoreCard.oppTotal + scoreCard.oppTotal_inn2 - scoreCard.myTotal) + " Runs";
					}
				}
				else
				{
					rrr.text = string.Empty;
					scrollTxt.text = "Need " + (1 + (scoreCard.myTotal + scoreCard.myTotal_inn2) - (scoreCard.oppTotal + scoreCard.oppTotal_inn2)) + " Runs";
				}
			}
			catch (Exception)
			{
			}
		}
		// The remaining lines run only in test matches and replace runsTxt with the other side's
		// score, the lead, or the target.
		if (!Detail.isTestMatch)
		{
			return;
		}
		if (scoreCard.currentInn == 2)
		{
			if (scoreCard.currentInn == scoreCard.myInn)
			{
				// In innings 2 this shows the other side's first innings as "Name : runs/wickets".
				runsTxt.text = Detail.getOppTeamName() + " : " + scoreCard.oppTotal + "/" + scoreCard.oppWkt;
			}
			else
			{
				runsTxt.text = Detail.getMyteamName() + " : " + scoreCard.myTotal + "/" + scoreCard.myWkt;
			}
		}
		else if (scoreCard.currentInn == 3)
		{
			if (scoreCard.currentInn == scoreCard.myInn)
			{
				// In innings 3 both of this side's innings are weighed against the other side's
				// first innings; equal totals read "Lead By 0".
				if (scoreCard.oppTotal > scoreCard.myTotal + scoreCard.myTotal_inn2)
				{
					runsTxt.text = "Trail By " + (scoreCard.oppTotal - (scoreCard.myTotal + scoreCard.myTotal_inn2)).ToString();
				}
				else
				{
					runsTxt.text = "Lead By " + (scoreCard.myTotal + scoreCard.myTotal_inn2 - scoreCard.oppTotal).ToString();
				}
			}
			else if (scoreCard.myTotal > scoreCard.oppTotal + scoreCard.oppTotal_inn2)
			{
				runsTxt.text = "Trail By " + (scoreCard.myTotal - (scoreCard.oppTotal + scoreCard.oppTotal_inn2)).ToString();
			}
			else
			{
				runsTxt.text = "Lead By " + (scoreCard.oppTotal + scoreCard.oppTotal_inn2 - scoreCard.myTotal).ToString();
			}
		}
		else if (scoreCard.currentInn == 4)
		{
			if (scoreCard.currentInn == scoreCard.myInn)
			{
				// The innings-4 target uses the same formula as showScrollDetail, so both texts
				// agree.
				runsTxt.text = "Target " + (scoreCard.oppTotal + scoreCard.oppTotal_inn2 + 1 - scoreCard.myTotal);
			}
			else
			{
				runsTxt.text = "Target " + (scoreCard.myTotal + scoreCard.myTotal_inn2 + 1 - scoreCard.oppTotal);
			}
		}
	}
}
