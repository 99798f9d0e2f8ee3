using UnityEngine;

/// <summary>
/// Button handler: pickup turns on the Animator component on the animator object.
/// </summary>
public class l10btn1 : MonoBehaviour
{
    public GameObject animator;
    public Animation TerrianAnimation;


    public void pickup()
    {

        animator.transform.GetComponent<Animator>().enabled = true;
       
    }
}
