using UnityEngine;

/// <summary>
/// A turning circle that kills the player on touch; MovingPauserScript stops it through enabled.
/// </summary>
public class KillingCircleScript : MonoBehaviour {
	public float speed = 90;

	void Update () {
		transform.Rotate(Vector3.forward, speed * Time.deltaTime);
	}

	void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			c.GetComponent<StatsScript>().Died();
		}
	}
}
