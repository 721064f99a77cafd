/*
 * Passes the text typed into a UI field to the scene's MatchDetail object as a user report,
 * skipping empty text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reportgameplay : MonoBehaviour {
    //for report text
    public Text reporttxt;

    //match details
    public MatchDetail _detail;

    //submit report text
    public void submitreport () {
        // Looks up the scene object named "MatchDetail" on each submit, replacing any reference
        // set on the field.
        _detail = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();
        if ( reporttxt.text != string.Empty ) {
            _detail.userReport (reporttxt.text);
        }
    }
}
