using UnityEngine;
using DG.Tweening;
/// <summary>
/// On Hand contact, this object is reparented to Hand, keeping its world pose, then tweened over 1
/// s to a fixed local position and rotation in the hand.
/// </summary>
public class l4script : MonoBehaviour
{
    public GameObject Hand;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hand"))
        {


            this.transform.SetParent(Hand.transform,true);
            this.transform.DOLocalMove(new Vector3(0.74f, -1.61f, 1.12f), 1f, false);
            this.transform.DOLocalRotate(new Vector3(12.209f, 29.018f, 3.013f), 1f, RotateMode.Fast);



            
        }
    }
}
