/*
 * When the player enters the zone, plays a sound and has the player's PlayerPhysicalMoving push it
 * in the set direction.
 */
using UnityEngine;

public class ForcingZoneScript : MonoBehaviour {
	public Direct direction = Direct.Up;
	public float speed = 3.0f;

	void Start () {
		audio.volume = GameOptions.volume;
	}

	void OnTriggerEnter (Collider c){
		if(c.tag == "Player"){
			audio.Play();
			c.GetComponent<PlayerPhysicalMoving>().Forced(direction);
		}
	}

}
