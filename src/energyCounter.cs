/*
 * Counts down an on-screen timer and adds energy to the shared inventory until it reaches 100. On
 * enable it finds MatchDetail and starts a coroutine that restarts itself every second. The first
 * pass after enable adds getExtraEnergy()/60 to the stored energy and caps the result at 100. It
 * then stamps energyUpdateTime from the server time and calls updateCurrentBattoCareer. Later
 * passes show and decrement currentSec. When currentSec reaches zero they add energyInc, reset the
 * timer to maxSec and call updateCurrentEnergytoCareer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class energyCounter : stringFunctions
{
    public Text EnergyTimer;
    int currentSec;
    int currentEnergy;
    int maxSec = 30;
    int energyInc = 1;
    MatchDetail detailObj;
    bool istimeCalculate;
    void OnEnable()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        istimeCalculate = false;
        StartCoroutine(startChargeEnergy());
    }
    IEnumerator startChargeEnergy()
    {
        // Energy is read from the inventory again on every tick, so a change made elsewhere, such
        // as an energy item refilling it to 100, is seen within a second.
        currentEnergy = detailObj.myInventry.energyCount;
        if (currentEnergy >= 100)
        {
            EnergyTimer.gameObject.SetActive(false);
        }
        else
        {
            if (!istimeCalculate)
            {
                // getExtraEnergy returns 0, so minutes is 0 and this block only stamps the time
                // and sends the update. Because it sets istimeCalculate, the block runs once per
                // enable.
                int minutes = getExtraEnergy() / 60;
                currentEnergy = currentEnergy + minutes;
                if (currentEnergy > 100)
                {
                    currentEnergy = 100;
                }
                detailObj.myInventry.energyCount = currentEnergy;
                detailObj.myInventry.energyUpdateTime = DateTime.Parse(detailObj.getTimeFromServer());
                detailObj.myInventry.updateCurrentBattoCareer();
            }

            EnergyTimer.gameObject.SetActive(true);
            EnergyTimer.text = currentSec.ToString();
            currentSec--;
        }
        yield return new WaitForSeconds(1);
        // Because currentSec starts at 0, the first tick at or below zero grants a point straight
        // away, then the counter resets to maxSec. Full energy gets no point.
        if (currentSec <= 0 && currentEnergy < 100)
        {
            currentSec = maxSec;
            currentEnergy = currentEnergy + energyInc;
            detailObj.myInventry.energyCount = currentEnergy;
            detailObj.myInventry.updateCurrentEnergytoCareer();
        }
        StartCoroutine(startChargeEnergy());
    }
    int getExtraEnergy()
    {
        int extraSec = 0;
        istimeCalculate = true;
        return extraSec;
    }
    int TimeSpanToInt(TimeSpan time)
    {
        int tempTime = 0;
        tempTime = Mathf.RoundToInt((float)time.TotalDays) * 24 * 60 * 60 + Mathf.RoundToInt((float)time.TotalHours) * 60 * 60 + Mathf.RoundToInt((float)time.TotalMinutes) * 60 + Mathf.RoundToInt((float)time.TotalSeconds);
        currentSec = Mathf.RoundToInt((float)time.TotalSeconds);
        return tempTime;
    }
}
