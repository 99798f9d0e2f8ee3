/*
 * When an object tagged terrain enters, completes the level after a 1.5 second coroutine delay
 * rather than at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level1endscript : MonoBehaviour {

   public GameObject terrain;
    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("terrain"))
            StartCoroutine(delayLevelComplete());
    }
	IEnumerator delayLevelComplete()
	{
		yield return new WaitForSeconds (1.5f);
		GameManager.Instance.LevelComplete ();
	}

}
