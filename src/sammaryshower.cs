/*
 * Shows only the innings panel that matches the scorecard's current innings, and flashes the hider
 * object for three seconds whenever it is enabled or hiderStart is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sammaryshower : MonoBehaviour
{

    public GameManager manager;

    public GameObject[] shownInns;
    public GameObject hider;
    public GameObject finalObj;
    void OnEnable()
    {

        finalObj = shownInns[0];
        for(int i = 0; i < shownInns.Length; i++) {
            // currentInn counts from 1, so innings 2 selects shownInns[1]; with no match, finalObj
            // stays the first panel.
            if(i+1 == manager.ScoreCard.currentInn) {
                 finalObj = shownInns[i];
                shownInns[i].SetActive(true);

            } else {
                shownInns[i].SetActive(false);
            }
        }
        StartCoroutine(showHider());
    }

    void Update()
    {
        // Re-applied every frame, so only finalObj stays active even if something else toggles the
        // panels.
        for (int i = 0; i < shownInns.Length; i++) {
            if (finalObj == shownInns[i]) {
                shownInns[i].SetActive(true);

            } else {
                shownInns[i].SetActive(false);
            }
        }
    }

    void Start()
    {
        manager.select_batsman.SetActive(false);
        manager.selectBowler.SetActive(false);
    }

    public void hiderStart() {
        StartCoroutine(showHider());
    }

    public IEnumerator showHider() {
        hider.SetActive(false);
        hider.SetActive(true);
        yield return new WaitForSeconds(3);
        hider.SetActive(false);
    }
}
