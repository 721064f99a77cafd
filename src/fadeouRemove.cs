/*
 * Waits for the attached Image to fade below 0.1 alpha, then deactivates _parent 0.6 s later, once
 * per enable.
 */
using System.Collections;
using UnityEngine;

public class fadeouRemove : MonoBehaviour
{
    public GameObject _parent;
    bool isStart;
    private void OnEnable()
    {
        isStart = false;
    }
    WaitForSeconds delayed = new WaitForSeconds(0.6f);
    // Update is called once per frame
    void Update()
    {
        // isStart stops the coroutine from starting again each frame.
        if(gameObject.GetComponent<UnityEngine.UI.Image>().color.a < 0.1f)
        {
            if (isStart == false)
            {
                isStart = true;
                StartCoroutine(OffFlickerHelp());
            }
        }
    }
    
    IEnumerator OffFlickerHelp()
    {
        yield return delayed;
        try { _parent.SetActive(false); } catch (System.Exception) { }
           
    }
}
