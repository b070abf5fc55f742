/*
 * Shows a planet, its first child, while the player is near and hides it when far, unless the
 * player controls it. Start hides the planet after 0.5 seconds and sets the range from the
 * player's x scale. While the planet is controlled, it and its own first child stay active, and
 * DisableAll returns it to proximity checks.
 */
using UnityEngine;
using System.Collections;

public class ColliderPlanetActivation : MonoBehaviour {
	public bool ControlledByPlayer = false;
	bool changedWithControl=false;
	GameObject planetToActivate;
	public GameObject playerRef;
	private bool enabled = false;
	private float fullDist;
	private float distance = 10;
	private bool tryIt = true;
	void Start () {
		planetToActivate = transform.GetChild(0).gameObject;
		StartCoroutine(StartDeactivation());
	}

	IEnumerator StartDeactivation(){
		yield return new WaitForSeconds(0.5f);
		planetToActivate.SetActive(false);
		enabled = false;
		fullDist = playerRef.transform.localScale.x;
		// The range is two thirds of the player's x scale: a scale of 15 gives a range of 10.
		distance = fullDist/1.5f;
	}

	// Update is called once per frame
	void Update () {
		if(ControlledByPlayer){
			if(!changedWithControl){
				planetToActivate.SetActive(true);
				planetToActivate.transform.GetChild(0).gameObject.SetActive(true);
				changedWithControl=true;
				enabled=true;
			}
			return;
		}
		else if (!ControlledByPlayer && changedWithControl){
			changedWithControl=false;
			planetToActivate.transform.GetChild(0).gameObject.SetActive(false);
			// Resetting tryIt lets the proximity check run on the next frame without waiting out a
			// delay.
			tryIt = true;
		}

		if(!tryIt){
			return;
		}
		float dist = Vector3.Distance(transform.position, playerRef.transform.position);
		if(dist<=distance){
			if(!enabled){
				enabled=true;
				planetToActivate.SetActive(true);
			}

		}
		else {
			if(enabled){
				planetToActivate.SetActive(false);
				enabled=false;
			}
			StartCoroutine(WaitForNextTry(dist));
		}
	}

	public void EnableAll(){
		float dist = Vector3.Distance(planetToActivate.transform.position, playerRef.transform.position);
		if(dist < fullDist){
			ControlledByPlayer=true;
		}
	}
	public void DisableAll(){
		ControlledByPlayer=false;
	}

	IEnumerator WaitForNextTry (float dist){
		float time = Times.DistanceCheck(dist)/2;
		tryIt=false;
		yield return new WaitForSeconds(time);
		tryIt=true;
	}
}
