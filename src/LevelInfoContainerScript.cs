using System.Collections;
using UnityEngine;

/// <summary>
/// The level's data and its end: once the goal is met the planet is saved as done with the score
/// and any fuel tank, the ship departs, and the star map loads (after the last story level, the
/// ending, with the player kept).
/// </summary>
public class LevelInfoContainerScript : MonoBehaviour {
	private const int lastStoryLevel = 21;
	private const float radarRangePerTank = 5;

	public int lvlIndex;
	public string planetName;
	public int maxLvlScore;
	// The ship parts and fuel tanks in the level.
	public int shipParts;
	public float gravity = 9.81f;
	public DepartureScript departure;
	public float departureTime = 3;
	[HideInInspector]
	public bool tankCollected;
	private bool ending;

	void Awake () {
		foreach (GameObject player in GameObject.FindGameObjectsWithTag("Player")) {
			player.GetComponent<StatsScript>().SetNewLevelInfoContainer(this);
		}
	}

	public Vector3 GetGravity () {
		return new Vector3(0, -gravity, 0);
	}

	public void RequestLevelEnd (int scored) {
		if (scored >= maxLvlScore) {
			StartCoroutine(EndLevel());
		}
	}

	public void TryToOpenWayOut (bool goalMet) {
		if (!goalMet) {
			shipParts--;
		}
		if (goalMet || shipParts <= 0) {
			StartCoroutine(EndLevel());
		}
	}

	IEnumerator EndLevel () {
		if (ending) {
			yield break;
		}
		ending = true;
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		string playerName = PlayerPrefs.GetString("CurrentPlayer");
		string done = PlayerPrefs.GetString(playerName + "_PlanetsDone");
		if (System.Array.IndexOf(done.Split(','), planetName) < 0) {
			PlayerPrefs.SetString(playerName + "_PlanetsDone", done + "," + planetName);
		}
		PlayerPrefs.SetFloat(playerName + "_Score", player.GetComponent<StatsScript>().Score);
		if (tankCollected && !PlayerPrefs.HasKey(playerName + "_" + planetName + "_tankCollected")) {
			PlayerPrefs.SetInt(playerName + "_" + planetName + "_tankCollected", 1);
			PlayerPrefs.SetInt(playerName + "_CollectedFuel", PlayerPrefs.GetInt(playerName + "_CollectedFuel") + 1);
			float range = PlayerPrefs.GetFloat(playerName + "_RadarRange", PlayerLoadedInfoScript.defaultRadarRange);
			PlayerPrefs.SetFloat(playerName + "_RadarRange", range + radarRangePerTank);
		}
		departure.Activate();
		departure.Departure();
		yield return new WaitForSeconds(departureTime);
		if (lvlIndex < lastStoryLevel) {
			Destroy(player);
			Application.LoadLevel("LevelSelect");
		}
		else {
			Application.LoadLevel("Ending");
		}
	}
}
