/*
 * When an object tagged Player enters this trigger, it parks the truck at the trigger's pose,
 * hides the marker and switches play to the crane, with the camera following its hook.
 */
using UnityEngine;

public class l5end : MonoBehaviour
{
	public GameObject truck;
	public GameObject CraneHook;
	public GameObject SampleCrane;
	public GameObject DropPointCrane;
	public GameObject truckCrane;
	public GameObject CraneControls;
	public GameObject Cf2Control;
	public GameObject rcc_Cam;
		

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("Player"))
		{
			transform.GetComponent<MeshRenderer>().enabled = false;
			other.transform.GetComponent<RCC_CarControllerV3>().canControl = false;
			// Freezing the rigidbody and disabling control keep the truck from drifting after it
			// is snapped into place.
			other.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
			other.transform.rotation = transform.rotation;
			other.transform.position = transform.position;
			SampleCrane.SetActive (true);
			truckCrane.SetActive (false);
			DropPointCrane.SetActive (true);
			CraneControls.SetActive (true);
			Cf2Control.SetActive (false);
			rcc_Cam.GetComponent<RCC_Camera> ().SetPlayerCar (CraneHook);
		}
	}
}
