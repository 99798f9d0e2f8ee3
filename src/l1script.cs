using UnityEngine;

public class l1script : MonoBehaviour
{
    public GameObject boat;
    public GameObject terrain;
    public GameObject map;
    // Start is called before the first frame update
    public void Start()
    {
        boat.SetActive(true);
        terrain.SetActive(false);
        map.GetComponent<bl_MiniMap>().m_Target = boat;
    }

}
