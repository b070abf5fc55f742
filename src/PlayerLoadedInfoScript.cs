using UnityEngine;

/// <summary>
/// The current player's place on the star map: the planet the ship is at, its radar range and the
/// planets done, as MainMenuScript and LevelInfoContainerScript store them.
/// </summary>
public class PlayerLoadedInfoScript : MonoBehaviour {
	// Reaches the neighbours of the start planet.
	public const float defaultRadarRange = 15;

	[HideInInspector]
	public string currentPlanet;
	[HideInInspector]
	public float radarRange;
	[HideInInspector]
	public bool lockMoving;
	private string playerName;

	void Awake () {
		playerName = PlayerPrefs.GetString("CurrentPlayer");
		currentPlanet = PlayerPrefs.GetString(playerName + "_CurrentPlanet", "Pxipb Livytrap");
		radarRange = PlayerPrefs.GetFloat(playerName + "_RadarRange", defaultRadarRange);
	}

	void Start () {
		// The ship waits at the current planet.
		Transform ship = GameObject.FindGameObjectWithTag("PlayerMiniature").transform;
		Vector3 planet = GameObject.Find(currentPlanet).transform.position;
		ship.position = new Vector3(planet.x, planet.y, ship.position.z);
	}

	public bool SetNewPlanet (string planet) {
		currentPlanet = planet;
		PlayerPrefs.SetString(playerName + "_CurrentPlanet", planet);
		return GetIfPlanetIsDone(planet);
	}

	public bool GetIfPlanetIsDone (string planet) {
		return System.Array.IndexOf(PlayerPrefs.GetString(playerName + "_PlanetsDone").Split(','), planet) >= 0;
	}
}
