/*
 * Zeroes the Animator's moveId float whenever the attached state exits.
 */
using UnityEngine;

public class resetBatsmanMove : StateMachineBehaviour
{

    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetFloat("moveId", 0);
    }

}
