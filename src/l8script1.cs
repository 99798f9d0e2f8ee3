/*
 * Activates pickup in Start and shows the button once an excavator-tagged object enters this
 * trigger.
 */
using UnityEngine;

public class l8script1 : MonoBehaviour {
	public GameObject btn;
	public GameObject rccamera;
	public GameObject jeep;
	public GameObject pickup;
	// Use this for initialization
	public void Start () 
	{
		pickup.SetActive (true);
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("excavator")) {
			btn.SetActive (true);
		}   
	}
}
