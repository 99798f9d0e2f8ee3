/*
 * Completes the level when an object tagged container enters this trigger.
 */
using UnityEngine;
using DG.Tweening;
public class l8end : MonoBehaviour {

	public GameObject terrain;

	public void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("container"))
		{
			GameManager.Instance.LevelComplete ();
		}
	}

}
