using UnityEngine;

public class KeeperAfterCatchIdle : StateMachineBehaviour
{

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Fewer than 4 balls uses idle 1, otherwise idle 2. About a 19% roll switches to idle 3
        // unless a wide is possible.
        int count = animator.GetComponent<WicketKeeper>().ballCount;
        if (count < 4)
        {
            animator.SetFloat("idleID", 1);
        }
        else
        {
            animator.SetFloat("idleID", 2);
        }

        if (Random.Range(1,100) > 80)
        {
            if (!animator.GetComponent<WicketKeeper>()._ballScript.isWideChance)
            {
                animator.SetFloat("idleID", 3);
            }
        }
    }
}
