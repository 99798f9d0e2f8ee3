/*
 * A sand piece collected by the hand. Each Hand-tagged entry hides this piece and increments the
 * static countsand, which all pieces share. The entry that brings the count to nine completes the
 * level and freezes the plow excavator's rigidbody.
 */
using UnityEngine;
using DG.Tweening;

public class l2script : MonoBehaviour
{
    public GameObject plowexcavator;

    public static int countsand = 0;

    void Start()
    {
        countsand = 0;
    }

void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hand"))
        {
            countsand += 1;
            // Deactivating the piece stops further trigger events, so one piece counts once.
            this.gameObject.SetActive(false);
            // Exact equality: only the entry that makes the count 9 triggers completion.
            if (countsand == 9)
            
                {
                GameManager.Instance.LevelComplete();
                plowexcavator.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;


            }
                
            
        }
    }
}
