/*
 * In Start, activates the pickup, makes the RCC camera follow it and enables player control of it.
 */
using UnityEngine;

public class vehiclechange : MonoBehaviour {
	public GameObject rccamera;
	public GameObject jeep;
	public GameObject pickup;
	// Use this for initialization
	public void Start () 
	{
		pickup.SetActive (true);
		rccamera.transform.GetComponent<RCC_Camera> ().SetPlayerCar(pickup);
		pickup.GetComponent<RCC_CarControllerV3> ().canControl = true;
	}
}
