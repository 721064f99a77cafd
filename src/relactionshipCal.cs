/*
 * Holds five relationship meters (coach, fans, team, girlfriend and sponsor) and stores them in
 * the relaction table. getRelactionFromOnline names getrelactionFromDB as the callback on
 * MatchDetail and starts the select. The callback fills the meters from the first row, or sets
 * defaults and saves them when there is no row. updateRelaction keeps the meters in range and
 * moves the sponsor level up or down when its meter runs past its bounds. It then writes all five
 * values back.
 */
using System.Collections;
using UnityEngine;

public class relactionshipCal : stringFunctions {
    public int fans = 50, coach = 50, team = 50, GF = 50, sponser = 50;

    public bool isGirlfriendAvailable, isSponsersAvailable, isSponserswaiting;
    public MatchDetail _detail;

    #region AccessToServer
    public void getRelactionFromOnline()
    {
        // Sets this object and getrelactionFromDB as the receiver of the query result before the
        // coroutine starts.
        _detail.CallBackObj = gameObject;
        _detail.CallBackFn = "getrelactionFromDB";
        StartCoroutine(_detail.SingleSelectWhere("relaction", "*", _detail.profileId));
        
    }

    public void getrelactionFromDB(ArrayList list)
    {
        if (list.Count < 1)
        {
            coach = 50;
            fans = 50;
            team = 50;
            GF = 50;
            // With no stored row, the sponsor meter is taken from the sponsors object. The
            // defaults are then saved through updateRelaction.
            sponser = _detail.sponsors.sponsorMeterCurrent;
            updateRelaction();
        }
        else
        {
            string[] relactionReadInfo = (string[])list[0];
            coach = stringtoint(relactionReadInfo[0]);
            fans = stringtoint(relactionReadInfo[1]);
            team = stringtoint(relactionReadInfo[2]);
            // The girlfriend field holds the meter and availability separated by a comma, the form
            // updateRelaction writes. Example: 70,True gives GF 70, and with no comma availability
            // stays false.
            string[] GirlfriendInfo = stringtoarray(relactionReadInfo[3],",");
            isGirlfriendAvailable = false;
            if (GirlfriendInfo.Length>1)
            {
                isGirlfriendAvailable = stringtobool(GirlfriendInfo[1]);
            }
            GF = stringtoint(GirlfriendInfo[0]);
            // The sponsor meter is never read from the row; it always comes from the sponsors
            // object.
            sponser = _detail.sponsors.sponsorMeterCurrent;
        }

        
    }
    #endregion

    public void updateRelaction()
    {
        // Coach, fans, team and GF are each held to the range 0 to 100.
        if (coach > 100)
            coach = 100;
        else if (coach < 0)
            coach = 0;
        if (fans > 100)
            fans = 100;
        else if (fans < 0)
            fans = 0;
        if (team > 100)
            team = 100;
        else if (team < 0)
            team = 0;
        if (GF > 100)
            GF = 100;
        else if (GF < 0)
            GF = 0;
        // These availability checks read _detail._relaction, not this object's own fields.
        if (!_detail._relaction.isGirlfriendAvailable)
            GF = 50;
        if(!_detail._relaction.isSponsersAvailable)
        {
            sponser = 50;
            _detail.sponsors.sponsorMeterCurrent = 50;
        }
        else
        {
            // Overflow carries into the next level. Example: max 50, level 3 and meter 65 give
            // meter 15 and level 4. At level 12 the meter stays above the max.
            if(sponser>_detail.sponsors.sponsorMeterMax )
            {
                if (_detail.sponsors.sponsorLevel < 12)
                {
                    sponser = sponser - _detail.sponsors.sponsorMeterMax ;
                    _detail.sponsors.sponsorLevel++;
                    
                }
                _detail.sponsors.updateSponsors();
            }
            else if(sponser<0 && _detail.sponsors.sponsorLevel>1)
            {
                _detail.sponsors.sponsorLevel--;
                if (_detail.sponsors.sponsorLevel < 5)
                {
                    // The new max follows the new level: levels 1 to 4 get 50, levels 5 to 8 get
                    // 100, and 9 and up get 150.
                    _detail.sponsors.sponsorMeterMax = 50;
                }
                else if(_detail.sponsors.sponsorLevel < 9)
                {
                    _detail.sponsors.sponsorMeterMax = 100;
                }
                else
                {
                    _detail.sponsors.sponsorMeterMax = 150;
                }
                // sponser is negative here, so the result is below the max. Example: with max 50,
                // -10 gives 40.
                _detail.sponsors.sponsorMeterCurrent=  _detail.sponsors.sponsorMeterMax + sponser;
                sponser = _detail.sponsors.sponsorMeterCurrent;
            }
            _detail.sponsors.updateSponsors();
        }

        // GF is saved together with its availability as one text field, which getrelactionFromDB
        // splits on the comma.
        _detail.UpdateTable("relaction",string.Empty, string.Empty, new string[] { "coach", "fans", "team", "GF","sponser" }, new string[] { coach.ToString(), fans.ToString(), team.ToString(), (GF + "," + isGirlfriendAvailable).ToString(), sponser.ToString() });
    }
}
