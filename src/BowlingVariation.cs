/*
 * Works out the force for a fast delivery. A base force chosen by match type or tournament has a
 * random variation subtracted from it. A positive variation slows the ball and a negative one
 * speeds it up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bowlingvariation : MonoBehaviour {
    private float FastBowl_div_force = 640f,
                    FastBowl_firstclass_force = 720f,
                    FastBowl_international_force = 910f,
                    FastBowl_test_force = 890f;

    /// <summary>
    /// Rolls a whole number from 0 to 19, or 0 to 14 for selection and division-level tournaments.
    /// Up to 5 gives 40 to 79, up to 10 gives 0 to 39, up to 15 gives -30 to -69, and above that
    /// -80 to -149. The narrower roll never reaches the last band, so those tournaments never get
    /// the largest speed-up.
    /// </summary>
    public float bowlingVarient(MatchDetail _detail) {
        float val = 0;
        float ranvar = Random.Range(0, 20);
        if (_detail.Scores.getTournameforsave() == "selection") {
            ranvar = Random.Range(0, 15);
        } else if (_detail.Scores.getTournameforsave() == "div3" || _detail.Scores.getTournameforsave() == "div2") {
            ranvar = Random.Range(0, 15);
        } else if (_detail.Scores.getTournameforsave() == "div1" || _detail.Scores.getTournameforsave() == "div_u19" || _detail.Scores.getTournameforsave() == "state") {
            ranvar = Random.Range(0, 15);
        }
        if (ranvar <= 5) {
            val = Random.Range(40, 80);
        } else if (ranvar <= 10) {
            val = Random.Range(0, 40);
        } else if (ranvar <= 15) {
            val = Random.Range(30, 70) * -1;
        } else {
            val = Random.Range(80, 150) * -1;
        }
        Debug.Log(val + "  modified force");
        return val;
    }

    /// <summary>
    /// Test matches are checked first, and quick-play and all-play matches use the same test force
    /// of 890. Any tournament not listed keeps 1000 with no variation. For example, div3 with a
    /// variation of 50 gives 640 - 50 = 590, and ipl with -100 gives 910 + 100 = 1010.
    /// </summary>
    public float getFastBowlForce(MatchDetail _detail) {
        float val = 1000;
        if (_detail.isTestMatch) {
            val = FastBowl_test_force - bowlingVarient(_detail);
        } else if (_detail.isquickplay || _detail.isAllPlay) {
            val = FastBowl_test_force - bowlingVarient(_detail);
        } else if (_detail.Scores.getTournameforsave() == "selection") {
            val = FastBowl_div_force - bowlingVarient(_detail);
        } else if (_detail.Scores.getTournameforsave() == "div3" || _detail.Scores.getTournameforsave() == "div2") {
            val = FastBowl_div_force - bowlingVarient(_detail);
        } else if (_detail.Scores.getTournameforsave() == "div1" || _detail.Scores.getTournameforsave() == "div_u19" || _detail.Scores.getTournameforsave() == "state") {
            val = FastBowl_firstclass_force - bowlingVarient(_detail);
        } else if (_detail.Scores.getTournameforsave() == "bbl" || _detail.Scores.getTournameforsave() == "ipl") {
            val = FastBowl_international_force - bowlingVarient(_detail);
        } else if (_detail.Scores.getTournameforsave() == "country" || _detail.Scores.getTournameforsave() == "div_u19_wc") {
            val = FastBowl_international_force - bowlingVarient(_detail);
        }
        return val;
    }
}
