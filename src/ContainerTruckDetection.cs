/*
 * When a Player-tagged vehicle enters this trigger, it is parked and control passes to the crane.
 * The trigger hides its own marker mesh and turns off driving. It freezes the rigidbody and snaps
 * the vehicle to this trigger's pose. It then swaps the Control Freak control sets, points the RCC
 * camera at the crane hook, and shows the attached containers in place of the loose truck ones.
 */
using UnityEngine;
using DG.Tweening;
public class ContainerTruckDetection : MonoBehaviour
{
    
    public GameObject CraneHook,CraneControls,Cf2Control,rcc_Cam;
    [Header("")]
    public GameObject sampleContainer,truckContainer1,truckContainer2,connectContainer1,connectContainer2;
    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            

            this.transform.GetComponent<MeshRenderer>().enabled = false;
            other.transform.GetComponent<RCC_CarControllerV3>().canControl = false;
            other.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
            // Physics can no longer move the body, so the pose set here is where the vehicle
            // stays.
            other.transform.rotation = this.transform.rotation;
            other.transform.position = this.transform.position;
            CraneControls.SetActive(true);
            Cf2Control.SetActive(false);

            rcc_Cam.GetComponent<RCC_Camera>().SetPlayerCar(CraneHook);
            sampleContainer.SetActive(true);
            truckContainer1.SetActive(false);
            truckContainer2.SetActive(false);
            connectContainer1.SetActive(true);
            connectContainer2.SetActive(true);

        }
    }

    

}
