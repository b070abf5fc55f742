using UnityEngine;

/// <summary>
/// Turns the player's body to face left or right while it runs, and lets it stand otherwise.
/// </summary>
public class PlayerAnimationsManager : MonoBehaviour {
	private Transform body;

	void Awake () {
		body = transform.FindChild("CyrcloidBody");
	}

	public void TurnLeft () {
		body.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
		body.animation.Play("Run");
	}

	public void TurnRight () {
		body.localRotation = Quaternion.identity;
		body.animation.Play("Run");
	}

	public void CatchNothing () {
		body.animation.Play("Stand");
	}
}
