using UnityEngine;

/// <summary>
/// Activates the econtroll object when this component starts.
/// </summary>
public class excavatorcontrollon : MonoBehaviour
{
    public GameObject econtroll;

    public void Start()
    {
        econtroll.SetActive(true);
    }

    
}
