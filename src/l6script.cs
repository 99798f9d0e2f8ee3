/*
 * When an excavator-tagged object arrives, freezes the excavator's rigidbody, activates the crane
 * and hides the cube marker.
 */
using UnityEngine;
using DG.Tweening;
public class l6script : MonoBehaviour {
	public GameObject excavator;
	public GameObject crane;
	public GameObject cube;
	public GameObject rock;
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag ("excavator"))
		{
			excavator.transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
			crane.SetActive (true);
			cube.SetActive (false);
		}
	}
}
