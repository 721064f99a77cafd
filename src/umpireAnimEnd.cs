/*
 * On leaving an umpire signal state, clears that signal's Animator bool, and resets the umpire
 * once no listed signals remain pending.
 */
using UnityEngine;

public class umpireAnimEnd : StateMachineBehaviour
{
    public bool isFour;
    public bool isSix;
    public bool isWide;
    public bool isBye;
    public bool isLegBye;
    public bool isWarning;
    public bool isFreeHit;
    public bool isOut;
    public bool isNoBall;
    public bool isLookWkt;
    public bool isNotOut;
    public bool isthirdump;
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        // Only one bool is cleared, chosen by the first true flag in this order; isLookWkt maps to
        // the isRun bool.
        if(isFour)
            animator.SetBool("four", false);
        else if (isSix)
            animator.SetBool("six", false);
        else if (isWide)
            animator.SetBool("wide", false);
        else if (isWarning)
            animator.SetBool("warning", false);
        else if (isOut)
            animator.SetBool("out", false);
        else if (isBye)
            animator.SetBool("bye", false);
        else if (isLegBye)
            animator.SetBool("legbye", false);
        else if (isFreeHit)
            animator.SetBool("freehit", false);
        else if (isNoBall)
            animator.SetBool("noball", false);
        else if (isLookWkt)
            animator.SetBool("isRun", false);
        else if (isNotOut)
            animator.SetBool("isNotOut", false);
        else if (isthirdump)
            animator.SetBool("isthirdump", false);


       // The reset is skipped for the look-wicket state and while any listed signal bool is still
       // set; out and isRun are not read here, so they do not hold it back.
       if (!isLookWkt && !animator.GetBool("isthirdump") && !animator.GetBool("isNotOut") && !animator.GetBool("freehit") && !animator.GetBool("four") && !animator.GetBool("six") && !animator.GetBool("bye") && !animator.GetBool("legbye") && !animator.GetBool("wide") && !animator.GetBool("noball") && !animator.GetBool("warning"))
        {
            // Rebind returns the Animator to its default state before the GameManager object found
            // by name receives the umpireResetAll message.
            animator.Rebind();
            GameObject.Find("GameManager").GetComponent<GameManager>().SendMessage("umpireResetAll");
        }

    }

}
