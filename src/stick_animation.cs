/*
 * Copies the mouse position into the shared static screenPos every frame. It sets the Animator's
 * "active" flag while Jump is held. StartPosition records the same position when called from
 * outside.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class stick_animation : MonoBehaviour {

	private Animator animator;

	public static Vector3 screenPos;

	void Start () {
		this.animator = this.GetComponent (typeof(Animator)) as Animator;
	}

	void Update (){

		screenPos = Input.mousePosition;

		if (CrossPlatformInputManager.GetButtonDown ("Jump")) {
			this.animator.SetBool("active",true);
			
		}
		if (CrossPlatformInputManager.GetButtonUp("Jump")){
			this.animator.SetBool("active",false);
			
		}
	}
	
	public void StartPosition() {
		screenPos = Input.mousePosition;
	}
}
