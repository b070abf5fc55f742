using UnityEngine;

/// <summary>
/// A heart: the player picks it up for an extra life.
/// </summary>
public class HeartScript : MonoBehaviour {
	[HideInInspector]
	public bool found;

	void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			found = true;
			c.GetComponent<StatsScript>().PickedUpLife();
			Destroy(gameObject);
		}
	}
}
