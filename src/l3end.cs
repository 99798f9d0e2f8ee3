using UnityEngine;

/// <summary>
/// When a Hand-tagged collider enters, this reveals its own mesh and completes the level at once.
/// </summary>
public class l3end : MonoBehaviour
{
    public GameObject rollerexcavator;

   void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hand"))
        {
            this.gameObject.GetComponent<MeshRenderer>().enabled = true;
                GameManager.Instance.LevelComplete();


            
        }
    }
}
