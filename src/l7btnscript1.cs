/*
 * box enables the assigned object's BoxCollider so it takes part in collisions again.
 */
using UnityEngine;
public class l7btnscript1 : MonoBehaviour {
	public GameObject boxcollider;
	public void box()
	{
		boxcollider.transform.GetComponent<BoxCollider> ().enabled = true;
	}
}
