/*
 * Shows the daily challenge winners once getdailChallenge has loaded them. Update waits for
 * isGetWinner. It then hides the panel if there are no winners, or fills up to ten rows and loads
 * each picture. Finally it records today's day of the month, so the panel closes at once on a
 * second visit the same day.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class showDailychallengeWinner : stringFunctions
{
    private string[] Playername;

    private string[] Playerscore;

    private string[] playerURL;

    private string[] playerReward;

    private string[] playerRewardCount;

    public UnityEngine.UI.Text[] nameBox;

    public UnityEngine.UI.Text[] score_Box;

    public UnityEngine.UI.Text[] reward_Box;

    public UnityEngine.UI.Image[] url_Box;

    public GameObject[] OverallObj;

    private bool isListed;

    private getdailChallenge _challenge;

    public GameObject _info;

    private void Start()
    {
        _challenge = GameObject.Find("MatchDetail").GetComponent<getdailChallenge>();
    }

    private void Update()
    {
        // isListed makes the rows fill only once. The component check covers a frame before Start
        // has found the challenge object.
        if (!isListed && _challenge && _challenge.isGetWinner)
        {
            if (_challenge.winnername == string.Empty)
            {
                gameObject.SetActive(false);
            }
            else
            {
                _info.SetActive(true);
                Playername = stringtoarray(_challenge.winnername, ",");
                Playerscore = stringtoarray(_challenge.winnerscore, ",");
                playerReward = stringtoarray(_challenge.winnerprice, ",");
                playerURL = stringtoarray(_challenge.winnerImageUrl, ",");
                playerRewardCount = stringtoarray(_challenge.winnerpriceCount, ",");
                // Always runs ten rows, so OverallObj and the box arrays need at least ten
                // entries.
                for (int i = 0; i < 10; i++)
                {
                    // A row is filled only when the name list has more than i+1 items. A list of 4
                    // fills rows 0 to 2 and hides rows 3 to 9.
                    if (Playername.Length - 1 > i)
                    {
                        // Each box is optional; a missing one is skipped by Unity's null check.
                        if (nameBox[i]) {
                            nameBox[i].text = Playername[i];
                        }
                        if (score_Box[i]) {
                            score_Box[i].text = Playerscore[i];
                        }
                        if (reward_Box[i]) {
                            reward_Box[i].text = getrewardString(playerReward[i], playerRewardCount[i]);
                        }
                        if (url_Box[i]) {
                            StartCoroutine(UserImage(url_Box[i], playerURL[i]));
                        }
                    } else {
                        OverallObj[i].SetActive(false);
                    }
                }
                isListed = true;
                // The stored day is read before today's is written. The first visit reads the
                // default 0, so the panel stays open.
                int a = PlayerPrefs.GetInt("currentday_dailychallenge");
                int b = int.Parse(_challenge.detailObj.currentTime.Day.ToString());
                PlayerPrefs.SetInt("currentday_dailychallenge", b);
                if (a == b)
                {
                    gameObject.SetActive(false);
                }
            }
        }
    }

    private IEnumerator UserImage(Image img, string url_img) {
        WWW url = new WWW(url_img);
        Texture2D textFb2 = new Texture2D(128, 128, TextureFormat.DXT1, false);
        // Loading waits until the download finishes, and LoadImageIntoTexture replaces the
        // placeholder texture's size and contents.
        yield return url;
        url.LoadImageIntoTexture(textFb2);
        // The whole loaded texture is used as the sprite.
        img.sprite = Sprite.Create(textFb2, new Rect(0f, 0f, textFb2.width, textFb2.height), new Vector2(0.5f, 0.5f), 100f);
    }

    public string getrewardString(string G_Name, string G_Count)
    {
        string result = string.Empty;
        // Only the five bat codes produce text; any other name returns an empty string.
        switch (G_Name)
        {
            case "bat1":
                result = G_Count + " K Willow Bat";
                break;
            case "bat2":
                result = G_Count + " Amazor Bat";
                break;
            case "bat3":
                result = G_Count + " Classic  Bat";
                break;
            case "bat4":
                result = G_Count + " ZC-Destroyer  Bat";
                break;
            case "bat5":
                result = G_Count + "  ZC-Slugger  Bat";
                break;
        }
        return result;
    }
}
