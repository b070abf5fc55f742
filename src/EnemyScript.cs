using UnityEngine;

/// <summary>
/// The dead zone on an enemy's top: a player coming down onto it kills the enemy, bounces off and
/// scores. A player that the enemy walks into from the side, feet below the middle of its body, does not.
/// </summary>
public class EnemyScript : MonoBehaviour {
	[HideInInspector]
	public bool dead;
	public GameObject enemy;
	public int score = 20;

	void OnTriggerEnter (Collider c) {
		if (c.tag == "Player" && !dead && c.bounds.min.y > transform.parent.position.y) {
			c.GetComponent<PlayerPhysicalMoving>().AddForce();
			Kill(c.GetComponent<StatsScript>());
		}
	}

	public void Kill (StatsScript killer) {
		// Set before the destruction, because TaskPiece reads it in OnDestroy.
		dead = true;
		foreach (Awareness a in enemy.transform.GetComponentsInChildren<Awareness>()) {
			a.Died();
		}
		killer.AddScore(score);
		Destroy(enemy);
	}
}
