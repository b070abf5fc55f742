/*
 * When the player enters, destroys the player object and returns to the Menu scene.
 */
using UnityEngine;

public class LevelExitScriptLearn : MonoBehaviour {

	void OnTriggerEnter (Collider c){
		if(c.tag=="Player"){
			Destroy (c.gameObject);
			Application.LoadLevel("Menu");
			}
	}

}
