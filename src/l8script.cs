/*
 * When the hook touches this object, it is attached to the hook keeping its world pose, then eased
 * over one second to a fixed local offset.
 */
using UnityEngine;
using DG.Tweening;
public class l8script : MonoBehaviour {
	public GameObject hook;
	public GameObject mobilecrane;
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag ("Hook"))
		{
			transform.SetParent(hook.transform,true);
			transform.DOLocalMove(new Vector3(-0.3434f,-4.2998f,-1.3889f), 1);
			transform.DOLocalRotate (new Vector3 (0.851f, 12.103f, 0.385f), 1);
		}
	}
}
