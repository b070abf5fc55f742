/*
 * Spins the object about the vertical axis by 3 degrees each rendered frame.
 */
using UnityEngine;

public class DiamondRotationScript : MonoBehaviour {

	void Update () {
		transform.RotateAround(transform.position,Vector3.up,3);
	}
}
