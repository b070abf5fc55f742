/*
 * Shows help text number i along the bottom of the screen while a collider is inside the trigger.
 */
using UnityEngine;

public class HelpTrigger : MonoBehaviour {
	private string helpText;
	private bool showHelp=false;
	public GUISkin goalSkin;
	public int i;
	private float width,height;
	private int fontSize;

	void Start() {
		// Integer division: a 1280-pixel-wide screen gives a 116-pixel-high label and font size
		// 20.
		height = Screen.width/11;
		goalSkin.label.fontSize = Screen.width/64;
	}

	void OnGUI() {
		GUI.skin = goalSkin;
		if(showHelp){
			GUI.Label(new Rect(10,Screen.height-10-height,Screen.width-20,height),helpText);
		}
	}

	void OnTriggerEnter(){
		showHelp=true;
		helpText=Texts.Helps(i);
	}

	void OnTriggerExit () {
		showHelp=false;
	}


}
