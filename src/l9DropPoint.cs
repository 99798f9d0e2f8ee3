/*
 * Each drop point takes one crane-delivered container. It hides its own marker and collider, shows
 * its first child, and hides the container's parent. The static countContainers is shared by every
 * drop point, so whichever point receives the second container starts a 1.5 s delayed completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class l9DropPoint : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Statics outlive scene loads, so each start resets the shared count to zero.
        countContainers = 0;
    }


    public static int countContainers = 0;
    
    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Crane"))
        {
            countContainers++;
            print(countContainers);
            this.transform.GetComponent<MeshRenderer>().enabled = false;
            // Turning off the collider stops a second container from counting at the same point.
            this.transform.GetComponent<BoxCollider>().enabled = false;
            this.transform.GetChild(0).gameObject.SetActive(true);

            other.transform.parent.gameObject.SetActive(false);

            // Example: with two points, the first entry sets the count to 1 and the second sets it
            // to 2, so the coroutine runs on the second point.
            if (countContainers == 2)
            {
                StartCoroutine(delayLevelComplete());
            }
        }
    }

    IEnumerator delayLevelComplete()
    {
        print("Coroutine Called");
        yield return new WaitForSeconds(1.5f);
        GameManager.Instance.LevelComplete();
    }
}
