using UnityEngine;

/// <summary>
/// When a mobilecrane-tagged object enters, this hides cube and shows the l10btn object. It also
/// freezes all position and rotation on l10ship's rigidbody, so physics leaves the ship in place.
/// </summary>
public class l10script : MonoBehaviour
{
    public GameObject l10ship;
    public GameObject cube;
    public GameObject l10btn;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("mobilecrane"))
        {
            cube.SetActive(false);
            l10btn.SetActive(true);
            l10ship.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
        }
    }
}
