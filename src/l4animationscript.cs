using UnityEngine;

/// <summary>
/// When a Loader-tagged collider enters, this shows the button and freezes the loader's rigidbody
/// position and rotation, so the loader stays where it stopped.
/// </summary>
public class l4animationscript : MonoBehaviour
{
    public GameObject button,loader;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Loader"))
        {

            button.SetActive(true);
            loader.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;

        }

    }
}
