/*
 * Counts down on a text label once per second while the object is active, and presses the skip
 * button itself when the count runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DRSSkipper : MonoBehaviour
{
    public GameObject skipBtn;
    public Text drsTime;
    int idleSec = 5;

    void OnEnable()
    {
        // The field's initial 5 is replaced here, so each enable shows 4, 3, 2, 1 and clicks skip
        // after four seconds.
        idleSec=4;
        StartCoroutine(timerOnDRS());
    }

    IEnumerator timerOnDRS()
    {
        if (this.gameObject.activeInHierarchy)
        {
        drsTime.text=idleSec.ToString();
        yield return new WaitForSeconds(1f);
        idleSec--;
        if (idleSec<=0)
        {
            skipBtn.GetComponent<Button>().onClick.Invoke();
        }

        StartCoroutine(timerOnDRS());

        }


    }







}
