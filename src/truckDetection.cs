/*
 * When a loader enters, hides this marker and its first child, stores the sand object in static
 * SandObj, disables control on the loader's grandparent vehicle and shows the unload button.
 */
using UnityEngine;

public class truckDetection : MonoBehaviour
{
    public GameObject btnUnload,SandObject;
    public static GameObject SandObj;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Loader"))
        {
            transform.GetComponent<MeshRenderer>().enabled = false;
            transform.GetChild(0).gameObject.SetActive(false);
            SandObj = SandObject;
            print(other.gameObject.name);
            other.transform.parent.parent.GetComponent<RCC_CarControllerV3>().canControl = false;
            btnUnload.SetActive(true);
        }
    }
}
