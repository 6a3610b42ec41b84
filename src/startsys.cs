/*
 * Handles title-screen input: the start and menu buttons set animator flags and play a sound, and
 * while allstatics.reset is true the menu flag is forced on every frame. FadeGame and FadeMenu
 * load the matching scene and then clear the flag.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class startsys : MonoBehaviour
{
	public AudioSource sound01;
	Animator animator;
	// Use this for initialization
	void Start ()
	{
		animator = GetComponent (typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (CrossPlatformInputManager.GetButtonUp ("start")) {
			animator.SetBool ("game", true);
			sound01.PlayOneShot (sound01.clip);
		}
		if (CrossPlatformInputManager.GetButtonUp ("menu")) {
			animator.SetBool ("menu", true);
			sound01.PlayOneShot (sound01.clip);
		}
		if (allstatics.reset) {
			animator.SetBool ("menu", true);
		}
	}
	void FadeGame ()
	{
		Application.LoadLevel ("game");
		animator.SetBool ("game", false);
	}
	
	void FadeMenu ()
	{
		Application.LoadLevel ("menu");
		animator.SetBool ("menu", false);
	}
	
}
