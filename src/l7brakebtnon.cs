using UnityEngine;

public class l7brakebtnon : MonoBehaviour {
	public GameObject brake;
	// Use this for initialization
	public void Start () 
	{
		brake.SetActive (true);
	}
}
