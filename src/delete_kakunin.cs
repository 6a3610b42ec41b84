/*
 * Steps a confirmation panel through Animator bools: d_kaku sets open, delyesN sets the open bool
 * numbered N+1, and delquit clears all six, each playing sideSE. OpenFalse clears the same bools,
 * then erases every PlayerPrefs key, including the equiped, kasas and allcoin values the shop
 * scripts keep, and sets allstatics.reset.
 */
using UnityEngine;

public class delete_kakunin : MonoBehaviour {

	private Animator animator;
	public AudioSource sideSE;
	// Use this for initialization
	void Start () {
			animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("d_kaku")){
			animator.SetBool("open",true);
			sideSE.PlayOneShot (sideSE.clip);
		}
		//デリート
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("delyes0")) {
			animator.SetBool("open1",true);
			sideSE.PlayOneShot(sideSE.clip);

		}
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("delyes1")) {
			animator.SetBool("open2",true);
			sideSE.PlayOneShot(sideSE.clip);

		}
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("delyes2")) {
			animator.SetBool("open3",true);
			sideSE.PlayOneShot(sideSE.clip);

		}
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("delyes3")) {
			animator.SetBool("open4",true);
			sideSE.PlayOneShot(sideSE.clip);

		}
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("delyes4")) {
			animator.SetBool("open5",true);
			sideSE.PlayOneShot(sideSE.clip);

		}


		// Clearing every bool, not only open, returns the panel from whichever step it reached.
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("delquit")) {
			animator.SetBool("open",false);
			animator.SetBool("open1",false);
			animator.SetBool("open2",false);
			animator.SetBool("open3",false);
			animator.SetBool("open4",false);
			animator.SetBool("open5",false);
			sideSE.PlayOneShot(sideSE.clip);

		}
	}

	void OpenFalse(){
		animator.SetBool("open",false);
		animator.SetBool("open1",false);
		animator.SetBool("open2",false);
		animator.SetBool("open3",false);
		animator.SetBool("open4",false);
		animator.SetBool("open5",false);
		// DeleteAll wipes every saved key, so buy_action's next Start sees no owned slots except
		// slot 0, which it re-marks itself.
		PlayerPrefs.DeleteAll ();
		allstatics.reset = true;
	}
}
