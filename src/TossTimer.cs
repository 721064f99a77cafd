/*
 * Counts down once per second on the toss screen and, on reaching zero, clicks a randomly chosen
 * button on the player's behalf. startCounter reschedules itself every second but only counts
 * while startTimer(true) is in effect. A currentSelection of 0 picks heads or tails, and any other
 * value picks bat or bowl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TossTimer : MonoBehaviour
{

    public GameObject heads;
    public GameObject tails;
    public GameObject bat;
    public GameObject bowl;
    bool isStartTime = false;
    int currentSelection;
    public Text counterTxt;
    /// <summary>
    /// Reset this with setCurrentTime before restarting. After an auto-pick it stays at zero, so
    /// the next counted tick would drop below zero and fire at once.
    /// </summary>
    int currentTime = 9;
    void OnEnable()
    {
        StartCoroutine(startCounter());
    }
    public void startTimer(bool val)
    {
        isStartTime = val;
    }
    public void setCurrentTime(int val)
    {
        currentTime = val;
    }
    public void setCurrentSelection(int val)
    {
        currentSelection = val;
    }
    IEnumerator startCounter()
    {
        yield return new WaitForSeconds(1f);
        if (isStartTime)
        {
            currentTime--;
            if (currentTime <= 0)
            {
                if (currentSelection == 0)
                {
                    // Random.Range(0, 20) returns 0 to 19, so 9 of the 20 values click the first
                    // button of the pair.
                    if (Random.Range(0, 20) > 10)
                        heads.GetComponent<Button>().onClick.Invoke();
                    else
                        tails.GetComponent<Button>().onClick.Invoke();
                    startTimer(false);
                }
                else
                {
                 
                    if (Random.Range(0, 20) > 10)
                        bat.GetComponent<Button>().onClick.Invoke();
                    else
                        bowl.GetComponent<Button>().onClick.Invoke();


                    startTimer(false);
                }
            }
            counterTxt.text = currentTime.ToString();
        }

        StartCoroutine(startCounter());
    }
}
