using System.Collections;
using UnityEngine;

/// <summary>
/// In-match call-outs ("out", "noball", "freehit", "six", "four"). Each name shows its effect
/// object for showTime seconds; a new call hides the one still showing.
/// </summary>
public class Special_Effects : MonoBehaviour
{
    public GameObject outEffect, noballEffect, freehitEffect, sixEffect, fourEffect;
    public float showTime = 2f;
    string currentEffect = string.Empty;

    public void start_special_anim(string val)
    {
        GameObject effect = getEffect(val);
        if (!effect)
            return;
        StopAllCoroutines();
        hideAll();
        currentEffect = val;
        effect.SetActive(true);
        StartCoroutine(hideEffect(effect));
    }

    GameObject getEffect(string val)
    {
        switch (val)
        {
            case "out": return outEffect;
            case "noball": return noballEffect;
            case "freehit": return freehitEffect;
            case "six": return sixEffect;
            case "four": return fourEffect;
        }
        return null;
    }

    void hideAll()
    {
        foreach (GameObject effect in new GameObject[] { outEffect, noballEffect, freehitEffect, sixEffect, fourEffect })
        {
            if (effect)
                effect.SetActive(false);
        }
    }

    IEnumerator hideEffect(GameObject effect)
    {
        yield return new WaitForSeconds(showTime);
        effect.SetActive(false);
        currentEffect = string.Empty;
    }
}
