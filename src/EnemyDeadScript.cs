/*
 * Its Start and Update methods are empty, so this component does nothing.
 */
using UnityEngine;

public class EnemyDeadScript : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
