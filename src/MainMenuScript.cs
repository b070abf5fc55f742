/*
 * Draws the main menu with Unity's immediate-mode GUI and keeps player profiles in PlayerPrefs.
 * OnGUI picks windows from the showOptions, showSave and showPlayerChanging flags, which the
 * window functions flip on button clicks, so each frame redraws whatever those flags select.
 * Profiles live as a comma-joined "Names" string plus keys prefixed with the profile name.
 * Starting play registers the name and seeds defaults, and removal strips it and deletes its keys.
 * The save window passes the current profile's values to DatabaseSaving and shows a result for
 * three seconds through flags that ReturnSaved resets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[ExecuteInEditMode]
public class MainMenuScript : MonoBehaviour
{
	public GUISkin selectionMenuSkin;
	public GUISkin mainMenuSkin;
	public GUISkin changlePlayerSkin;
	
	bool showHelp = false;
	
	float gap = 30;
	
	public GameObject jukeBox;
	MusicScript musicScript;
	
	float volume;
	float usedToBeVolume;
	
	/// <summary>
	/// Index into the two-entry language grid: 0 is CZ, 1 is EN.
	/// </summary>
	int opt_langSelection = 0;
	
	bool showPlayerChanging = false;
	bool showOptions = false;
	bool showSave = false;
	bool singlePlayer = false;
	
	bool justStarted = true;
	
	float RectWidth = 512;
	float buttonHeight = 64;
	
	Rect MainMenuWindowRect;
	Rect HelpWindowRect;
	Rect SingleplayerMenuWindowRect;
	
	string savingName = string.Empty;
	string savingPass = string.Empty;
	
	// for error validating
	[HideInInspector]
	public bool savingIfAccepted = true;
	
	int fontSize = 0;
	
	Vector2 scrollPosition;
	
	bool changedVolume = false;
	
	bool lowerQuality = false;
	
	/// <summary>
	/// Set and cleared by ReturnSaved; while true, the save window shows a result message.
	/// </summary>
	[HideInInspector]
	public bool clickedSave = false;
	
	/// <summary>
	/// Read with connectionError to pick that result message; ReturnSaved resets both to false.
	/// </summary>
	[HideInInspector]
	public bool exists = false;
	
	[HideInInspector]
	public bool connectionError = false;
	
	bool hasLastUsedName = false;
	string lastUsedName = string.Empty;
	
	bool showLastUsedName = false;
	
	string currentPlayerName;
	
	
	/*
	 	COMMON
	*/
	
	//Awake
	void Awake()
	{
		// Awake runs before Start, so this uses whatever GameOptions.volume holds before
		// RefreshGameOptions reloads it from PlayerPrefs.
		audio.volume = GameOptions.volume;
		
		currentPlayerName = PlayerPrefs.GetString("CurrentPlayer", "DefaultPlayer");
		
		RefreshUsedName();

		// jukeBox must be assigned; the options window calls UpdateVolume on this MusicScript.
		musicScript = jukeBox.GetComponent<MusicScript>();
	}
	
	//RefreshUsedName
	void RefreshUsedName()
	{
		if(PlayerPrefs.HasKey(currentPlayerName + "_LastUsedName"))
		{
			hasLastUsedName = true;
			lastUsedName = PlayerPrefs.GetString(currentPlayerName + "_LastUsedName");
		}
		else
		{
			// lastUsedName keeps its old text here; only the flag hides it.
			hasLastUsedName = false;
		}
	}
	
	// Use this for initialization
	void Start()
	{
		RefreshGameOptions();
	}
	
	//RefreshGameOptions
	void RefreshGameOptions()
	{
		// Integer division runs before the float assignment, so a width of 1021 gives 510, and a
		// height of 720 gives a button height of 60 and a gap of 12.
		RectWidth = Screen.width / 2;
		buttonHeight = Screen.height / 12;
		gap = buttonHeight / 5;
		
		// A width of 1020 gives 20, which also makes toggles 40 by 40.
		int _fontSize = Screen.width / 51;
		
		mainMenuSkin.button.fontSize = _fontSize;
		mainMenuSkin.label.fontSize = _fontSize;
		mainMenuSkin.textField.fontSize = _fontSize;
		
		mainMenuSkin.horizontalSlider.fixedHeight = Screen.width / 43;
		mainMenuSkin.horizontalSliderThumb.fixedWidth = Screen.width / 25;
		mainMenuSkin.horizontalSliderThumb.fixedHeight = Screen.width / 32;
		
		mainMenuSkin.toggle.fixedWidth = _fontSize * 2;
		mainMenuSkin.toggle.fixedHeight = _fontSize * 2;
		
		selectionMenuSkin.button.fontSize = _fontSize;
		
		changlePlayerSkin.button.fontSize = Screen.width / 100;
	
		GameOptions.language = PlayerPrefs.GetString("Language", "EN");
		GameOptions.volume = PlayerPrefs.GetFloat("Volume", 50f);
	}
	
	//OnGUI
	void OnGUI()
	{
		GUI.skin = mainMenuSkin;
		
		if(!singlePlayer
			&& !showPlayerChanging)
		{	
			Rect position = CenterRectangle(RectWidth, RectWidth);
			
			// The main menu sits flush against the right edge at the centred height, and it is
			// hidden while the player list is open.
			GUILayout.Window(0, new Rect(Screen.width - position.width, position.y, position.width, position.height), MainMenuWindowFunc, string.Empty, GUILayout.Width(Screen.width / 2));
		}
		
		// The save window is drawn on top of the main menu, which stays visible behind it.
		if(!singlePlayer
			&& !showPlayerChanging
			&& showSave)
		{
			GUILayout.Window(0, CenterRectangle(RectWidth, RectWidth), SaveMenuWindowFunc, string.Empty, GUILayout.Width(RectWidth));
		}
		
		if(showPlayerChanging)
		{
			GUILayout.Window(1, CenterRectangle(RectWidth, RectWidth), ChangingPlayerWindowFunc, string.Empty, GUILayout.Width(RectWidth));
		}
		
		if(showOptions)
		{
			MainMenuWindowRect = new Rect(350, 250, RectWidth, 300);
			MainMenuWindowRect = CenterRectangle(MainMenuWindowRect);
			
			GUILayout.Window(0, CenterRectangle(RectWidth, RectWidth), OptionsWindowFunc, string.Empty, GUILayout.Width(RectWidth));
		}
	}
	
	//CenterRectangle
	Rect CenterRectangle(float width, float height)
	{
		// On a 1280 by 720 screen, a 640 square lands at x 320 and y 40.
		return new Rect()
		{
			width = width,
			height = height,
			x = (Screen.width - width) / 2,
			y = (Screen.height - height) / 2
		};
	}
	
	//CenterRectangle
	Rect CenterRectangle(Rect someRect)
	{
		// Keeps the size and only moves the rectangle to the centre; Rect is a struct, so the
		// caller's value is unchanged.
		someRect.x = (Screen.width - someRect.width) / 2;
		someRect.y = (Screen.height - someRect.height) / 2;
		
		return someRect;
	}
	
	
	/*
		OPTIONS
		!!!MainMenuWindowRect!!!
	*/
	
	//OptionsWindowFunc
	void OptionsWindowFunc(int windowID)
	{		
		GUILayout.Label(Texts.Menu(2), GUILayout.Height(buttonHeight));
		GUILayout.Space(gap);
		
		GUI.skin = selectionMenuSkin;
		
		// Volume and language are read only on the first options draw; later draws keep the
		// slider's value and the grid's choice.
		if(justStarted)
		{
			volume = PlayerPrefs.GetFloat("Volume");
			opt_langSelection = GameOptions.language == "EN" ? 1 : 0;
			
			justStarted = false;
		}
		
		opt_langSelection = GUILayout.SelectionGrid(opt_langSelection, new GUIContent[]{new GUIContent("CZ"), new GUIContent("EN")}, 2, GUILayout.Height(buttonHeight));
		
		GUI.skin = mainMenuSkin;
		
		GUILayout.Space(gap);
		GUILayout.Label(Texts.Menu(26), GUILayout.Height(buttonHeight));
		GUILayout.Space(gap);
		// The pre-slider value is kept so that GameOptions and the music are updated only on
		// frames where the slider moved.
		usedToBeVolume = volume;
		// The lower bound follows the current value, so a volume of 0.6 gives a minimum of 0.002.
		float newVolume = volume / 300;
		volume = GUILayout.HorizontalSlider(volume, newVolume, 1, GUILayout.Height(buttonHeight));
		if(usedToBeVolume != volume)
		{
			GameOptions.volume = volume;
			musicScript.UpdateVolume();
		}
		
		GUILayout.Space(gap);
		GUILayout.BeginHorizontal();
		GUILayout.Label(Texts.Menu(27), GUILayout.Height(buttonHeight), GUILayout.Height(buttonHeight));
		lowerQuality = GUILayout.Toggle(lowerQuality, string.Empty, GUILayout.Height(buttonHeight));
		GUILayout.EndHorizontal();
		
		GUILayout.Space(gap * 2);
		
		// Language and quality take effect only here, while volume has already gone live as the
		// slider moved.
		if(GUILayout.Button(Texts.Menu(3), GUILayout.Height(buttonHeight)))
		{
			audio.volume = GameOptions.volume;
			audio.Play();
			
			GameOptions.lower = lowerQuality;
			
			if(opt_langSelection == 0)
			{
				PlayerPrefs.SetString("Language", "CZ");
				GameOptions.language = "CZ";
			}
			if(opt_langSelection == 1)
			{
				PlayerPrefs.SetString("Language", "EN");
				GameOptions.language = "EN";
			}
			
			PlayerPrefs.SetFloat("Volume", volume);
			
			showOptions = false;
		}
		
		// A screen-sized rect makes the whole window act as a drag handle.
		GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
	}
	
	
	/*
		SAVE
	*/
	
	//SaveMenuWindowFunc
	void SaveMenuWindowFunc(int windowID)
	{
		GUILayout.BeginHorizontal();
		GUILayout.Label(Texts.Menu(31), GUILayout.Height(buttonHeight));
		savingName = GUILayout.TextField(savingName, GUILayout.Height(buttonHeight));
		GUILayout.EndHorizontal();

		GUILayout.Space(gap);
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(Texts.Menu(32), GUILayout.Height(buttonHeight));
		savingPass = GUILayout.PasswordField(savingPass, '*', GUILayout.Height(buttonHeight));
		GUILayout.EndHorizontal();

		GUILayout.Space(gap);
		
		if(GUILayout.Button(Texts.Menu(29), GUILayout.Height(buttonHeight)))
		{
			audio.Play();
			
			// Name and password each need at least seven characters; otherwise message 35 appears
			// below.
			if(savingName.Length > 6 && savingPass.Length > 6)
			{
				string currentUsedPlayer = currentPlayerName;
				float jumpHeight = PlayerPrefs.GetFloat(currentPlayerName + "_JumpHeight", 1);
				float speed = PlayerPrefs.GetFloat(currentPlayerName + "_Speed", 1);
				float batteryLife = PlayerPrefs.GetFloat(currentPlayerName + "_BatteryLife", 1);
				int backUpBattery = PlayerPrefs.GetInt(currentPlayerName + "_unlockedBackUpBattery", 0);
				int laser = PlayerPrefs.GetInt(currentPlayerName + "_unlockedLaser", 0);
				int shield = PlayerPrefs.GetInt(currentPlayerName + "_unlockedShield", 0);
				string color = PlayerPrefs.GetString(currentPlayerName + "_CurrentColor", "Normal");
				float score = PlayerPrefs.GetFloat(currentPlayerName + "_Score", 0);
				
				// This instance is passed along, and the result flags read below are public
				// fields.
				GetComponent<DatabaseSaving>().SaveData(savingName, savingPass, 
													currentUsedPlayer, 
													jumpHeight, 
													speed, 
													batteryLife, 
													backUpBattery,
													laser,
													shield,
													color,
													score,
													this);
				// clickedSave turns true at once because the coroutine runs up to its first yield
				// immediately.
				StartCoroutine(ReturnSaved());
			}
			else
			{
				savingIfAccepted = false;
			}
		}
		
		// A connection error takes priority; with neither flag set, the save counts as new and the
		// typed name is stored as the profile's last used name.
		if(clickedSave)
		{
			if(connectionError)
			{
				GUILayout.Space(gap);
				GUILayout.Label(Texts.Menu(30), GUILayout.Height(buttonHeight));
			}
			else if(!exists)
			{
				GUILayout.Space(gap);
				GUILayout.Label(Texts.Menu(33), GUILayout.Height(buttonHeight));
				
				// This runs on every GUI pass for the three seconds that clickedSave stays true.
				PlayerPrefs.SetString(currentPlayerName + "_LastUsedName", savingName);
				RefreshUsedName();
			}
			else
			{
				GUILayout.Space(gap);
				GUILayout.Label(Texts.Menu(34), GUILayout.Height(buttonHeight));
			}
		}
		
		if(!savingIfAccepted)
		{
			GUILayout.Space(gap);
			GUILayout.Label(Texts.Menu(35), GUILayout.Height(buttonHeight));
		}
		
		if(hasLastUsedName)
		{
			GUILayout.Space(gap);
			if(GUILayout.Button(Texts.Menu(36), GUILayout.Height(buttonHeight)))
			{
				audio.Play();
				
				showLastUsedName = true;
				StartCoroutine(HideLastUsedName());
			}
		}
		
		if(showLastUsedName)
		{
			GUILayout.Space(gap);
			GUILayout.Label(lastUsedName, GUILayout.Height(buttonHeight));
		}
	
		GUILayout.Space(gap);

		if(GUILayout.Button(Texts.Menu(3), GUILayout.Height(buttonHeight)))
		{
			audio.Play();
			
			showSave = false;
		}
		
		GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
	}
	
	
	/*
		COMMON
	*/
	
	//HideLastUsedName
	IEnumerator HideLastUsedName()
	{
		yield return new WaitForSeconds(3);
		
		showLastUsedName = false;
	}
	
	//ReturnSaved
	IEnumerator ReturnSaved()
	{
		// Resetting exists and connectionError as well means the next save request starts with no
		// error state.
		clickedSave = true;
		
		yield return new WaitForSeconds(3);
		
		clickedSave = false;
		
		exists = false;
		
		connectionError = false;
	}
	
	//MainMenuWindowFunc
	void MainMenuWindowFunc(int windowID)
	{	
		GUILayout.BeginHorizontal();
		// Typing changes only the in-memory name; it becomes the stored CurrentPlayer when play is
		// pressed.
		currentPlayerName = GUILayout.TextField(currentPlayerName, GUILayout.Height(buttonHeight));
		
		GUI.skin = changlePlayerSkin;
		if(GUILayout.Button(Texts.Menu(4), GUILayout.Height(buttonHeight), GUILayout.Width(buttonHeight + 10)))
		{
			audio.Play();
			
			showPlayerChanging = true;
		}
		
		GUI.skin = mainMenuSkin;
		GUILayout.EndHorizontal();
		
		GUILayout.Space(gap);
		
		if(GUILayout.Button(Texts.Menu(7), GUILayout.Height(buttonHeight)))
		{
			audio.Play();
			
			// Registers and seeds the name if it is new; this local flag shadows the exists field.
			bool exists = SaveNameToPlayerPrefs(currentPlayerName);
			
			if(!exists)
			{
				PlayerPrefs.SetInt("UnknownPlayer", 1);
			}
			
			Application.LoadLevel("LevelSelect");
			// Destroying the menu object ends this GUI once the level load has been requested.
			Destroy(this.gameObject);
		}
		
		GUILayout.Space(gap);

		if(GUILayout.Button(Texts.Menu(2), GUILayout.Height(buttonHeight)))
		{
			audio.Play();
			
			showOptions = true;
		}
		
		GUILayout.Space(gap);

		if(GUILayout.Button(Texts.Menu(5), GUILayout.Height(buttonHeight)))
		{
			audio.Play();
			
			Application.LoadLevel("LearningLevel");
		}
		
		GUILayout.Space(gap);
		
		if(GUILayout.Button(Texts.Menu(28), GUILayout.Height(buttonHeight)))
		{
			showSave = true;
			
			// Reloads the last used name, since the profile may have changed in the text field.
			RefreshUsedName();
			
			audio.Play();
		}
		
		GUILayout.Space(gap);

		if(GUILayout.Button(Texts.Menu(8), GUILayout.Height(buttonHeight)))
		{
			audio.Play();
			
			Application.Quit();
		}

		GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
	}
	
	
	/*
		ChangingPlayerWindowFunc
	*/
	
	//ChangingPlayerWindowFunc
	void ChangingPlayerWindowFunc(int windowID)
	{
		GUILayout.Label(Texts.Menu(9));
		
		// The list is read from PlayerPrefs again on every GUI pass, so a removal shows on the
		// next frame.
		string[] names = GetRegisteredPlayers();
		
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(RectWidth), GUILayout.Height(200));
		
		foreach(string name in names)
		{
			GUILayout.BeginVertical();
			
			GUILayout.BeginHorizontal();
			
			if(GUILayout.Button(name, GUILayout.Height(buttonHeight)))
			{
				audio.Play();
				
				currentPlayerName = name;
				showPlayerChanging = false;
			}
			
			if(GUILayout.Button("-", GUILayout.Height(buttonHeight), GUILayout.Width(buttonHeight)))
			{	
				audio.Play();
				
				RemovePlayer(name);
			}
			
			GUILayout.EndHorizontal();
			
			GUILayout.EndVertical();
		}

		GUILayout.EndScrollView();
		
		if(GUILayout.Button(Texts.Menu(3), GUILayout.Height(buttonHeight)))
		{
			audio.Play();
			
			showPlayerChanging = false;
		}
		
		GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
	}
	
	//GetRegisteredPlayers
	string[] GetRegisteredPlayers()
	{
		// Empty entries are dropped, so leading or doubled commas never yield blank names, and a
		// missing key gives an empty array.
		string names = PlayerPrefs.GetString("Names");
			
		string[] split = names.Split(new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries);
		
		return split;
	}
	
	//RemovePlayer
	void RemovePlayer(string name)
	{
		string names = PlayerPrefs.GetString("Names");
		
		// Padding with commas matches whole names only, so Bob does not hit Bobby. The single
		// leading pad makes the match index the name's start in the unpadded string: for
		// ",Ann,Bob", ",Bob," is found at 5, and removing three characters there leaves ",Ann,".
		int index = ("," + names + ",").IndexOf("," + name + ",");
		
		if(index >= 0)
		{
			names = names.Remove(index, name.Length);
		}
		
		PlayerPrefs.SetString("Names", names);
	
		RemoveOtherParameters(name);
	}
	
	//RemoveOtherParameters
	void RemoveOtherParameters(string name)
	{
		PlayerPrefs.DeleteKey(name + "_BatteryLife");
		PlayerPrefs.DeleteKey(name + "_CollectedFuel");
		PlayerPrefs.DeleteKey(name + "_CurrentPlanet");
		PlayerPrefs.DeleteKey(name + "_Distance");
		PlayerPrefs.DeleteKey(name + "_JumpHeight");
		PlayerPrefs.DeleteKey(name + "_Lives");
		PlayerPrefs.DeleteKey(name + "_RadarRange");
		PlayerPrefs.DeleteKey(name + "_Score");
		PlayerPrefs.DeleteKey(name + "_Speed");
		PlayerPrefs.DeleteKey(name + "_unlockedBackUpBattery");
		PlayerPrefs.DeleteKey(name + "_unlockedShield");
		PlayerPrefs.DeleteKey(name + "_unlockedLaser");
		
		string planets = PlayerPrefs.GetString(name + "_PlanetsDone", string.Empty);
		// Empty entries are kept, so an empty list still runs the loop once with an empty planet
		// name.
		string[] planetsSplit = planets.Split(new char[]{','}, System.StringSplitOptions.None);
		
		foreach(string planet in planetsSplit)
		{
			Debug.Log("(" + planet + ")");
			
			PlayerPrefs.DeleteKey(name + "_" + planet + "_tankCollected");
			PlayerPrefs.DeleteKey(name + "_" + planet);
		}
		
		PlayerPrefs.DeleteKey(name + "_PlanetsDone");
		
		// Clears the current profile when it is the one removed; Awake falls back only when the
		// key is missing, so an empty string remains a value.
		if(PlayerPrefs.GetString("CurrentPlayer") == name)
		{
			PlayerPrefs.SetString("CurrentPlayer", string.Empty);
		}
	}
	
	//SaveNameToPlayerPrefs
	bool SaveNameToPlayerPrefs(string name)
	{
		bool exists = false;

		// This is stored before the check, so both new and existing names become current.
		PlayerPrefs.SetString("CurrentPlayer", name);
		
		string[] names = GetRegisteredPlayers();
		
		foreach(string iterName in names)
		{
			// Returns as soon as a match is found, leaving the existing profile's keys untouched.
			if(iterName == name)
			{
				exists = true;
				
				return exists;
			}
		}
		
		if(!exists)
		{
			string all = PlayerPrefs.GetString("Names");
			
			// Each name is appended with a leading comma, so the first one gives ",Ann".
			all = all + "," + name;
			
			PlayerPrefs.SetString("Names", all);
			
			// Seeds a new profile with zero fuel and score, three lives, no finished planets and
			// base stats of 1.
			PlayerPrefs.SetInt(name + "_CollectedFuel", 0);
			PlayerPrefs.SetFloat(name + "_Score", 0);
			PlayerPrefs.SetString(name + "_CurrentPlanet", "Pxipb Livytrap");
			PlayerPrefs.SetFloat(name + "_Lives", 3);
			PlayerPrefs.SetString(name + "_PlanetsDone", string.Empty);
			
			PlayerPrefs.SetFloat(name + "_JumpHeight", 1);
			PlayerPrefs.SetFloat(name + "_Speed", 1);
			PlayerPrefs.SetFloat(name + "_BatteryLife", 1);
		}
		
		return exists;
	}
}
