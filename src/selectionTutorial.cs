/*
 * Shows the selection match's two opening messages with a typewriter effect, one character every
 * 0.05 seconds, with the profile name in place of XXXXX. A tap while typing shows the whole
 * message. A tap after that slides the panel out and types the next message, and after the last
 * one control.startSelectionMatch begins the match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class selectionTutorial : MonoBehaviour
{
    public SelectionMatchControl control;

    private int tut_id;
    private string[] tutTxt = new string[2] { "Are you ready to start your Cricket Career with a bang XXXXX? let’s get you started, this is a very important game and you need to score to impress the scouts from all the leading Division sides.", " Your goal for this game is to score a well defined 50, how you do it is upto you but remember if you achieve your goals then a good solid team offer is a great way to boost your career. Good luck and hope you kill it in the field today! " };

    public Text info;
    WaitForSeconds normaldelay = new WaitForSeconds(0.05f);
    private MatchDetail detailObj;
    public Animator msgAnimator;
    private string orgTxt = string.Empty;
    private bool isEndTyperating;

    void Start()
    {
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        info.text = tutTxt[tut_id];
        msgAnimator.SetTrigger("panelIn");
        isEndTyperating = false;
        StartCoroutine(startTyping());
    }
    IEnumerator startTyping()
    {
        info.text = info.text.Replace("XXXXX", detailObj.selectProfile(detailObj.profileId)[1]);
        orgTxt = info.text;
        info.text = string.Empty;
        yield return normaldelay;
        // The loop stops as soon as isEndTyperating is set, and the full text is written
        // afterwards either way.
        for (int i = 0; i < orgTxt.Length; i++)
        {
            if (!isEndTyperating)
            {
                info.text += orgTxt[i];
                yield return normaldelay;
            }
            else
            {
                break;
            }
        }
        info.text = orgTxt;
        isEndTyperating = true;
    }
    public void skiptyping()
    {
        isEndTyperating = true;
    }

    public void nextMessage()
    {
        if (isEndTyperating)
        {
            tut_id++;
            if (tut_id < tutTxt.Length)
            {
                msgAnimator.SetTrigger("panelOut");
                StartCoroutine(showNextMsg());
            }
            else
            {
                control.startSelectionMatch();
            }
        }
        else
        {
            isEndTyperating = true;
            info.text = tutTxt[tut_id];
        }
    }
    /// <summary>
    /// The 0.5 s wait lets the panelOut animation play before the text changes and panelIn runs.
    /// </summary>
    IEnumerator showNextMsg()
    {
        yield return new WaitForSeconds(0.5f);
        info.text = tutTxt[tut_id];
        info.text = info.text.Replace("XXXXX", detailObj.selectProfile(detailObj.profileId)[1]);
        msgAnimator.SetTrigger("panelIn");
        isEndTyperating = false;
        StartCoroutine(startTyping());
    }
}
