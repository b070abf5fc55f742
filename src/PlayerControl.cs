using UnityEngine;

/// <summary>
/// The player's input: arrows run (or aim the hand light), Jump jumps (or fires the laser), space
/// switches the hand light. The pause menu switches it off through enabled.
/// </summary>
public class PlayerControl : MonoBehaviour {
	private PlayerPhysicalMoving moving;
	private bool canJump = true;

	void Start () {
		moving = GetComponent<PlayerPhysicalMoving>();
	}

	void Update () {
		bool left = Input.GetKey(KeyCode.LeftArrow);
		bool right = Input.GetKey(KeyCode.RightArrow);
		if (left) {
			moving.CatchLeft();
		}
		if (right) {
			moving.CatchRight();
		}
		if (!left && !right) {
			moving.CatchNothing();
		}
		if (Input.GetButtonDown("Jump") && canJump) {
			moving.CatchJump();
		}
		if (Input.GetButtonUp("Jump")) {
			moving.CatchJumpStop();
		}
		if (Input.GetKeyDown(KeyCode.Space)) {
			moving.CatchLight();
		}
	}

	public void CanJump (bool can) {
		canJump = can;
	}
}
