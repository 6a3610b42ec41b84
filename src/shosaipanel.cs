using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class shosaipanel : MonoBehaviour {
	public AudioSource sound01;
	public GameObject ware;
	Animator animator;
	// Use this for initialization
	void Start () {
		animator = GetComponent (typeof(Animator)) as Animator;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// GetButtonUp fires once on release; the panel is hidden only when the close animation
		// calls AnimationOwari.
		if (CrossPlatformInputManager.GetButtonUp ("quiter")) {
		
			animator.SetBool ("close", true);
			sound01.PlayOneShot (sound01.clip);
		}
	
	}
	/// <summary>
	/// Animation event at the end of the close animation.
	/// </summary>
	void AnimationOwari(){
		ware.SetActive (false);
	}
}
