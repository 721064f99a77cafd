/*
 * For two seconds after each enable, Update keeps the first object in activeObj switched on every
 * frame, then stops checking until the next enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class overEndCutsceneActivationChk : MonoBehaviour
{
    public GameObject[] activeObj;
    public GameObject striker;
    public bool chkActivation = true;
    bool chkObjAct;

    /// <summary>
    /// A single WaitForSeconds is created once and reused on every enable.
    /// </summary>
    WaitForSeconds delay=new WaitForSeconds(2);
    void OnEnable()
    {
        chkActivation = true;
        StartCoroutine(chkvalidate());
    }
    IEnumerator chkvalidate()
    {
        yield return delay;
        chkActivation=false;
    }

    void Update()
    {
        if (!chkActivation)
        {
            return;
        }

        chkObjAct = false;
        // When the striker is above y = 10, the object is switched off and back on in the same
        // frame, which reruns its disable and enable handlers.
        if(!activeObj[0].activeInHierarchy || striker.transform.position.y > 10)
        {
            chkObjAct = false;
            activeObj[0].SetActive(false);
        }
        if (chkObjAct == false)
        {
            activeObj[0].SetActive(true);
            chkObjAct = true;
        }

    }
}
