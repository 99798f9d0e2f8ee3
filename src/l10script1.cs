using UnityEngine;
using DG.Tweening;

/// <summary>
/// When a Hook-tagged collider enters, this object becomes a child of hook, keeping its world pose.
/// It then tweens over 1 s to a fixed local offset and rotation, so it settles onto the hook.
/// </summary>
public class l10script1 : MonoBehaviour
{
    public GameObject hook;
    public GameObject mobilecrane;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hook"))
        {


            this.transform.SetParent(hook.transform, true);
            this.transform.DOLocalMove(new Vector3(0.3f, -0.58f, -2.9f), 1f, false);
            this.transform.DOLocalRotate(new Vector3(0.851f, 12.103f, 0.385f), 1f, RotateMode.Fast);




        }
    }
}
