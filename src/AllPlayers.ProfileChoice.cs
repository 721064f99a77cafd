/*
 * Sets the profile id AllPlayers uses, from saved preferences or a caller.
 */
using UnityEngine;

public partial class AllPlayers : AllTeam
{
    void Start()
    {
        // Falls back to "1" when no profile_id preference exists.
        profile_id_allPlayer = PlayerPrefs.GetString("profile_id", "1");
    }

    public void setCurrentTeam(string val)
    {
        profile_id_allPlayer = val;
    }

}
