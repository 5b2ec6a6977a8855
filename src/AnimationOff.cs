/*
 * Clears the animator's "Active" bool whenever the state carrying this behaviour is entered.
 */
using UnityEngine;

public class AnimationOff : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Active", false);
    }
}
