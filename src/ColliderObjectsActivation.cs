/*
 * Activates every object in objectsToActivate when the player comes within 15 units and
 * deactivates them all when the player leaves. With isTurret set, an object named TurretBarell has
 * its position reset before it is shown.
 */
using UnityEngine;
using System.Collections;

public class ColliderObjectsActivation : MonoBehaviour {
	public GameObject[] objectsToActivate;
	public GameObject playerRef;
	bool enabled = false;
	float distance = 15;
	bool tryIt = true;
	public bool isTurret;
	// Update is called once per frame
	void Update () {
		if(!tryIt){
			return;
		}
		float dist = Vector3.Distance(transform.position, playerRef.transform.position);
		if(dist<=distance){
			if(!enabled){
				enabled=true;
				foreach (GameObject o in objectsToActivate){
					if(isTurret){
						if(o.name=="TurretBarell"){
							o.GetComponent<TurretShootingScript>().ResetPosition();
						}
					}
					o.SetActive(true);
				}

			}
		}
		else {
			if(enabled){
				foreach (GameObject o in objectsToActivate){
					o.SetActive(false);
				}
				enabled=false;
				// The delay starts only when the objects go from shown to hidden, so distance is
				// measured every frame while they stay hidden.
				StartCoroutine(WaitForNextTry(dist));
			}
		}
	}

	IEnumerator WaitForNextTry (float dist){
		float time = Times.DistanceCheck(dist);
		tryIt=false;
		yield return new WaitForSeconds(time);
		tryIt=true;
	}
}
