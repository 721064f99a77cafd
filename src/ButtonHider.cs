/*
 * Shows or hides the assigned Btn object, and does nothing when none is assigned.
 */
using UnityEngine;

public class ButtonHider: MonoBehaviour
{
    public GameObject Btn;
    public void btnShowState(bool val)
    {
        if(Btn)
        {
            Btn.SetActive(val);
        }
    }
}
