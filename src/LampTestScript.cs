/*
 * Runs the pause menu. The Pause button toggles the shared GameManagerOptions.paused flag and
 * passes the new value to the battery disc and to every enemy mover under the Enemies object.
 * While the game is paused, OnGUI draws a centred window with buttons to switch tracks, leave the
 * level two ways and resume.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LampTestScript : MonoBehaviour {
	private StatsScript ss;
	private MusicScript music;
	private Rect pauseMenuRect;
	public GUISkin pauseMenuSkin;
	private float RectWidth = 400;
	private float buttonHeight = 50;

	// Use this for initialization
	void Start () {
		ss = transform.parent.GetComponent<StatsScript>();
		transform.LookAt(transform.parent.FindChild("CyrcloidBody"));

		GameObject jb =  GameObject.Find("JukeBox");
		if(jb){
			music = jb.GetComponent<MusicScript>();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Pause")){
			Pause();
		}
	}

	void OnGUI() {  
		GUI.skin = pauseMenuSkin;
		if(GameManagerOptions.paused){
			pauseMenuRect = new Rect(350, 250, RectWidth, 200);
			pauseMenuRect = CenterRectangle(pauseMenuRect);
			GUILayout.Window(0, pauseMenuRect, pauseMenuFunc,Texts.Menu(10) , GUILayout.Width(RectWidth));
		}
	}  

	Rect CenterRectangle (Rect someRect) {
		// The 350, 250 position set in OnGUI is always replaced here, so the window is centred on
		// any screen size.
		someRect.x = (Screen.width - someRect.width)/2f;
		someRect.y = (Screen.height - someRect.height)/2f;
		return someRect;
	}

	void Pause (){
		GameManagerOptions.paused = !GameManagerOptions.paused;
		// Expects a Constraint sibling and a GameObject named Enemies; each enemy mover is stopped
		// or restarted to match the new flag.
		GameObject discg = transform.parent.FindChild("Constraint").gameObject;
		discg.GetComponent<DiscControlScript>().StopOrStartBatteryConsuming(GameManagerOptions.paused);
		GameObject enemiesg = GameObject.Find("Enemies");
		EnemyMovingScript[] emscripts = enemiesg.transform.GetComponentsInChildren<EnemyMovingScript>();
		EvilCyrcloidMovingScript[] ecmscripts = enemiesg.transform.GetComponentsInChildren<EvilCyrcloidMovingScript>();
		Debug.Log(emscripts.Length + ecmscripts.Length);
		foreach(EnemyMovingScript s in emscripts){
			s.StopMeOrStartMe(GameManagerOptions.paused);
		}
		foreach(EvilCyrcloidMovingScript s in ecmscripts){
			s.StopMeOrStartMe(GameManagerOptions.paused);
		}
	}

	void pauseMenuFunc(int windowID) {
		GUILayout.Space(15);
		GUILayout.BeginHorizontal();
		if (GUILayout.Button("PREVIOUS TRACK", GUILayout.Height(buttonHeight),GUILayout.Width(RectWidth/2-10))) {
			// music is null when no JukeBox exists, and these buttons then do nothing.
			if(music){
				music.SwitchTrack(false);
			}
		}
		if (GUILayout.Button("NEXT TRACK", GUILayout.Height(buttonHeight),GUILayout.Width(RectWidth/2-10))) {
			if(music){
				music.SwitchTrack(true);
			}
		}
		GUILayout.EndHorizontal();
		
		
		GUILayout.Space(15);
		if (GUILayout.Button(Texts.Menu(11), GUILayout.Height(buttonHeight))) {
			// Leaving the level drops the points earned in it. The call to Pause flips the flag
			// back to false before the player object is destroyed, so the next scene does not
			// start paused.
			ss.Score -= ss.GetCurrentLevelScore();
			Pause();
			Destroy (transform.parent.gameObject);
			Application.LoadLevel("Menu");
		}
		
		GUILayout.Space(15);
		if (GUILayout.Button(Texts.Menu(12), GUILayout.Height(buttonHeight))) {
			// Same exit path as above, but to level selection.
			ss.Score -= ss.GetCurrentLevelScore();
			Pause();
			Destroy (transform.parent.gameObject);
			Application.LoadLevel("LevelSelect");
		}
		GUILayout.Space(15);
		
		if (GUILayout.Button(Texts.Menu(13), GUILayout.Height(buttonHeight))) {
			// Resuming toggles the pause off again.
			Pause();
		}

		
	}

}
