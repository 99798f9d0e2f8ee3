/*
 * Spins the object every frame about each selected axis by turnSpeed times direction degrees, so
 * its speed depends on frame rate.
 */
using UnityEngine;

public class WheelMover : MonoBehaviour {

	[Header ("Select any of rotation axis")]
	public bool X;
	public bool Y;
	public bool Z;

	public float turnSpeed = 10f;
	public float direction = 1f;

	void Start () {
		
	}

	void Update () {
		if (X) {
			gameObject.transform.Rotate (turnSpeed * direction, 0, 0);
		}
		if (Y) {
			gameObject.transform.Rotate (0, turnSpeed * direction, 0);
		}
		if (Z) {
			gameObject.transform.Rotate (0, 0, turnSpeed * direction);
		}
	}
}
