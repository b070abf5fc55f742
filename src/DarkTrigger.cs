/*
 * When the player enters, shows its Constraint child and enables that child's DiscControlScript,
 * which starts the battery draining.
 */
using UnityEngine;

public class DarkTrigger : MonoBehaviour {

	void OnTriggerEnter (Collider c){
		if(c.tag == "Player"){
			Transform discg = c.transform.FindChild("Constraint");
			discg.renderer.enabled=true;
			DiscControlScript dcs = discg.GetComponent<DiscControlScript>();
			dcs.enabled = true;
		}
	}
}
