/*
 * Gives every Animator in allObjects the same controller, so UISetAnimation can switch a set's
 * children in one call.
 */
using UnityEngine;

public class uisetObjects : MonoBehaviour {

    public Animator[] allObjects;


    public void setAnimationToAllObj(RuntimeAnimatorController control)
    {
        for (int i = 0; i < allObjects.Length; i++)
        {
            allObjects[i].runtimeAnimatorController = control;
        }
    }
}
