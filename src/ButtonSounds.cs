using UnityEngine;

public class ButtonSounds : MonoBehaviour {

    //sound variable for button select
    public AudioSource btnSound;
    //match details
    private MatchDetail detail;

    /// <summary>
    /// detail stays null when no "MatchDetail" object exists, and playBtnSound tries again later.
    /// </summary>
    private void OnEnable () {
        //match detail reference during update
        if ( GameObject.Find ("MatchDetail") )
            detail = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();
    }

    //sound play on button click
    public void playBtnSound () {
        //match detail reference during update
        if ( !detail )
            if ( GameObject.Find ("MatchDetail") )
                detail = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();
        //sound play on button click
        if ( detail.getsound () ) {
            if ( bool.Parse (PlayerPrefs.GetString ("soundSetting")) ) {
                btnSound.volume = PlayerPrefs.GetFloat ("volume");
                btnSound.Play ();
            }
        }

    }
}
