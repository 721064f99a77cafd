/*
 * Runs a sequence of punishment messages when a stored deal flag is set. It then lets the player
 * either drop the current profile or take a one-year penalty. OnEnable keeps the panel active only
 * by chance and otherwise disables it. Each click goes through nextMsg and the startAnim
 * coroutine, which shows the next entry of bodyText; isBtnClicked blocks clicks while a message
 * plays. After the last message, the closing buttons appear and lead to deleteProfile or
 * acceptphunishment. Both of those reset the flag, set MainMenu as the next scene and load the
 * Loader scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CreepyPersonDetails : stringFunctions {

    public Animator Anim;
    /// <summary>
    /// Only OnEnable sets this, and nothing here sets it back to false, so a later enable starts
    /// with the value left from before.
    /// </summary>
    private bool isStartCreepyProgress = false;
    public Text heading, body;
    public GameObject[] btns;
    /// <summary>
    /// Index of the next bodyText entry to show; it only ever goes up.
    /// </summary>
    private int counter = 0;
    private MatchDetail detailObj;
    private bool isBtnClicked = false;
    private string[] bodyText = new string[7] { "Oh no you have been caught red handed and the creepy person turned to out to be a journalist you have lost all credibility",
      "Your recent actions has destroyed your relationship with the coach","Your team mates hate you and you feel your not welcome in the dressing room",
      "Your girlfirend breaks up with you and leaves you","You have all your fans due to bribery charges","You have lost all your endorsements due to your recent actions",
    "The World Cricket Council has taken strict action and banned you for 2 years" };
    // Use this for initialization
    private void OnEnable () {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        // Random.Range with int arguments leaves out the upper bound, so it returns 0 to 99; only
        // 51 to 99 pass, which is 49 outcomes in 100.
        if (PlayerPrefs.GetString("creepyPersonDealSuccess", "no") == "yes" && Random.Range(0,100)>50)
        {
            isStartCreepyProgress = true;
        }

        if (!isStartCreepyProgress)
        {
            gameObject.SetActive(false);
        }
	}
	
   public void nextMsg()
    {
        // Further clicks are ignored until startAnim clears the flag, 3 seconds later (0.5 plus
        // 2.5).
        if (isBtnClicked) return;
        isBtnClicked = true;
        Anim.SetTrigger("End");
        StartCoroutine(startAnim());
        
    }

    IEnumerator startAnim()
    {
        // The half-second wait lets the End animation start before the text changes.
        yield return new WaitForSeconds(0.5f);
        heading.text = "Punishment";
        body.text = bodyText[counter];
        counter++;
        // After the seventh message, counter equals bodyText.Length (7), so btns[0] is hidden and
        // btns[1] and btns[2] are shown.
        if (counter >= bodyText.Length)
        {
            btns[0].SetActive(false);
            btns[1].SetActive(true);
            btns[2].SetActive(true);
            
           
        }
       
        yield return new WaitForSeconds(2.5f);
        isBtnClicked = false;
    }

    public void deleteProfile()
    {
        detailObj.DropProfile(detailObj.currentProfile);
        // This keeps the MatchDetail object alive through the LoadScene call below.
        DontDestroyOnLoad(GameObject.Find("MatchDetail"));
        PlayerPrefs.SetString("creepyPersonDealSuccess", "no");
        detailObj.lastClicked = "none";
        detailObj.setNextScene("MainMenu");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Loader");
    }
    public void acceptphunishment()
    {
        PlayerPrefs.SetString("creepyPersonDealSuccess", "no");
        string[] profData = detailObj.selectProfile(detailObj.currentProfile);
        // Profile fields 9 and 10 are read as numbers and written back one higher. Example: 24 and
        // 3 become 25 and 4.
        int age = stringtoint(profData[9]);
        int year = stringtoint(profData[10]);
        detailObj.updateAgeandYear(age+1,year+1,detailObj.currentProfile,0);
        // Clears the fixture-generated flag and deletes this profile's final and fixture rows
        // before the scene changes.
        GameObject.Find("MatchDetail").GetComponent<fixtureandCallender>().isFixtureGenerate = false;
        detailObj.DeleteCol("final", detailObj.currentProfile.ToString());
        detailObj.DeleteCol("fixture", detailObj.currentProfile.ToString());
        detailObj.setNextScene("MainMenu");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Loader");
    }
}
