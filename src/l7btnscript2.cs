/*
 * pickup disables the assigned object's Animator, halting its animation where it is.
 */
using UnityEngine;
using DG.Tweening;
public class l7btnscript2 : MonoBehaviour {
	public GameObject animator;
	public Animation TerrianAnimation;
	public void pickup()
	{
		animator.transform.GetComponent<Animator>().enabled = false;
	}
}
