/*
 * Flashes an object to a given color and fades it back, and lets callers change the color it
 * returns to.
 */
using UnityEngine;
using System.Collections;

public class ColorMe : MonoBehaviour {

	Color defaultColor;
	void Start () {
		defaultColor = renderer.material.color;
	}

	/// <summary>
	/// The color switches at once, then after 0.7 seconds fades over 0.5 seconds to defaultColor,
	/// which SetColor may have changed.
	/// </summary>
	public void MakeMeColorable (Color c){
		iTween.ColorTo(gameObject, c, 0.0f);
		StartCoroutine(ColorMeBack());
	}

	IEnumerator ColorMeBack (){
		yield return new WaitForSeconds (0.7f);
		iTween.ColorTo(gameObject, defaultColor, 0.5f);
	}

	public void SetColor (bool done, bool shop) {
		if(shop && done){
			defaultColor = Color.blue;
		}
		else if (done){
			defaultColor = Color.green;
		}
		else {
			defaultColor = Color.gray;
		}
		iTween.ColorTo(gameObject, defaultColor, 0.5f);
	}
}
