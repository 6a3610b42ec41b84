/*
 * Sets the menu AudioSource volume to 1 + bgmmax every frame, so the music follows the setting
 * live.
 */
using UnityEngine;

public class menubgm_controller : MonoBehaviour {
	
	private AudioSource audio;

	void Start () {
		this.audio = GetComponent<AudioSource> ();
	}
	
	void Update () {
		this.audio.volume = 1 * (1 + allstatics.bgmmax);

	}
}
