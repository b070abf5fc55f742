using UnityEngine;

/// <summary>
/// The jukebox: plays its tracks, switched forward or back from the pause menus, at the option volume.
/// </summary>
public class MusicScript : MonoBehaviour {
	public AudioClip[] tracks;
	private int current;

	void Start () {
		UpdateVolume();
		Play();
	}

	public void SwitchTrack (bool next) {
		current = (current + (next ? 1 : tracks.Length - 1)) % tracks.Length;
		Play();
	}

	public void UpdateVolume () {
		audio.volume = GameOptions.volume;
	}

	void Play () {
		audio.clip = tracks[current];
		audio.Play();
	}
}
