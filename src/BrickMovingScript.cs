/*
 * Moves a brick back and forth between p1 and p2 at 0.04 units per physics step, going toward p1
 * first.
 */
using UnityEngine;

public class BrickMovingScript : MonoBehaviour {
	private bool down = false;
	private float speed = 0.04f;

	public Transform p1;
	public Transform p2;

	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// MoveTowards lands exactly on its target, so exact equality detects arrival and flips the
		// direction.
		if (transform.position==p1.position) {
			down = true;
		}
		if (transform.position == p2.position) {
			down=false;
		}
		if (down) {
			transform.position = Vector3.MoveTowards(transform.position, p2.position, speed);
		}
		else {
			transform.position = Vector3.MoveTowards(transform.position, p1.position, speed);
		}
	}

	void ChangeDirection (){
		down = !down;
	}
}
