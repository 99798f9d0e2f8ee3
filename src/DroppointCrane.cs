/*
 * When a Crane-tagged object enters, this hides its marker, shows craneObject in place of
 * containerCrane, and completes the level 1.5 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DroppointCrane : MonoBehaviour
{
    public GameObject craneObject,containerCrane;

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Crane"))
        {
            this.transform.GetComponent<MeshRenderer>().enabled = false;
            craneObject.SetActive(true);
            containerCrane.SetActive(false);
            StartCoroutine(DelayLevelComplete());
        }
    }

    /// <summary>
    /// The delay lets the swapped crane be seen before the level ends.
    /// </summary>
    IEnumerator DelayLevelComplete()
    {
        yield return new WaitForSeconds(1.5f);
        GameManager.Instance.LevelComplete();
    }
}
