using UnityEngine;

public class mapscript : MonoBehaviour {

	public GameObject map;
	public GameObject jeep;
	
	// Update is called once per frame
	public void Update()
	{
		map.GetComponent<bl_MiniMap> ().m_Target = jeep;
	}
}
