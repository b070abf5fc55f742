/*
 * Gives each brick a random texture offset, applied to both the main and bump maps so they stay
 * aligned.
 */
using UnityEngine;

public class BrickScript : MonoBehaviour {

	void Start () {
		float offsetX = Random.Range(0f, 1f);
		float offsetY = Random.Range(0f, 1f);
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(offsetX,offsetY));
		renderer.material.SetTextureOffset ("_BumpMap", new Vector2(offsetX,offsetY));

	}
}
