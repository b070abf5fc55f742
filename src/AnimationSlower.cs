/*
 * Slows the clip "TextsAnim" on this object's animation to 30% speed at start.
 */
using UnityEngine;

public class AnimationSlower : MonoBehaviour {
	void Start () {
		animation["TextsAnim"].speed = 0.3f;
	}
}
