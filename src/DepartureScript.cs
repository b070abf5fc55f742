/*
 * Once Departure is called, plays a sound and lifts the object upward with growing speed; Activate
 * switches on all its children.
 */
using UnityEngine;

public class DepartureScript : MonoBehaviour {

	bool readyForDeparture = false;
	float speed;
	float accleration = 0.02f;

	void Start () {
		audio.volume = GameOptions.volume;
		speed = accleration;
	}
	
	void FixedUpdate () {
		if (readyForDeparture) {
			// Speed grows by 0.02 each physics step, so after 3 steps it is 0.08.
			transform.Translate(Vector3.up*Time.deltaTime*speed);
			IncreaseSpeed();
		}
	}

	public void Departure(){
		audio.Play();
		GameObject smk = GameObject.FindGameObjectWithTag("Smoke");
		if(smk){
			// Detaching the smoke leaves it behind instead of rising with the object.
			smk.transform.parent=null;
		}
		readyForDeparture=true;
	}
	public void Activate(){
		int children = transform.childCount;
		for(int i =0; i<children; i++){
			transform.GetChild(i).gameObject.SetActive(true);
		}
	}

	void IncreaseSpeed(){
		speed+= accleration;
	}
}
