/*
 * Keeps a static reference to the most recently awakened instance, so any code can play a one-shot
 * clip through its AudioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	private static SoundManager instance;
	private AudioSource audioSource;

	void Awake(){
		instance = this;
		audioSource = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static SoundManager GetInstance(){
		return instance;
	}

	public void PlayClip(AudioClip clip){
		audioSource.PlayOneShot (clip);
	}

	/// <summary>
	/// A SoundManager must have run Awake first, or instance is still null.
	/// </summary>
	public static void Play(AudioClip clip){
		GetInstance ().PlayClip (clip);

	}


}
