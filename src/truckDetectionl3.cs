using UnityEngine;

/// <summary>
/// When a Player-tagged vehicle enters, this logs the vehicle's name, turns off its RCC driving
/// control and freezes its rigidbody position and rotation, so it stops at this trigger.
/// </summary>
public class truckDetectionl3 : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            print(other.gameObject.name);
            other.transform.GetComponent<RCC_CarControllerV3>().canControl = false;
            other.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
        }
    }
}
