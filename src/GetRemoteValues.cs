/*
 * Moves the daily challenge on to the next id once the current one is complete, raising both the
 * in-memory id and the PlayerPrefs copy, and can open this app's store page.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetRemoteValues : stringFunctions
{
    public dailchallengeManager _chManager;

    public void ________________getNextChallange()
    {
        if (_chManager.detailObj.isChallengeCompelete)
        {
            _chManager.detailObj.currentchallengeid += 1;
            PlayerPrefs.SetInt("currentchallengeid", PlayerPrefs.GetInt("currentchallengeid", 1) + 1);
            _chManager.reSetchallenge(_chManager.detailObj.currentchallengeid);
        }
    }

    private void callPlaystore()
    {
        Application.OpenURL("market://details?id=" + Application.productName);
    }
}
