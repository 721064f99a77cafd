/*
 * While enabled, cycles the Shower image through the LoadCircle sprites, one frame every 0.3
 * seconds, and wraps back to the first frame; each step starts a new coroutine for the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingCircle : MonoBehaviour
{
    public Image Shower;
    public Sprite[] LoadCircle;
    private int i;
    private WaitForSeconds delayForwhile = new WaitForSeconds(0.3f);
    private void OnEnable()
    {
        // Restarts from the first frame on each enable.
        i = 0;
        StartCoroutine(AsynchronousLoad());
    }
    private IEnumerator AsynchronousLoad()
    {
        Shower.sprite = LoadCircle[i];
        yield return delayForwhile;
        i++;
        // With four sprites the index goes 0, 1, 2, 3 and then back to 0.
        if (i == LoadCircle.Length)
        {
            i = 0;
        }
        StartCoroutine(AsynchronousLoad());
    }
    private void OnDisable()
    {
        StopCoroutine(AsynchronousLoad());
    }

}
