using UnityEngine;

/// <summary>
/// An energy station: the battery of a player standing in it charges.
/// </summary>
public class EnergyStationScript : MonoBehaviour {
	void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			c.transform.FindChild("Constraint").GetComponent<DiscControlScript>().ImCharging();
		}
	}

	void OnTriggerExit (Collider c) {
		if (c.tag == "Player") {
			c.transform.FindChild("Constraint").GetComponent<DiscControlScript>().ImChargingNoMore();
		}
	}
}
