/*
 * Shows objectToActivate while the player is within 10 units and hides it otherwise. When the
 * player is out of range, the next check waits for a delay from Times.DistanceCheck(dist).
 */
using UnityEngine;
using System.Collections;

public class ColliderObjectActivation : MonoBehaviour {
	public GameObject objectToActivate;
	bool enabled = false;
	public GameObject playerRef;
	float distance = 10;
	bool tryIt = true;

	// Update is called once per frame
	void Update () {
		if(!tryIt){
			return;
		}
		float dist = Vector3.Distance(transform.position, playerRef.transform.position);
		if(dist<=distance){
			if(!enabled){
				enabled=true;
				objectToActivate.SetActive(true);
			}

		}
		else {
			if(enabled){
				objectToActivate.SetActive(false);
				enabled=false;
			}
			StartCoroutine(WaitForNextTry(dist));
		}
	}

	IEnumerator WaitForNextTry (float dist){
		float time = Times.DistanceCheck(dist);
		// tryIt is cleared before the first yield, so later Updates return early and only one wait
		// runs at a time.
		tryIt=false;
		yield return new WaitForSeconds(time);
		tryIt=true;
	}
}
