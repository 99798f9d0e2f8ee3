/*
 * When the hook enters, shows both bridge parts, reparents bridge under bridge1 keeping its world
 * pose, then tweens it over one second to a fixed local position and rotation.
 */
using UnityEngine;
using DG.Tweening;
public class l7end : MonoBehaviour {
	public GameObject hook;
	public GameObject mobilecrane;
	public GameObject bridge;
	public GameObject bridge1;
	public GameObject bridge3;
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag ("Hook"))
		{
			bridge3.SetActive (true);
			bridge1.SetActive (true);
			bridge.transform.SetParent (bridge1.transform, true);
			bridge.transform.DOLocalMove(new Vector3(-12615.85f,-241.990f,-13340.17f), 1);
			bridge.transform.DOLocalRotate (new Vector3 (0f, 150.72f, 0f), 1);
		}
	}
}
