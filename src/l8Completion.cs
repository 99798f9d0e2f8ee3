/*
 * When a Crane-tagged object enters, this hides the object's parent along with this marker's mesh
 * and collider, shows the marker's first child, then completes the level. On level 10, read from
 * Preferences, it first switches from the RCC camera to camera, enables LookRun on the grandparent
 * and waits 4 s. Other levels wait 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class l8Completion : MonoBehaviour
{
    public GameObject camera;
    public GameObject rcccam;
    
    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Crane"))
        {
            other.transform.parent.gameObject.SetActive(false);
            this.transform.GetComponent<MeshRenderer>().enabled = false;
            // Disabling the collider means this completion cannot fire a second time.
            this.transform.GetComponent<BoxCollider>().enabled = false;
            this.transform.GetChild(0).gameObject.SetActive(true);
            StartCoroutine(delayLevelComplete());
        }
    }

    IEnumerator delayLevelComplete()
    {
        if(Preferences.Instance.Level == 10)
        {
            rcccam.SetActive(false);
            camera.SetActive(true);
            // Requires a LookRun component two levels up the hierarchy.
            this.transform.parent.parent.GetComponent<LookRun>().enabled = true;
            yield return new WaitForSeconds(4f);
            GameManager.Instance.LevelComplete();
        }
        else
        {
            yield return new WaitForSeconds(1.5f);
            GameManager.Instance.LevelComplete();
        }
    }
}
