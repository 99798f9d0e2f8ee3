/*
 * On hook contact, parents this object to the hook without a jump, then tweens it over one second
 * into a fixed local pose.
 */
using UnityEngine;
using DG.Tweening;
public class l7script : MonoBehaviour {
	public GameObject hook;
	public GameObject mobilecrane;
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag ("Hook"))
		{
			transform.SetParent (hook.transform, true);
			transform.DOLocalMove(new Vector3(-0.686f,0.17f,-0.008f), 1);
			transform.DOLocalRotate (new Vector3 (0.548f, 21.351f, -1.566f), 1);
		}
	}
}
