/*
 * Animates a loading bar that creeps up in 0.05 steps every 1.8 seconds. Once the bar nears 0.95
 * it cycles a dotted "Loading" caption. After isCompelete is set, it fills the rest and
 * deactivates its own object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingBar : MonoBehaviour
{
    public Image LoadBar;
    public Text loadinfo;
    public bool isCompelete;
    private int i;
    private int loadDelay = 1;
    private float valueAdded=0.05f;
    WaitForSeconds delayForwhile = new WaitForSeconds(1.8f);
    void OnEnable()
    {
        valueAdded = 0.05f;
        StartCoroutine(AsynchronousLoad());
        i = 0;
    }
    /// <summary>
    /// Each pass does one step, waits, then starts a fresh copy of itself instead of looping. A
    /// missing LoadBar ends the chain.
    /// </summary>
    IEnumerator AsynchronousLoad()
    {
        if (LoadBar)
        {
            LoadBar.fillAmount = valueAdded / loadDelay;
            if (!isCompelete)
            {
                if (valueAdded >= 0.95f)
                {
                    if (i == 0)
                    {
                        loadinfo.text = "Loading.";
                    }
                    if (i == 1)
                    {
                        loadinfo.text = "Loading..";
                    }
                    if (i == 2)
                    {
                        loadinfo.text = "Loading...";
                    }
                    if (i == 3)
                    {
                        loadinfo.text = "Loading....";
                    }
                    // After the four-dot caption, i becomes -1 and the increment below brings it
                    // back to 0.
                    if (i >= 3)
                        i = -1;
                    i++;
                }
                else
                    valueAdded += 0.05f;
            }
            else
            {
                valueAdded += 0.05f;
                // From about 0.95, one more step passes 0.97, and deactivating the object stops
                // its coroutines.
                if (valueAdded > 0.97)
                {
                    gameObject.SetActive(false);
                }
            }

            yield return delayForwhile;
            StartCoroutine(AsynchronousLoad());
        }
    }
    private void OnDisable()
    {
        StopCoroutine(AsynchronousLoad());
    }
}
