/*
 * When a boat enters, sets the other boats moving, docks the player's boat at this trigger and
 * runs a timed dialog that ends by showing the cement button.
 */
using UnityEngine;
using System.Collections;

public class shipstop : MonoBehaviour
{
	public GameObject btnThrowCement;
	public GameObject parentOtherBoats;
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("boat"))
		{
			for(int i=0; i<parentOtherBoats.transform.childCount; i++)
			{
				parentOtherBoats.transform.GetChild(i).GetComponent<LookRun>().enabled = true;
			}
			transform.GetComponent<MeshRenderer>().enabled = false;
			// Also hides the parent's child at index 1, so the parent needs at least two children.
			transform.parent.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
			// The controller and rigidbody sit two levels above the collider that touched the
			// trigger.
			other.transform.parent.parent.GetComponent<RCC_CarControllerV3> ().canControl = false;
			other.transform.parent.parent.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
			other.transform.parent.parent.position = transform.position;
			other.transform.parent.parent.rotation = transform.rotation;	
			StartCoroutine (DialogWait ());
		}

	}
	/// <summary>
	/// Two messages of 4 and 5 seconds with a half-second gap put the button up 9.5 seconds after
	/// docking.
	/// </summary>
	IEnumerator DialogWait()
	{
		DialogBox.enableDialogBox ("Well Done ! You are in Position");
		yield return new WaitForSeconds (4f);
		DialogBox.disableDialogBox ();
		yield return new WaitForSeconds (0.5f);
		DialogBox.enableDialogBox ("Now wait for others to get in position too");
		yield return new WaitForSeconds (5f);
		DialogBox.disableDialogBox ();
		btnThrowCement.SetActive (true);
	}

}
