/*
 * Toggles the Animator's caution bool: a back release sets it and a modoranai release clears it,
 * each playing sound01 once.
 */
using UnityEngine;

public class caution_panel : MonoBehaviour {

	public AudioSource sound01;
	private Animator animator;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();

	}

	// Update is called once per frame
	void Update () {
	if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("back")){
			sound01.PlayOneShot(sound01.clip);
			animator.SetBool("caution",true);

		
}
	if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("menu")){
			
		}
		
		if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("modoranai")){
			animator.SetBool("caution",false);
			sound01.PlayOneShot(sound01.clip);
		}
	}
}
