/*
 * Turns one batting innings into star points and adds them to a startlevelandSponsor's progress.
 * startSalculate picks the win or loss point table based on iswin and adds the points to myPoint.
 * It allows at most one level rollover, writes the results back to the sponsor object and asks it
 * to save. The component then destroys itself, so each instance handles one innings.
 */
using UnityEngine;

public class starLevelCalculeter : MonoBehaviour
{
    /// <summary>
    /// Points needed for each level, indexed by level number. Levels past the end of the table need
    /// 210.
    /// </summary>
    int[] levelpoint_splitup = new int[] { 1, 50, 50, 55, 55, 60, 60, 66, 66, 72, 72, 81, 81, 90, 90, 99, 108, 108, 144, 144, 165, 165, 180, 180, 200, 200, 210, 210, 210, 210 };

    public void startSalculate(int score,bool iswin, bool isout, startlevelandSponsor _sponsordetail)
    {
        // Win points are computed first and replaced when the match was lost.
        int starpoint = calculateWinPoint(score,isout);
        if (!iswin)
        {
            starpoint = calculateLossPoint(score,isout);
        }

        int _myPoint = _sponsordetail.myPoint;
        int _currentLevel = _sponsordetail.currentLevel;
        int _totalpointcollect = _myPoint + starpoint;
        int _leveluppoint = _sponsordetail.levelpoint;
        bool isLevelup = false;
        // A level-up needs strictly more than levelpoint. For example, 45 held plus 10 earned
        // against 50 gives one extra level with 5 points carried over. Only one level is gained
        // per call, even when the surplus exceeds the next requirement.
        if (_totalpointcollect > _leveluppoint)
        {
            isLevelup = true;
            _currentLevel++;
            _totalpointcollect = _totalpointcollect - _leveluppoint;
            // oldPoint is written as 0 after a level-up, and otherwise as the points held before
            // this innings.
            _myPoint = 0;
            if(_currentLevel>=levelpoint_splitup.Length)
            {
                _leveluppoint = 210;
            }
            else
            {
                _leveluppoint = levelpoint_splitup[_currentLevel];
            }
        }

        _sponsordetail.myPoint = _totalpointcollect;
        _sponsordetail.oldPoint = _myPoint;
        _sponsordetail.levelpoint = _leveluppoint;
        _sponsordetail.isLevelup = isLevelup;
        _sponsordetail.currentLevel = _currentLevel;
        _sponsordetail.updateStarLevel();
         
        Destroy(this);
    }

    /// <summary>
    /// Not-out scores earn more. For example, 60 not out gives 15, while 60 and out gives 5, and
    /// not-out scores below 20 still earn 1.
    /// </summary>
    int calculateWinPoint(int score, bool isout)
    {
        int _starpoint = 0;
        if (isout)
        {
            if (score >=75)
            {
                _starpoint = 10;
            }
            else if (score >=50)
            {
                _starpoint = 5;
            }
            else if (score >=30)
            {
                _starpoint = 2;
            }
            else if (score >=20)
            {
                _starpoint = 1;
            }
            else if (score >=10)
            {
                _starpoint = 0;
            }
            else
            {
                _starpoint = 0;
            }
        }
        else
        {
            if (score >=75)
            {
                _starpoint = 20;
            }
            else if (score >=50)
            {
                _starpoint =15;
            }
            else if (score >=30)
            {
                _starpoint = 5;
            }
            else if (score >=20)
            {
                _starpoint = 1;
            }
            else if (score >=10)
            {
                _starpoint = 1;
            }
            else
            {
                _starpoint = 1;
            }
        }
        return _starpoint;
    }

    /// <summary>
    /// Loss points sit below the win points for the same score. For example, 80 and out gives 5
    /// instead of 10.
    /// </summary>
    int calculateLossPoint(int score, bool isout)
    {
        int _starpoint = 0;
        if (isout)
        {
            if (score >=75)
            {
                _starpoint = 5;
            }
            else if (score >=50)
            {
                _starpoint = 3;
            }
            else if (score >=30)
            {
                _starpoint = 1;
            }
            else if (score >=20)
            {
                _starpoint = 0;
            }
            else if (score >=10)
            {
                _starpoint = 0 ;
            }
            else
            {
                _starpoint = 0;
            }
        }
        else
        {
            if (score >=75)
            {
                _starpoint = 15;
            }
            else if (score >=50)
            {
                _starpoint = 10;
            }
            else if (score >=30)
            {
                _starpoint = 3;
            }
            else if (score >=20)
            {
                _starpoint = 1;
            }
            else if (score >=10)
            {
                _starpoint = 1;
            }
            else
            {
                _starpoint = 1;
            }
        }
        return _starpoint;
    }
}
