/*
 * Turns an invisible trigger into a solid, visible block of unit scale 0.3 seconds after the
 * player enters it.
 */
using UnityEngine;
using System.Collections;

public class HelpDieScript : MonoBehaviour {
	
void OnTriggerEnter (Collider c){
		if(c.tag =="Player"){
			StartCoroutine("TransformMe");
		}
	}
	IEnumerator TransformMe() {
		yield return new WaitForSeconds(0.3f);
		collider.isTrigger=false;
		renderer.enabled = true;
		transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
	}
}
