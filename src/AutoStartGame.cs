/*
 * Ticks once a second after the object is enabled and, after eight counted ticks, runs this
 * object's own Button onClick. Ticks are not counted while a cutscene or either selection panel is
 * active, or while the main canvas is disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoStartGame : MonoBehaviour
{
    public GameManager _manager;
    WaitForSeconds delay = new WaitForSeconds(1f);
    public Text timerTxt;
    int counter = 8;
    private void OnEnable()
    {
        timerTxt.text = string.Empty;
        _manager.goalShow();
        counter = 8;
        StartCoroutine(detayChk());
    }

    IEnumerator detayChk()
    {
        yield return delay;
        if (!_manager.cutscene.activeInHierarchy && !_manager.select_batsman.activeInHierarchy && !_manager.selectBowler.activeInHierarchy&&_manager.mainCanvas.enabled)
        {
            counter = counter - 1;
        }
        if (counter <= 0)
        {
            gameObject.GetComponent<Button>().onClick.Invoke();
        }
        else
        {
            StartCoroutine(detayChk());
        }
    }
}
