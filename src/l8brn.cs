/*
 * pickup disables the assigned object's Animator, pausing its animation.
 */
using UnityEngine;

public class l8brn : MonoBehaviour {

	public GameObject animator;
	public Animation TerrianAnimation;
	public void pickup()
	{
		animator.transform.GetComponent<Animator>().enabled = false;
	}
}
