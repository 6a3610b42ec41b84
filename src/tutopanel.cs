/*
 * Plays the tutorial panel's close animation and sound when the close_tuto button is released, and
 * destroys the panel in AnimationOwari.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class tutopanel : MonoBehaviour {
			public AudioSource sound01;
			Animator animator;

	void Start () {
		animator = GetComponent(typeof(Animator)) as Animator;
	}
	
	void Update () {
			if(CrossPlatformInputManager.GetButtonUp("close_tuto")){
				animator.SetBool("close", true);
				sound01.PlayOneShot(sound01.clip);
			}
	}

			/// <summary>
			/// Removes the panel only when called; the close animation set in Update keeps playing
			/// until then.
			/// </summary>
			void AnimationOwari(){
				Destroy(gameObject);	// オブジェクトを破棄
			}
}
