/*
 * Draws the three skill values from skilCalculater as rows of bar images, once at start and again
 * whenever showSkills is called. Each image stands for 20 points.
 */
using UnityEngine.UI;
using UnityEngine;

public class showSkilPower : MonoBehaviour
{
	public Image[] batSkil;

	public Image[] cashSkil;

	public Image[] lifeSkil;

	private skilCalculater calculater;

	private void Start()
	{
		calculater = GameObject.Find("MatchDetail").GetComponent<skilCalculater>();
		showSkills();
	}

	public void showSkills()
	{
		// Image i is full once the skill reaches (i+1)*20, partly filled by the remainder when the
		// skill lies inside that band, and empty otherwise. A skill of 47 gives 1, 1, 0.35, 0, 0.
		for (int i = 0; i < batSkil.Length; i++)
		{
			if (calculater.batSkil > i * 20)
			{
				if (calculater.batSkil >= (i + 1) * 20)
				{
					batSkil[i].fillAmount = 1f;
				}
				else
				{
					batSkil[i].fillAmount = (float)(calculater.batSkil % 20) / 20f;
				}
			}
			else
			{
				batSkil[i].fillAmount = 0f;
			}
		}
		for (int j = 0; j < cashSkil.Length; j++)
		{
			if (calculater.CashSkil > j * 20)
			{
				if (calculater.CashSkil >= (j + 1) * 20)
				{
					cashSkil[j].fillAmount = 1f;
				}
				else
				{
					cashSkil[j].fillAmount = (float)(calculater.CashSkil % 20) / 20f;
				}
			}
			else
			{
				cashSkil[j].fillAmount = 0f;
			}
		}
		for (int k = 0; k < lifeSkil.Length; k++)
		{
			if (calculater.lifeSkil > k * 20)
			{
				if (calculater.lifeSkil >= (k + 1) * 20)
				{
					lifeSkil[k].fillAmount = 1f;
				}
				else
				{
					lifeSkil[k].fillAmount = (float)(calculater.lifeSkil % 20) / 20f;
				}
			}
			else
			{
				lifeSkil[k].fillAmount = 0f;
			}
		}
	}
}
