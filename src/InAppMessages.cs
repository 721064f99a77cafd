/*
 * Shows a dialog that types out a message and offers up to two option buttons, reporting the
 * choice to a caller through SendMessage. SetInAppMessage fills and opens the dialog only when it
 * is not already showing. startTyping then reveals the text one character every 0.05 s.
 * HideInAppMessage first completes any unfinished typing, and only a second call closes the
 * dialog.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class InAppMessages : stringFunctions
{
    public bool isFirstMessage;
    public GameObject InAppMessage, btn1, btn2;
    public Text Message_Text, option1_Text, option2_Text;

    private string call_back;
    private WaitForSeconds normaldelay  = new WaitForSeconds(0.05f);
    private GameObject returnObj;
    private MatchDetail _detail;
    public Sprite[] teller;
    public Image Icon;
    public bool isRelationShip;
    public mainmenuActions menuActions;
    private string option2;

    void Start()
    {
        _detail = menuActions.detailObj;
        if (_detail)
        {
            _detail.inGameMessage = gameObject.GetComponent<InAppMessages>();
        }
    }


    public void ShowInAppMessage()
    {
        InAppMessage.SetActive(true);
    }

    string orgTxt = string.Empty;
    
    public void HideInAppMessage()
    {
        if (isEndTyperating == true || orgTxt.Length <= 0)
        {
            InAppMessage.SetActive(false);
        }
        else
        {
            // The typing loop checks isEndTyperating before each character, so setting it ends the
            // reveal, and the full text is restored.
            StopCoroutine(startTyping());
            isEndTyperating = true;
            Message_Text.text = orgTxt;
        }
    }

    bool isEndTyperating;
    IEnumerator startTyping()
    {
        // Waits one step before reading Message_Text so it picks up the text just set. A
        // 40-character message takes about two seconds.
        yield return normaldelay;
        orgTxt = Message_Text.text;
        Message_Text.text = string.Empty;
        for(int i= 0; i < orgTxt.Length; i++)
        {
            if(isEndTyperating == false)
            {
                Message_Text.text += orgTxt[i];
                yield return normaldelay;
            }
            else
            {
                break;
            }
        }
        isEndTyperating = true;
    }

    public void SetInAppMessage(int avatarId, string message_Text,string option1, string option2,string call_back,GameObject returnObj)
    {
        if (InAppMessage.activeInHierarchy == false)
        {
            ShowInAppMessage();

            this.call_back = call_back;
            this.returnObj = returnObj;
            Message_Text.text = message_Text;
            isEndTyperating = false;
            StartCoroutine(startTyping());
            if (option1 != string.Empty)
            {
                option1_Text.text = option1;
                btn1.SetActive(true);
            }
            else
            {
                btn1.SetActive(false);
            }
            if (option2 != string.Empty)
            {
                btn2.SetActive(true);
                option2_Text.text = option2;

                // Both "none" and an empty string hide the second button.
                if (option2 == "none")
                {
                    btn2.SetActive(false);
                }
            }
            else
            {
                btn2.SetActive(false);
            }
        }
    }
    public void SelectedOption1()
    {
        // Passes "option1" or "option2" to the method named call_back on returnObj.
        if (call_back != string.Empty)
        {
            returnObj.SendMessage(call_back, "option1");
        }
    }
    public void SelectedOption2()
    {
        if (call_back != string.Empty)
        {
            returnObj.SendMessage(call_back, "option2");
        }
    }
    
}
