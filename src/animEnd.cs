/*
 * Each time a state using this behaviour exits, it sets the animator integer "H" back to 0.
 */
using UnityEngine;

public class animEnd : StateMachineBehaviour {

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        animator.SetInteger("H", 0);
    }
}
