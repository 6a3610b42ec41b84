using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Sets the animator's "close" flag when "close_cre" is released; nothing here sets it back.
/// </summary>
public class cre_panel : MonoBehaviour {

	private Animator animator;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	
	void Update () {
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("close_cre")) {
			animator.SetBool("close",true);


		}
	}
}
