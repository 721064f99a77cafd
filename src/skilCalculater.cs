/*
 * Holds the player's skill points and raw counters. It loads them once per profile from the skill
 * table and saves them back after each gain. getSkilFromDB starts an async select whose result
 * arrives in getSkilPointFromDB. Either path then moves on to loading goals, and resetSkil makes
 * the next call query again.
 */
using System.Collections;
using UnityEngine;

public class skilCalculater : stringFunctions
{
	public int CashSkil;

	public int batSkil;

	public int lifeSkil;

	public int CashEarning;

	public int score;

	public int lifeCount;

	private bool isLoadFromDB;

	public MatchDetail detailObj;

	public void getSkilFromDB()
	{
		if (!isLoadFromDB)
		{
			// The callback name and object must be set before the select starts, because the
			// result is delivered through them.
			detailObj.CallBackFn = "getSkilPointFromDB";
			detailObj.CallBackObj = base.gameObject;
			StartCoroutine(detailObj.SingleSelectWhere("skill", "*", detailObj.currentProfile));
		}
		else
		{
			detailObj._goalObj.getGoalFromOnline();
		}
	}

	public void getSkilPointFromDB(ArrayList list)
	{
		isLoadFromDB = true;
		if (list.Count > 0)
		{
			// Only the first row is read, in the column order updateSkillPoint writes.
			string[] array = (string[])list[0];
			score = stringtoint(array[0]);
			batSkil = stringtoint(array[1]);
			lifeCount = stringtoint(array[2]);
			lifeSkil = stringtoint(array[3]);
			CashEarning = stringtoint(array[4]);
			CashSkil = stringtoint(array[5]);
		}
		else
		{
			// When there is no row yet, the current values are written so the table gains one.
			updateSkillPoint();
		}
		detailObj._goalObj.getGoalFromOnline();
	}

	public void updateSkillPoint()
	{
		detailObj.UpdateTable("skill", string.Empty, string.Empty, new string[6] { "Runs", "batskil", "lifePoint", "lifeSkil", "cashEarning", "cashSkil" }, new string[6]
		{
			score.ToString(),
			batSkil.ToString(),
			lifeCount.ToString(),
			lifeSkil.ToString(),
			CashEarning.ToString(),
			CashSkil.ToString()
		});
	}

	public void addSkilsAndUpdate(int run, int cashEarn, int lifeEarn)
	{
		score += run;
		lifeCount += lifeEarn;
		CashEarning += cashEarn;
		// Counters convert into skill at different rates. 250 runs adds 2 batSkil and leaves 50.
		// lifeCount converts only above 10, so exactly 10 waits. Cash converts only above 100, at
		// 1 per 10, keeping the last digit: 105 adds 10 CashSkil and leaves 5.
		if (score > 99)
		{
			batSkil += score / 100;
			score %= 100;
		}
		if (lifeCount > 10)
		{
			lifeSkil += lifeCount / 10;
			lifeCount %= 10;
		}
		if (CashEarning > 100)
		{
			CashSkil += CashEarning / 10;
			CashEarning %= 10;
		}
		updateSkillPoint();
	}

	public void resetSkil()
	{
		isLoadFromDB = false;
	}
}
