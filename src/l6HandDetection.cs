/*
 * The drop point for sand carried in the hand. A Hand-tagged entry counts only while
 * SandDetection.handFree is false, that is, after a pile has loaded the hand. It grows three sand
 * bundles by 0.2 per axis over 1.5 s and shows particles for 1.5 s. It then frees the hand and
 * hides the load. The fourth drop on this instance completes the level 2 s later. Leaving the
 * trigger hides the particles and sandPlane.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class l6HandDetection : MonoBehaviour
{
    public GameObject[] sandBundle;
    public GameObject gameParticles;
    public GameObject sandPlane;
    public int count;

    
    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Hand"))
        {
            if(SandDetection.handFree==false)
            {
                // Indices 0–2 are used, so sandBundle needs at least three entries.
                for(int i=0;i<3;i++)
                {
                    gameParticles.SetActive(true);
                    sandBundle[i].transform.DOScale(new Vector3(sandBundle[i].transform.localScale.x + 0.2f, sandBundle[i].transform.localScale.y + 0.2f,
                        sandBundle[i].transform.localScale.z + 0.2f), 1.5f);
                    
                   
                }
                // This count belongs to the instance, unlike the static counters in the other sand
                // scripts.
                count++;
                
                // Clearing the flag lets SandDetection load the hand again; while the flag stays
                // false, entries to the pile are ignored.
                SandDetection.handFree = true;
                other.transform.GetChild(0).gameObject.SetActive(false);
                StartCoroutine(SandOffParticles());
                if (count == 4)
                {

                    StartCoroutine(DelayLevelComplete());
                }


            }
        }
    }

    IEnumerator DelayLevelComplete()
    {
        yield return new WaitForSeconds(2f);
        GameManager.Instance.LevelComplete();
    }

    IEnumerator SandOffParticles()
    {
        yield return new WaitForSeconds(1.5f);
        gameParticles.SetActive(false);
    }

    private void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("Hand"))
        {
            gameParticles.SetActive(false);
            sandPlane.SetActive(false);
        }
    }

   
}
