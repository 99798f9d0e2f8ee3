using UnityEngine;

/// <summary>
/// Button handler: notspray turns on the Animator on the animator object.
/// </summary>
public class l4uoload : MonoBehaviour
{
    public GameObject animator;
    public void notspray()
    {

        animator.transform.GetComponent<Animator>().enabled = true;
    }
}
