using UnityEngine;

/// <summary>
/// A turret's shot: it drops from the muzzle; a player it touches dies a fire death. It is removed
/// once it lands, or after lifeTime seconds.
/// </summary>
public class BulletScript : MonoBehaviour {
	public float lifeTime = 3;

	void Start () {
		Destroy(gameObject, lifeTime);
	}

	void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			c.GetComponent<StatsScript>().Died(true);
		}
		Destroy(gameObject);
	}
}
