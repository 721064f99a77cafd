/*
 * Runs a pro-challenge screen. When enabled, it fetches two challenge rows through MatchDetail,
 * one after another, and each reply fills one UI slot. It then loads or creates a stored gift and
 * counts down until the gift can be opened. Control passes by callback name: getProChallenge
 * advances currentChallengeId and requests the next level until two slots are filled, then
 * proChallengeGift asks for the saved gift. Opening the gift credits the reward, writes the
 * profile and requests the next gift, which restarts the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
public class prochallengeMatchDesider : stringFunctions
{
    public GameObject Loading;
    public Text LoadingInfo;
    private MatchDetail detailObj;
    public GameObject giftpannel;

    public procricketManager _promanager;

    public GameObject[] noproChalange;
    public Text[] levelTxt, targettxt, Entrytxt, Rewardtxt,country;
    public Image[] flag;
    public Text myLevel, giftTimer;
    /// <summary>
    /// oppId_play keeps the opponent from slot 0, and that opponent is the one startProCricketMatch
    /// plays.
    /// </summary>
    private int myId, oppId,oppId_play;
    /// <summary>
    /// Index of the slot the next getProChallenge reply fills; only slots 0 and 1 are used.
    /// </summary>
    public int currentChallengeId = 0;
    public GameObject[] Objtohide;
    public GameObject glow;

    /// <summary>
    /// Seconds left before the gift can be opened; each timer tick lowers it by one.
    /// </summary>
    int durationLeft;
    DateTime gift_upload_time;

    bool isMylevelFeach = false;

    public Text myCash;
    public GameObject giftBtn;
    public Text gift_info_txt;
    public GameObject giftCloseImg,giftOpenImg,gift_pannel;

    string giftname = string.Empty;
    private void OnEnable()
    {
        // Reset so that every enable refills the slots from the first one.
        currentChallengeId = 0;
        glow.SetActive(false);
        for (int i = 0; i < Objtohide.Length; i++)
        {
            Objtohide[i].SetActive(false);
        }
        Loading.SetActive(true);
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		LoadingInfo.text = "Loading your challenge ";
        // Asks for the level stored in myLevel; MatchDetail routes the reply by name to
        // getProChallenge on this object.
        detailObj.getchallenge(PlayerPrefs.GetString("myLevel"), "getProChallenge", this.gameObject);
    }
    public void getProChallenge(ArrayList list)
    {
        if (list.Count > 0)
        {
            string[] endData = (string[])list[0];
			// The heading adds the slot index to the level, so slot 1 with myLevel "5" shows
			// "Challenge 6".
			levelTxt[currentChallengeId].text = "Challenge " + (currentChallengeId + stringtoint(PlayerPrefs.GetString("myLevel")));

			// endData[3] counts balls, and dividing by 6 gives overs: 30 balls shows 5 overs, and
			// any remainder is dropped.
			targettxt[currentChallengeId].text =  endData[2] + " Runs In "+(int.Parse(endData[3]) / 6)+" Overs "+ endData[6]+" Wickets in hand.";
			
            if (!isMylevelFeach)
            {
                myLevel.text = PlayerPrefs.GetString("myLevel");
                isMylevelFeach = true;
            }
            Entrytxt[currentChallengeId].text = endData[4];
            Rewardtxt[currentChallengeId].text = endData[5];
            oppId = int.Parse(endData[0]);
            // The row lists two player ids, and the opponent is whichever one is not the player's.
            myId = _promanager.getId(PlayerPrefs.GetString("myteam"));
            if (myId == oppId)
            {
                oppId = int.Parse(endData[1]);
            }
            // Only slot 0's values go to PlayerPrefs and matchOver, so slot 0 is the match that
            // startProCricketMatch launches.
            if (currentChallengeId == 0)
            {
                oppId_play = oppId;
                PlayerPrefs.SetInt("target_pro", int.Parse(endData[2]));
                PlayerPrefs.SetInt("ball_pro", int.Parse(endData[3]));
                PlayerPrefs.SetInt("reward_pro", int.Parse(endData[5]));
                PlayerPrefs.SetInt("entry_pro", int.Parse(endData[4]));
                PlayerPrefs.SetInt("maxWkt_pro", int.Parse(endData[6]));
                _promanager.matchOver = int.Parse(endData[3]) / 6;
            }

            country[currentChallengeId].text = _promanager.getCountryName(oppId);
            flag[currentChallengeId].sprite = _promanager.getFlag(oppId);
        }
        else
        {
            // An empty reply shows the no-challenge marker for this slot, but the chain still
            // advances.
            noproChalange[currentChallengeId].SetActive(true);
        }
        currentChallengeId++;
        // After the second reply the chain stops and gift loading takes over.
        if (currentChallengeId < 2)
        {
            LoadingInfo.text = "Loading your challenge ";
            detailObj.getchallenge((int.Parse(PlayerPrefs.GetString("myLevel")) + currentChallengeId).ToString(), "getProChallenge", this.gameObject);
        }
        else
        {
            proChallengeGift();
		}
    }

	public void Update(){
		// Keeps the gift panel hidden for as long as the loading overlay is showing.
		if (Loading.activeInHierarchy) {
			giftpannel.SetActive (false);

		} else {
			giftpannel.SetActive (true);
		}

        if (detailObj)
        {
            // Shows common cash plus pro coins, refreshed every frame once detailObj is set.
            myCash.text = (detailObj.myInventry.cash_common + _promanager.proCoins).ToString();
          
		}
	}

    public void proChallengeGift()
    {
        Loading.SetActive(true);
        LoadingInfo.text = "Loading your Gifts";
        // The callback is set before the query starts, so its reply reaches getGiftProChallenge.
        detailObj.CallBackFn = "getGiftProChallenge";
        detailObj.CallBackObj = this.gameObject;
        StartCoroutine(detailObj.SingleSelectWhere("prochallengeGift", "*", detailObj.currentProfile));
    }

    public void getGiftProChallenge(ArrayList list)
    {
        Loading.SetActive(false);
        if (list.Count > 0)
        {
            string[] gift_data = (string[])list[0];
            durationLeft = stringtoint(gift_data[1]);
            giftname = gift_data[2];
			gift_upload_time = DateTime.Parse(gift_data[3]);
            // Subtracts the seconds since upload: a 3600 duration uploaded 1000 seconds ago leaves
            // 2600. A result of zero or less makes the first timer tick show the gift as openable.
            durationLeft -= TimeSpanToInt(detailObj.getCurrentTime() - gift_upload_time);
            
            Loading.SetActive(false);
            for (int i = 0; i < Objtohide.Length; i++)
            {
                Objtohide[i].SetActive(true);
            }
            StartCoroutine(runGiftTimer());
        }
        else
        {
            // When no gift is stored, a new one is requested and its reply arrives in
            // setGiftProChallenge.
            detailObj.getNewProchallangeGift("setGiftProChallenge", this.gameObject);
        }
    }

    public void setGiftProChallenge(ArrayList list)
    {
        string[] gift_data = (string[])list[0];
        // The current time is saved as the upload time, which getGiftProChallenge later subtracts
        // to resume the countdown.
        detailObj.UpdateTable("prochallengeGift", string.Empty, string.Empty, new string[] {
            "id",
            "duration",
            "giftname",
            "uploadtime",

            }, new string[] {
            gift_data[0],
            gift_data[1],
            gift_data[2],
            detailObj.getCurrentTime().ToString()
           
            });

        durationLeft = stringtoint(gift_data[1]);
        giftname = gift_data[2];
        gift_upload_time = detailObj.getCurrentTime();
        Loading.SetActive(false);
        for (int i = 0; i < Objtohide.Length; i++)
        {
            Objtohide[i].SetActive(true);
        }
        StartCoroutine(runGiftTimer());
    }

    public void startProCricketMatch()
    {
        // Plays against the opponent of slot 0.
        _promanager.startGame(myId, oppId_play);
    }
    IEnumerator runGiftTimer()
    {
        // Builds hh:mm:ss from the seconds left: 3725 gives "01:02:05". Hours are not capped at
        // 24.
        int currentVal = durationLeft;
        string timeValue = string.Empty;
        int ti = durationLeft / 3600;
        if (ti < 10)
        {
            timeValue = "0" + ti + ":";
        }
        else
        {
            timeValue = ti + ":";
        }
        currentVal = currentVal % 3600;
        ti = currentVal / 60;
        if (ti < 10)
        {
            timeValue += "0" + ti + ":";
        }
        else
        {
            timeValue += ti + ":";
        }
        currentVal = currentVal % 60;
        ti = currentVal;
        if (ti < 10)
        {
            timeValue += "0" + ti;
        }
        else
        {
            timeValue += ti;
        }
        // The decrement comes before the check, so at 1 second left the formatted text is dropped
        // and "open gift" shows at once.
        durationLeft--;
        if (durationLeft > 0)
        {
            giftBtn.SetActive(false);
            giftTimer.text = timeValue;
            glow.SetActive(false);
            yield return new WaitForSeconds(1f);
            // Each tick starts a fresh coroutine after one second instead of looping.
            StartCoroutine(runGiftTimer());
        }
        else
        {
            
            giftBtn.SetActive(true);
            giftTimer.text = "open gift";
            glow.SetActive(true);
        }
    }
    /// <summary>
    /// Adds days, hours, minutes and seconds into whole seconds and drops milliseconds: 1 day 2 h 3
    /// min 4 s gives 93784.
    /// </summary>
    int TimeSpanToInt(TimeSpan time)
    {
        int myValue = 0;
        myValue = time.Days * 24 * 60 * 60 +
                     time.Hours * 60 * 60 +
                     time.Minutes * 60 +
                    time.Seconds;
        return myValue;
    }

    public void openProGift()
    {
        detailObj.adsApi.ShowRewardAd("none");
        
        giftCloseImg.SetActive(false);
        giftOpenImg.SetActive(true);
        StartCoroutine(endOpen());

    }

    public IEnumerator endOpen()
    {
        
        // giftname has the form "kind_count": "coin_50" adds 50 proCoins, and "bat1" to "bat4" add
        // to proBatCount indexes 0 to 3. Only the coin case sets the info text. An unknown kind
        // adds nothing, but the profile is still written.
        string[] name_count = stringtoarray(giftname,"_");
        switch (name_count[0])
        {
            case "bat1":
                _promanager.proBatCount[0] += stringtoint(name_count[1]);
                break;
            case "bat2":
                _promanager.proBatCount[1] += stringtoint(name_count[1]);
                break;
            case "bat3":
                _promanager.proBatCount[2] += stringtoint(name_count[1]);
                break;
            case "bat4":
                _promanager.proBatCount[3] += stringtoint(name_count[1]);
                break;
            case "coin":
                gift_info_txt.text = "You have Earned " + name_count[1] + " Coins";
                _promanager.proCoins += stringtoint(name_count[1]);
                break;



        }
        
        detailObj.UpdateTable("profile_pro", string.Empty, string.Empty, new string[] {
                "cash",
                "batCount"
            }, new string[] {
                _promanager.proCoins.ToString(),
                IntArraytostring(_promanager.proBatCount)
     });

        // The next gift is requested right away, and its reply restarts the timer through
        // setGiftProChallenge.
        detailObj.getNewProchallangeGift("setGiftProChallenge", this.gameObject);
        // The opened image stays for three seconds, then the closed image returns and the panel
        // hides.
        yield return new WaitForSeconds(3f);
        giftCloseImg.SetActive(true);
        giftOpenImg.SetActive(false);
        gift_pannel.SetActive(false);
    }

    public void playGiftRewardAdd()
    {
        
    }
}
