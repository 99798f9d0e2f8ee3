/*
 * When the mobile crane reaches this trigger, hides the cube marker and shows the l7btn button.
 */
using UnityEngine;

public class l7animation : MonoBehaviour {
	public GameObject mobilecrane;
	public GameObject cube;
	public GameObject l7btn;
	public GameObject bridge;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("mobilecrane"))
		{
			cube.SetActive (false);
			l7btn.SetActive (true);
		}
	}
}
