/*
 * A sand pile that loads the excavator hand. When a Hand-tagged collider enters while the static
 * handFree is set, the pile shrinks by 1 on each axis over 1.5 s. The hand's first child is shown,
 * the arrow is hidden and trailerCube is shown. handFree then stays cleared until l6HandDetection
 * resets it.
 */
using UnityEngine;
using DG.Tweening;


public class SandDetection : MonoBehaviour
{

    /// <summary>
    /// Shared with l6HandDetection. Statics survive scene loads, so Start resets it.
    /// </summary>
    public static bool handFree = true;
    public GameObject Arrow;

    public GameObject trailerCube;
// Start is called before the first frame update
    void Start()
    {
        handFree = true;
    }


    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Hand"))
        {
            if(handFree==true)
            {
                this.transform.DOScale(new Vector3(this.transform.localScale.x - 1, this.transform.localScale.y - 1,
                    this.transform.localScale.z - 1), 1.5f);
                // Assumes the hand has a child at index 0, which shows the carried load.
                other.transform.GetChild(0).gameObject.SetActive(true);
                Arrow.SetActive(false);
                trailerCube.SetActive(true);
                handFree = false;
            }
        }
    }
}
