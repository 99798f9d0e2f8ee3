/*
 * Keeps the first instance alive across scene loads and destroys every later instance's object.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

	static bool created = false;

	void Awake() {

		Debug.Log ("Dont destroy : " + gameObject.name);
		if (!created) {
			DontDestroyOnLoad(this.gameObject);
			created = true;
		} else {
			Destroy (this.gameObject);
		}
	}
}
