/*
 * When the player enters, puts every Bricks-tagged object under physics and blasts each explosion
 * source outward, then removes itself so this happens once.
 */
using UnityEngine;
using System.Collections.Generic;

public class DestructingTrigger : MonoBehaviour {
	public List<GameObject> explosionSource; 
	void OnTriggerEnter (Collider c){
		if(c.tag == "Player"){
			GameObject[] objs = GameObject.FindGameObjectsWithTag("Bricks");
			foreach(GameObject o in objs){
				o.AddComponent<Rigidbody>();
			}
			foreach(GameObject go in explosionSource){
				go.AddComponent<Rigidbody>();
				// An impulse of 500 within radius 500, centred on the source itself.
				go.rigidbody.AddExplosionForce(500.0f,go.transform.position,500.0f,0.0f,ForceMode.Impulse);
			}
			Destroy(this.gameObject);
		}
	}
}
