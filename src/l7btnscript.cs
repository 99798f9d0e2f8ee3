/*
 * pickup turns on the assigned object's Animator so its animation runs.
 */
using UnityEngine;
using DG.Tweening;
public class l7btnscript : MonoBehaviour {

	public GameObject animator;
	public Animation TerrianAnimation;
	public void pickup()
	{
		animator.transform.GetComponent<Animator>().enabled = true;
	}
	}
