/*
 * Sets this object's audio source volume from GameOptions.volume once, at start.
 */
using UnityEngine;

public class AudioChanger : MonoBehaviour {

	void Start () {
		audio.volume = GameOptions.volume;
	}
}
