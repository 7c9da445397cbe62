/*
 * Sets the Animator's NextState integer to 1 when NextState is invoked.
 */
using UnityEngine;

public class Animate : MonoBehaviour {
	private Animator animator;
	void  Start ()
	{
		animator = GetComponent<Animator>(); }
	void NextState() {
		animator.SetInteger("NextState",1);
	}

}
