/*
 * On player entry, a plain trigger empties the battery, and a laser trigger increments a counter
 * stored under the player object's name.
 */
using UnityEngine;

public class LightTrigger : MonoBehaviour {
	public bool laserTrig;

	void OnTriggerEnter (Collider c){
		if(c.tag == "Player"){
			if(!laserTrig){
				c.transform.FindChild("Constraint").GetComponent<DiscControlScript>().SetAngle(0.0f);
			}
			if(laserTrig){
				PlayerPrefs.SetInt(c.gameObject.name+"_unlockedLaser",PlayerPrefs.GetInt(c.gameObject.name+"_unlockedLaser",0)+1);
			}
			
		}
	}
}
