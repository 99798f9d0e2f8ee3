/*
 * Completes the level when an object tagged Hand enters this trigger.
 */
using UnityEngine;
public class l6end : MonoBehaviour {
	public GameObject crane;
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Hand"))
			GameManager.Instance.LevelComplete();	
	}
}
