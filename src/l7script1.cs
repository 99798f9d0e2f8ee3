/*
 * When the hook enters, freezes the mobile crane's rigidbody in place and swaps the bridge object
 * for bridge1.
 */
using UnityEngine;

public class l7script1 : MonoBehaviour {
	public GameObject mobilecrane;
	public GameObject bridge;
	public GameObject bridge1;
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag ("Hook"))
		{
			mobilecrane.transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
			bridge.SetActive (false);
			bridge1.SetActive (true);
		}
	}
}
