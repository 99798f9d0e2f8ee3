/*
 * Waits three seconds after start, then loads the main menu scene.
 */
using UnityEngine;
using System.Collections;

public class SplashScene : MonoBehaviour {
	
	void Start () {
		LevelSelection.startDialog ();
		StartCoroutine (lateStart ());
	}

	IEnumerator lateStart()
	{
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("MainMenu");
	}
}
