/*
 * On enable, sends tossObj a message to run the method named in calledFn.
 */
using UnityEngine;

public class playbacktossInfoShare : MonoBehaviour
{
    public GameObject tossObj;
    public string calledFn;
    void OnEnable(){
        tossObj.SendMessage(calledFn);
    }

}
