/*
 * Shows internetObj when MatchDetail's fbconnect reports a connection and hides it otherwise,
 * checked each time this object is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class internetconnectionchk : MonoBehaviour
{
    public GameObject internetObj;
    private MatchDetail detailObj;
    private WaitForSeconds delay = new WaitForSeconds(30);

    private void OnEnable()
    {
        
        // Needs an active object named MatchDetail; Find returns null otherwise.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        if (detailObj.fbconnect.isInterNetConn)
            internetObj.SetActive(true);
        else
            internetObj.SetActive(false);

    }

    IEnumerator start_trace()
    {
        yield return delay;
        if (detailObj.fbconnect.isInterNetConn)
            internetObj.SetActive(true);
        else
            internetObj.SetActive(false);
    }
}
