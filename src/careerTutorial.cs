/*
 * Sets tutorial prompt text and the OK button from the tutorialStage string held by
 * tutData.detailObj. It chooses the career or store wording from the isCareertut and isStoreTut
 * flags, and hides itself once the tutorial is marked complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class careerTutorial : MonoBehaviour
{
	public bool isCareertut;

	public bool isStoreTut;

	public bool isInventryTut;

	public Text tut_detail;

	public mainmenuActions tutData;

	public GameObject OkBtn;

	private void Update()
	{
		tutData.detailObj.isTutorialCompelete = true;
		if (tutData.detailObj.isTutorialCompelete)
		{
			base.gameObject.SetActive(false);
		}
		else if (isCareertut)
		{
			if (tutData.detailObj.tutorialStage == string.Empty)
			{
				// tut_detail and OkBtn are optional, and each is checked before use.
				if ((bool)tut_detail)
				{
					tut_detail.text = "It's Time to get your kits";
				}
			}
			else if (tutData.detailObj.tutorialStage == "endStore" && (bool)tut_detail)
			{
				tut_detail.text = "It's Time to Start your career";
			}
		}
		else if (isStoreTut)
		{
			if (tutData.detailObj.tutorialStage == "startStore")
			{
				if ((bool)tut_detail)
				{
					tut_detail.text = "Lets get started";
				}
			}
			else if (tutData.detailObj.tutorialStage == "endStore")
			{
				if ((bool)tut_detail)
				{
					tut_detail.text = "K-willow has been added to your inventory";
				}
				if ((bool)OkBtn)
				{
					OkBtn.SetActive(true);
				}
			}
		}
	}

	public void changeState()
	{
		// Advances the stage one step, from empty to startStore to endStore; at endStore or any
		// other value it does nothing.
		if (tutData.detailObj.tutorialStage == string.Empty)
		{
			tutData.settutorialStage("startStore");
		}
		else if (tutData.detailObj.tutorialStage == "startStore")
		{
			tutData.settutorialStage("endStore");
		}
	}
}
