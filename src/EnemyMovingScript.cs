using UnityEngine;

/// <summary>
/// Walks to and fro along x, distance units either side of where it starts.
/// </summary>
public class EnemyMovingScript : MonoBehaviour {
	public float speed = 1;
	public float distance = 3;
	private Vector3 startPosition;
	private float direction = 1;
	private bool stopped;

	void Start () {
		startPosition = transform.position;
	}

	void FixedUpdate () {
		if (stopped) {
			return;
		}
		transform.position += Vector3.right * direction * speed * Time.deltaTime;
		float offset = transform.position.x - startPosition.x;
		if ((offset >= distance && direction > 0) || (offset <= -distance && direction < 0)) {
			direction = -direction;
		}
	}

	public void StopMeOrStartMe (bool paused) {
		stopped = paused;
	}
}
