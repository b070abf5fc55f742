using UnityEngine;

/// <summary>
/// A coin or diamond: the player picks it up for its score.
/// </summary>
public class CoinScriptSP : MonoBehaviour {
	[HideInInspector]
	public bool collected;
	public int score = 10;

	void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			// Set before the destruction, because TaskPiece reads it in OnDestroy.
			collected = true;
			c.GetComponent<StatsScript>().AddScore(score);
			Destroy(gameObject);
		}
	}
}
