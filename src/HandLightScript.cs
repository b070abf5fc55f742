using UnityEngine;

/// <summary>
/// The hand light: while it is lit the player stands still, the arrows aim it and the jump key fires
/// a laser charge along it, which kills the first worm it hits.
/// </summary>
public class HandLightScript : MonoBehaviour {
	[HideInInspector]
	public bool lighting;
	public float aimSpeed = 90;
	public float laserRange = 20;
	private PlayerPhysicalMoving moving;

	void Start () {
		moving = transform.parent.GetComponent<PlayerPhysicalMoving>();
	}

	void Update () {
		if (moving.lighting != lighting) {
			moving.LightSwitch(lighting);
			light.enabled = lighting;
		}
	}

	public void CatchLeft () {
		transform.Rotate(Vector3.forward, aimSpeed * Time.deltaTime);
	}

	public void CatchRight () {
		transform.Rotate(Vector3.forward, -aimSpeed * Time.deltaTime);
	}

	public void CatchFire () {
		// The charges are counted under the player object's name, as LightTrigger adds them.
		string key = transform.parent.name + "_unlockedLaser";
		int charges = PlayerPrefs.GetInt(key, 0);
		if (charges <= 0) {
			return;
		}
		PlayerPrefs.SetInt(key, charges - 1);
		audio.Play();
		foreach (RaycastHit hit in Physics.RaycastAll(new Ray(transform.position, transform.right), laserRange)) {
			Transform deadZone = hit.collider.transform.FindChild("DeadZone");
			EnemyScript worm = deadZone ? deadZone.GetComponent<EnemyScript>() : hit.collider.GetComponent<EnemyScript>();
			if (worm && !worm.dead) {
				worm.Kill(transform.parent.GetComponent<StatsScript>());
				break;
			}
		}
	}
}
