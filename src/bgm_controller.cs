/*
 * Switches background music from shared state. The over track plays once timegage hits 0, and the
 * stage tracks change as takasa passes 1500, 2000 and 2800. The music also ducks for the awaking
 * prompt. Each switch is guarded by a bool so it fires once. The object's own AudioSource volume
 * is recomputed every frame while time runs.
 */
using System.Collections;
using UnityEngine;
using CrossPlatformInput = UnitySampleAssets.CrossPlatformInput;

public class bgm_controller : MonoBehaviour {

	private AudioSource audio;


	public AudioSource mainbgm;
	public AudioSource overbgm;
	public AudioSource awakebgm;
	public AudioSource taikikenbgm;
	public AudioSource utyubgm;
	public AudioSource tukibgm;

	private float val;

	private bool over = true;
	private bool awak = true;
	private bool taiki = true;
	private bool utyu = true;
	private bool tuki = true;


	void Start () {
		this.audio = GetComponent<AudioSource> ();
		over = true;
		val = 1f;
	}

	void Update () {
		if (CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("menu")) {
			// val stays at 0.1 from then on, so the running volume becomes 0.1 × (1 + bgmmax).
			val = 0.1f;
		}


		if (CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("stop")) {
			this.audio.volume = 0.3f * (1 + allstatics.bgmmax);
		}
		if (CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("resume")) {
			this.audio.volume = 1f * (1 + allstatics.bgmmax);
		}
		// While time runs, this overwrites the stop and resume volumes set above in the same
		// frame, so those only hold while paused.
		if (Time.timeScale > 0) {
			this.audio.volume = 1f * val * (1 + allstatics.bgmmax);
		}


		// Stops the stage tracks at once; overbgm starts one second later in Over.
		if (allstatics.timegage <= 0 && over == true) {
			for (int a = 1; a <= 1; a++) {
				StartCoroutine("Over");
				mainbgm.Stop();
				taikikenbgm.Stop();
				utyubgm.Stop();
				tukibgm.Stop();

			}
		}

		// taiki is cleared here and not only in the coroutine, so this branch starts Taiki once.
		if (allstatics.takasa >= 1500 && allstatics.takasa < 1999 && taiki == true) {
			for (int a = 1; a <= 1; a++) {
				StartCoroutine("Taiki");
				mainbgm.Stop();
				taiki = false;

			}
		}

		if (allstatics.takasa >= 2000 && allstatics.takasa < 2800 && utyu == true ) {
			for (int a = 1; a <= 1; a++) {
				StartCoroutine("Utyu");
				taikikenbgm.Stop();
				utyu = false;

			}
		}
		if (allstatics.takasa >= 2800 && allstatics.takasa < 3500 && tuki == true ) {
			for (int a = 1; a <= 1; a++) {
				StartCoroutine("Tuki");
				utyubgm.Stop();
				tuki = false;

			}
		}
		// Reacts to the prompt set by awkesystem. It plays awakebgm once and mutes the four stage
		// tracks by volume instead of stopping them.
		if (allstatics.awaking == true && Time.timeScale == 0 && awak == true) {

			this.audio.volume = 0.2f * (1 + allstatics.bgmmax);

			awakebgm.PlayOneShot(awakebgm.clip);

			mainbgm.volume = 0f;
			taikikenbgm.volume = 0f;
			utyubgm.volume = 0f;
			tukibgm.volume = 0f;
			awak = false;
		}
		// && binds tighter than ||, so "conte" stops the prompt music only when allcoin covers
		// nedan, while "doga" and "noconte" always stop it.
		if (CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("conte") && allstatics.allcoin >= allstatics.nedan || CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("doga") || CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("noconte")) {
			awakebgm.Stop();
		}
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so the wait stalls while timeScale is 0. over is cleared
	/// only after the wait.
	/// </summary>
	private IEnumerator Over () {
		
		for (int a = 1; a <= 1; a++) {
			yield return new WaitForSeconds(1);
			overbgm.Play();
			over = false;
			StopCoroutine("Over");
		}
	}

	private IEnumerator Taiki () {
		
		for (int a = 1; a <= 1; a++) {
			yield return new WaitForSeconds(1);
			taikikenbgm.Play();
			taiki = false;
			StopCoroutine("Taiki");
		}
	}

	private IEnumerator Utyu () {
		
		for (int a = 1; a <= 1; a++) {
			yield return new WaitForSeconds(1);
			utyubgm.Play();
			utyu = false;
			StopCoroutine("Utyu");
		}
	}
	private IEnumerator Tuki () {
		
		for (int a = 1; a <= 1; a++) {
			// The moon track waits 8 seconds instead of 1 before playing.
			yield return new WaitForSeconds(8);
			tukibgm.Play();
			tuki = false;
			StopCoroutine("Tuki");
		}
	}
}
