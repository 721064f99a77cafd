/*
 * Holds the player's star level and sponsor state, loads both from the database through
 * MatchDetail and saves them back. It also writes the level, sponsor counts and follower figures
 * into the gameProgress UI. The first loadingStarLevelFromDB call queries the sponsors table.
 * getsponsorFromDB parses that result and then queries the starlevel table, whose result goes to
 * getstarLevelFromDB. Once sponsors have loaded, later calls reuse the fields held here and only
 * refresh the UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Start Level And Sponsor Script
///  Manage this Script Maintain your Star Level And Association JOb
/// </summary>
public class startlevelandSponsor : sponserUnlock
{

    #region variables
    public MatchDetail _detail;
    public int currentLevel =1;
    public int myPoint;
    public int oldPoint;
    public int levelpoint=50;
    public bool isLevelup;


    /// <summary>
    /// One flag per sponsor slot: sponIds marks a slot as unlocked, and waiting marks it as offered
    /// but not yet taken. They are read in parallel, so waiting must be at least as long as
    /// sponIds.
    /// </summary>
    public bool[] sponIds = new bool[0];
    public bool[] waiting = new bool[0];
    public Sprite lockImg;
    public Sprite[] sponsorSprite;

    public int sponsorLevel;
    public int sponsorMeterMax;
    public int sponsorHighestLevel;
    public int sponsorMeterCurrent;
    public int sponsorcurrentunlockLevel;

    public gameProgress progress;

    public int follower_fb;
    public int follower_twitter;
    public int follower_instagram;

    /// <summary>
    /// The same level point table as the star level calculator. Here it is summed over the unlocked
    /// sponsor count to scale the follower figures.
    /// </summary>
    int[] levelpoint_splitup = new int[] { 1, 50, 50, 55, 55, 60, 60, 66, 66, 72, 72, 81, 81, 90, 90, 99, 108, 108, 144, 144, 165, 165, 180, 180, 200, 200, 210, 210, 210, 210 };
    int i; 
    /// <summary>
    /// Set once a sponsors query has returned. Until then, loadingStarLevelFromDB queries again and
    /// updateSponsors saves nothing.
    /// </summary>
    bool isSponsorgetsuccess=false;
    #endregion


    /// <summary>
    /// Calling fon start starter level
    /// </summary>
    public void loadingStarLevelFromDB()
    {
        // An empty sponIds, as left by ResetSponser, also forces a fresh query.
        if (sponIds.Length<1 || !isSponsorgetsuccess)
        {
            _detail.CallBackObj = gameObject;
            _detail.CallBackFn = "getsponsorFromDB";
            StartCoroutine(_detail.SingleSelectWhere("sponsors", "*", _detail.profileId));
        }
        else
        {
            int _tempsponcount = 0;

            for (i = 0; i < sponIds.Length; i++)
            {
                if (sponIds[i])
                {
                    _tempsponcount++;
                }
                else if (waiting[i])
                {
                    // Each waiting slot overwrites the stored index, so the last one found is the
                    // one kept.
                    PlayerPrefs.SetInt("SponseCount", i);
                    // This method only ever sets the flag to true, and the indicator below reads
                    // it back, including a value raised earlier.
                    _detail._relaction.isSponserswaiting = true;
                }
            }
            if (_detail._relaction.isSponserswaiting)
            {
                progress.sponsor_indicater.text = "New Sponsor Available";
            }
            else
            {
                progress.sponsor_indicater.text = string.Empty;
            }

            progress.sponsorList[0].text = _tempsponcount + "/" + sponIds.Length;
            progress.sponsorList[1].text = _tempsponcount + "/" + sponIds.Length;
            progress.startLevel_txt.text = (currentLevel).ToString();
            progress.starLevel_progress.fillAmount = (float)myPoint / (float)levelpoint;
            int _followerMax = 0;

            // Sums the level table over the first _tempsponcount entries. For example, two
            // sponsors give 1 + 50 = 51.
            for (i=0;i<_tempsponcount;i++)
            {
                if(i<levelpoint_splitup.Length)
                {
                    _followerMax += levelpoint_splitup[i];
                }
                else
                {
                    _followerMax += levelpoint_splitup[levelpoint_splitup.Length - 1];
                }
            }

            // Facebook followers use only the sponsor sum, so 51 gives 153. Above 1000, the figure
            // is cut to hundreds and shown in thousands with one decimal: 1530 becomes 15, shown
            // as 1.5K.
            follower_fb = (_followerMax) * 3;
            if (follower_fb > 1000)
            {
                follower_fb=(follower_fb / 100);
                progress.FollowlerList[0].text = (follower_fb / 10f) + "K";
            }
            else
            {
                progress.FollowlerList[0].text = (follower_fb).ToString();
            }

            // The Twitter and Instagram figures also include the current points.
            _followerMax += myPoint;

            follower_twitter = (_followerMax * 3) / 2;
            if (follower_twitter > 1000)
            {
                follower_twitter = follower_twitter / 100;
                progress.FollowlerList[1].text = (follower_twitter / 10f) + "K";
            }
            else
            {
                progress.FollowlerList[1].text = (follower_twitter).ToString();
            }

            follower_instagram = (_followerMax * 5) / 3;
            if (follower_instagram > 1000)
            {
                follower_instagram = follower_instagram / 100;
                progress.FollowlerList[2].text = (follower_instagram / 10f) + "K";
            }
            else
            {
                progress.FollowlerList[2].text = (follower_instagram).ToString();
            }
            _detail.myInventry.getMyInventry(progress);
        }

    }


    /// <summary>
    /// Get sponsor infomation from Database
    /// </summary>
    /// <param name="list">List of Sponsore Value</param>
    public void getsponsorFromDB(ArrayList list)
    {
        if (list.Count > 0)
        {
            string[] _tempStr = (string[])list[0];

            // Column 1 holds the unlocked flags, column 2 the waiting flags and column 3 the
            // comma-separated sponsor meter details.
            sponIds = stringtoboolarray(_tempStr[1]);
            waiting = stringtoboolarray(_tempStr[2]);
            Debug.Log("sponsor update val : " + _tempStr[3]);

            // A details value of -1 resets the state to twelve empty slots at level 0 and saves
            // them at once.
            if (_tempStr[3] == "-1")
            {
                sponIds = new bool[12];
                waiting = new bool[12];
                sponsorLevel = 0;
                sponsorMeterMax = 50;
                sponsorHighestLevel = 0;
                // The meter starts at a third of its maximum: 50 / 3 = 16.
                sponsorMeterCurrent = sponsorMeterMax / 3;
                sponsorcurrentunlockLevel = 0;
                updateSponsors();
            }
            else
            {
                int[] _tempint = stringToIntArray(_tempStr[3], ",");

                sponsorLevel = _tempint[0];

                // Records longer than three values are read as level, meter max, highest level,
                // meter current and unlock level. Shorter records copy the first value into meter
                // max, highest level and meter current and leave the unlock level unchanged.
                if (_tempint.Length > 3)
                {
                    sponsorMeterMax = _tempint[1];

                    sponsorHighestLevel = _tempint[2];

                    sponsorMeterCurrent = _tempint[3];

                    sponsorcurrentunlockLevel = _tempint[4];
                }
                else
                {
                    sponsorMeterMax = _tempint[0];

                    sponsorHighestLevel = _tempint[0];

                    sponsorMeterCurrent = _tempint[0];
                }
            }
            isSponsorgetsuccess = true;
        }
        else
        {
            // With no row at all, the state becomes twelve empty slots at level 1 and is saved at
            // once. The flag is set first so that updateSponsors actually writes.
            isSponsorgetsuccess = true;
            sponIds = new bool[12];
            waiting = new bool[12];
            sponsorLevel = 1;
            sponsorMeterMax = 50;
            sponsorHighestLevel = 1;
            sponsorMeterCurrent = sponsorMeterMax / 3;
            sponsorcurrentunlockLevel = 1;
            updateSponsors();
        }
        int _tempsponcount = 0;
        bool _tempisWaiting = false;
        // Starts from the lock image. Each unlocked slot overwrites it, so the sprite of the
        // highest unlocked slot is the one that remains.
        progress.sponsor_Image.sprite = lockImg;
        for (int i = 0; i < sponIds.Length; i++)
        {
            if (sponIds[i])
            {
                _tempsponcount++;
                progress.sponsor_Image.sprite = sponsorSprite[i];
                _detail._relaction.isSponsersAvailable = true;
            }
            else if (waiting[i])
            {
                _tempisWaiting = true;
                PlayerPrefs.SetInt("SponseCount", i);
                _detail._relaction.isSponserswaiting = true;
            }
            
        }

        if (_tempisWaiting)
        {
            progress.sponsor_indicater.text = "New Sponsor Available";
        }
        else
        {
            progress.sponsor_indicater.text = string.Empty;
        }
        progress.sponsorList[0].text = _tempsponcount + "/" +  sponIds.Length;
        progress.sponsorList[1].text = _tempsponcount + "/" + sponIds.Length;


        // The star level query starts only after the sponsor data has been parsed.
        _detail.CallBackObj = gameObject;
        _detail.CallBackFn = "getstarLevelFromDB";
        StartCoroutine(_detail.SingleSelectWhere("starlevel", "*", _detail.profileId));
    }

    /// <summary>
    /// Get star level from Database
    /// </summary>
    /// <param name="list">List of star Level Values .</param>
    public void getstarLevelFromDB(ArrayList list)
    {
        if (list.Count > 0)
        {
            string[] _tempStr = (string[])list[0];
            // Columns are read by position: 1 points, 2 old points, 3 points needed, 4 show flag
            // and 5 level.
            currentLevel = stringtoint(_tempStr[5]);
            myPoint = stringtoint(_tempStr[1]);
            oldPoint = stringtoint(_tempStr[2]);

            levelpoint = stringtoint(_tempStr[3]);
            isLevelup = stringtobool(_tempStr[4]);
        }
        else
        {
            // With no row, the current field values are saved as the first record, which start as
            // level 1 with 50 points needed.
            updateStarLevel();
        }

        progress.startLevel_txt.text = (currentLevel).ToString();
        // This is float division, so a levelpoint of 0 yields Infinity or NaN rather than an
        // exception.
        progress.starLevel_progress.fillAmount = (float)myPoint / (float)levelpoint ;

        // These follower figures use only myPoint, with multipliers of 3, 5/2 and 4/3. For
        // example, 40 points gives 120, 100 and 53.
        follower_fb = (myPoint) * 3;
        if (follower_fb > 1000)
        {
            follower_fb = follower_fb / 100;
            progress.FollowlerList[0].text = (follower_fb / 10f) + "K";
        }
        else
        {
            progress.FollowlerList[0].text = (follower_fb).ToString();
        }

        follower_twitter =(myPoint*5) / 2;
        if (follower_twitter > 1000)
        {
            follower_twitter = follower_twitter / 100;
            progress.FollowlerList[1].text = (follower_twitter / 10f) + "K";
        }
        else
        {
            progress.FollowlerList[1].text = (follower_twitter).ToString();
        }

        follower_instagram = (myPoint * 4) / 3;
        if (follower_instagram > 1000)
        {
            follower_instagram = follower_instagram / 100;
            progress.FollowlerList[2].text = (follower_instagram / 10f) + "K";
        }
        else
        {
            progress.FollowlerList[2].text = (follower_instagram).ToString();
        }
        _detail.myInventry.getMyInventry(progress);
    }

    /// <summary>
    /// Update your sponsore information in the database
    /// </summary>
    public void updateSponsors()
    {
        // Writes nothing until a sponsors query has returned. The details string keeps the
        // five-value order that getsponsorFromDB reads.
        if(isSponsorgetsuccess)
        _detail.UpdateTable("sponsors", string.Empty, string.Empty,
                           new string[] { "Profile_id", "mysponsors", "waiting", "details"},
                           new string[] { _detail.currentProfile+"",
               boolArraytostring(sponIds),
               boolArraytostring(waiting),
            (sponsorLevel + "," + sponsorMeterMax+","+sponsorHighestLevel+","+sponsorMeterCurrent+","+ sponsorcurrentunlockLevel)
               });
    }

    /// <summary>
    /// Update your star level information in the database
    /// </summary>
    public void updateStarLevel()
    {
        _detail.UpdateTable("starlevel", string.Empty, string.Empty,
                            new string[] { "Profile_id", "myPoint", "oldPoint", "leveluppoint", "showState", "level" },
                            new string[] { _detail.currentProfile + "",
                myPoint+"",
                oldPoint+"",
                levelpoint+"",
                isLevelup+"",
                currentLevel.ToString()});

        // Sponsor unlocking runs only after the sponsor data has loaded, and it receives this
        // object.
        if (isSponsorgetsuccess)
        {
            unlockSponser(this);
        }
    }

    public void ResetSponser()
    {
        // An empty sponIds makes the next loadingStarLevelFromDB call query the database again.
        sponIds = new bool[0];
    }
}
