using UnityEngine;

/// <summary>
/// Hides the terrain object as soon as this component starts.
/// </summary>
public class l2terrainscript : MonoBehaviour
{
    public GameObject terrain;

    public void Start()
    {
        terrain.SetActive(false);
    }
}
