/*
 * Each frame faces the target and steps toward it by at most Speed times frame time, so it stops
 * exactly on arrival.
 */
using UnityEngine;

public class LookRun : MonoBehaviour {
	public GameObject lookCubes;
	public Animation personAnimation;
	
	public float Speed = 10f;
	
	// Update is called once per frame
	void Update () {
		
		transform.LookAt(lookCubes.transform);
		
		transform.position = Vector3.MoveTowards (transform.position, lookCubes.transform.position, Speed*Time.deltaTime);
		
	}
}
