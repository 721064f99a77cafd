using UnityEngine;

/// <summary>
/// Match goals of the division tours (div3, div2, div1, div): the player walks in with his team
/// part-way through an innings (getWalkinGoal runs for getWicketLoss wickets after getOverEnter
/// overs) and must take it to getTeamGoal, batting first (getmyInnGoal 1) or chasing it
/// (getmyInnGoal 0; the opponent made getTeamGoal - 1). The goals rise by tour level. Whether each
/// match's goal was met ("y", "n", "none" not played) is kept per profile in PlayerPrefs, as the
/// one-and-one series slot is; getGoalFromOnline reads it back after the skill points load.
/// Tours without goals answer 0 and empty strings.
/// </summary>
public class goals : MonoBehaviour
{
    public MatchDetail detailObj;
    public string[] getAllGoalState = new string[] { "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };
    public bool isLastGoalAchieve;

    string[] goalTours = { "div3", "div2", "div1", "div" };
    int[] tourRaise = { 0, 10, 20, 30 };

    // Index = match number - 1 (nine league matches and the final).
    int[] myInnGoal = { 1, 0, 1, 0, 0, 1, 0, 1, 0, 0 };
    int[] teamGoal = { 121, 136, 128, 142, 135, 150, 140, 155, 148, 160 };
    int[] walkinGoal = { 58, 80, 62, 92, 78, 96, 84, 104, 96, 112 };
    int[] overEnter = { 9, 10, 9, 11, 10, 11, 10, 12, 11, 12 };
    int[] wicketLoss = { 3, 3, 4, 4, 3, 5, 4, 5, 4, 5 };

    bool isLoaded;

    /// <summary>
    /// Index of the goal row, or -1 when the tour has no goals.
    /// </summary>
    int getRow(string tour, int match, out int raise)
    {
        raise = 0;
        for (int i = 0; i < goalTours.Length; i++)
        {
            if (goalTours[i] == tour)
            {
                raise = tourRaise[i];
                return Mathf.Clamp(match - 1, 0, teamGoal.Length - 1);
            }
        }
        return -1;
    }

    /// <summary>
    /// The match's value from a goal table, plus raiseShare of the tour's raise; 0 for no goal.
    /// </summary>
    int goalValue(int[] table, string tour, int match, float raiseShare)
    {
        int raise;
        int row = getRow(tour, match, out raise);
        return row < 0 ? 0 : table[row] + (int)(raise * raiseShare);
    }

    public int getmyInnGoal(string tour, int match)
    {
        return goalValue(myInnGoal, tour, match, 0f);
    }

    public int getTeamGoal(string tour, int match)
    {
        return goalValue(teamGoal, tour, match, 1f);
    }

    public int getWalkinGoal(string tour, int match)
    {
        return goalValue(walkinGoal, tour, match, 0.5f);
    }

    public int getOverEnter(string tour, int match)
    {
        return goalValue(overEnter, tour, match, 0f);
    }

    public int getWicketLoss(string tour, int match)
    {
        return goalValue(wicketLoss, tour, match, 0f);
    }

    /// <summary>
    /// The runs the player's side still has to add after he walks in.
    /// </summary>
    public string getPlayerGoal(string tour, int match)
    {
        if (getRow(tour, match, out int raise) < 0)
            return string.Empty;
        return (getTeamGoal(tour, match) - getWalkinGoal(tour, match)).ToString();
    }

    public string getGoalMsg(string tour, int match)
    {
        if (getRow(tour, match, out int raise) < 0)
            return string.Empty;
        int target = getTeamGoal(tour, match);
        int walkin = getWalkinGoal(tour, match);
        int overs = getOverEnter(tour, match);
        int wkts = getWicketLoss(tour, match);
        if (getmyInnGoal(tour, match) != 0)
        {
            return "Your team is " + walkin + "/" + wkts + " after " + overs + " overs. Bat on and take the total to " + target + " or more.";
        }
        return "Your team needs " + (target - walkin) + " runs from " + ((20 - overs) * 6) + " balls with " + (10 - wkts) + " wickets left. Win it for your team.";
    }

    /// <summary>
    /// Hands this component to the match scene (GameManager or FastSimulation), which passes it on
    /// to its gameMessages through setGoalComponent.
    /// </summary>
    public void getAllGoalDetail(GameObject obj)
    {
        if (!isLoaded)
        {
            getGoalFromOnline();
        }
        obj.SendMessage("setGoalComponent", this);
    }

    public void getGoalFromOnline()
    {
        if (!detailObj)
        {
            detailObj = GetComponent<MatchDetail>();
        }
        string saved = PlayerPrefs.GetString(detailObj.profileId + "goalState", string.Empty);
        string[] states = saved.Split(',');
        for (int i = 0; i < getAllGoalState.Length; i++)
        {
            getAllGoalState[i] = (i < states.Length && states[i] != string.Empty) ? states[i] : "none";
        }
        setLastGoal();
        isLoaded = true;
    }

    /// <summary>
    /// Saves the states and makes the last played match's result the "last goal" for the next one.
    /// </summary>
    public void updateGoal()
    {
        if (!detailObj)
        {
            detailObj = GetComponent<MatchDetail>();
        }
        PlayerPrefs.SetString(detailObj.profileId + "goalState", string.Join(",", getAllGoalState));
        PlayerPrefs.Save();
        setLastGoal();
    }

    void setLastGoal()
    {
        isLastGoalAchieve = false;
        for (int i = getAllGoalState.Length - 1; i >= 0; i--)
        {
            if (getAllGoalState[i] != "none")
            {
                isLastGoalAchieve = getAllGoalState[i] == "y";
                break;
            }
        }
    }

    /// <summary>
    /// Forgets the loaded states, so the next read takes the (new) current profile's.
    /// </summary>
    public void resetGoal()
    {
        for (int i = 0; i < getAllGoalState.Length; i++)
        {
            getAllGoalState[i] = "none";
        }
        isLastGoalAchieve = false;
        isLoaded = false;
    }
}
