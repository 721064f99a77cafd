/*
 * Fills a progress image by 0.01 every 0.2 s, about 20 seconds from empty to full, then clicks
 * closeBtn automatically; each enable restarts the fill from 0.01.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class watchAdsAutoSelect : MonoBehaviour
{
    public Image fillAmount;
    public float startPoint = 0.01f;
    public Button closeBtn;
    void OnEnable()
    {
        startPoint = 0.01f;
        StartCoroutine(startAnim());
    }

    IEnumerator startAnim()
    {
        if(startPoint < 1)
        {
            startPoint += 0.01f;
            fillAmount.fillAmount = startPoint;
            yield return new WaitForSeconds(0.2f);
            StartCoroutine(startAnim());
        }
        else
        {
            closeBtn.onClick.Invoke();
        }
    }
}
