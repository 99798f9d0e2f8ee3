using UnityEngine;
using DG.Tweening;

public class Ponit : MonoBehaviour {

	/// <summary>
	/// Every instance begins unassigned when it starts.
	/// </summary>
	public bool Assigned;
	void Start () {
		Assigned = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
