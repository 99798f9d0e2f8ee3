using UnityEngine;

/// <summary>
/// Completes the level as soon as a Loader-tagged collider enters this trigger.
/// </summary>
public class l4end : MonoBehaviour
{
    public GameObject loader;

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Loader"))
        {
            GameManager.Instance.LevelComplete();
        }
    }
}
