/*
 * Completes the level once an object tagged bridge enters this trigger.
 */
using UnityEngine;

public class l7end1 : MonoBehaviour {

	public GameObject terrain;

	public void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("bridge"))
			GameManager.Instance.LevelComplete ();
	}

}
