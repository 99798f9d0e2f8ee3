/*
 * Counts the DummyBoats-tagged boats that enter this trigger and turns on each boat's first child.
 * The cement button appears once the shared count reaches six.
 */
using UnityEngine;

public class ShipParticles : MonoBehaviour {

    public static int allShipsCount;
    public GameObject throwCementButton;
	void Start () {
        allShipsCount = 0;
	}
	

	void OnTriggerEnter(Collider other)
	{
        if(other.CompareTag("DummyBoats"))
        {
            other.transform.GetChild(0).gameObject.SetActive(true);
            allShipsCount++;
            if(allShipsCount == 6)
            {
                throwCementButton.SetActive(true);
            }
        }

    }
}
