/*
 * Picks an idle blend value on state entry. The first entry forces 1 and then marks the randomiser
 * as used.
 */
using UnityEngine;

public class KeeperIdleBlend : StateMachineBehaviour
{
    public int idleBlendCount = 6;

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (animator.GetInteger("idleControlledRandomizer") == 0)
        {
            animator.SetInteger("idleControlledRandomizer", 1);              
            animator.SetFloat("idleID", 1f);
        }
        else
        {
            // The integer overload excludes its maximum, so 6 gives a value from 1 to 5.
            animator.SetFloat("idleID", Random.RandomRange(1, idleBlendCount));
        }

        // GetComponentInParent also finds the animator's own Transform. That position is saved
        // here and restored on exit, which undoes any movement during the state.
        currentPos = animator.GetComponentInParent<Transform>().position;
    }
    Vector3 currentPos = new Vector3(0f, 0f, 0f);

    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.GetComponentInParent<Transform>().position = currentPos;
    }
}
