using UnityEngine;

/// <summary>
/// Switches on the objects it holds when a player goes through its teleport.
/// </summary>
public class TeleportAddonScript : MonoBehaviour {
	public GameObject[] objectsToActivate;

	public void ActivateAddon (GameObject player) {
		foreach (GameObject o in objectsToActivate) {
			o.SetActive(true);
		}
	}
}
