using UnityEngine;

/// <summary>
/// Reveals this object's mesh on Hand contact and adds one to the static countsand for every entry,
/// repeats included.
/// </summary>
public class l3script : MonoBehaviour
{
    public GameObject rollerexcavator;

    public static int countsand = 0;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hand"))
        {
            countsand += 1;
            this.gameObject.GetComponent<MeshRenderer>().enabled = true;


            
        }
    }
}
