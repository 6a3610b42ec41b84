/*
 * Slides a shop panel open or closed from the "shop" and "shopclose" buttons, playing a sound for
 * each. Every frame it also writes the name of the equipped item, chosen by allstatics.eq_num,
 * into a UI text.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
public class shop_panel : MonoBehaviour {
	Animator animator;
	public AudioSource sideSE;
	public AudioSource closeSE;
	public UnityEngine.UI.Text kasaname;
		public UnityEngine.UI.Text kasaname_fra;
		string m;

	void Start () {
		// Clears the shared xcoin flag each time this panel starts.
		allstatics.xcoin = false;
		animator = GetComponent(typeof(Animator)) as Animator;
	}

	void Update () {
			// GetButtonUp fires once on release, so the animator bool is set and the sound plays
			// once per press rather than on every frame the button is held.
			if(CrossPlatformInputManager.GetButtonUp("shop")){
				animator.SetBool("open",true);
				sideSE.PlayOneShot(sideSE.clip);
			}

			if(CrossPlatformInputManager.GetButtonUp("shopclose")){
				animator.SetBool("open",false);
				closeSE.PlayOneShot(closeSE.clip);
			}

// Maps eq_num 0 to 22 onto a name. Any other value leaves m as it was last frame, or null if no
// listed value has been seen yet.
if (allstatics.eq_num == 0){
				m="np-001";
}else if(allstatics.eq_num == 1){
				m="bangasa";
}else if(allstatics.eq_num == 2){
				m="compact";
}else if(allstatics.eq_num == 3){
				m="long";
}else if(allstatics.eq_num == 4){
				m="jet";
}else if(allstatics.eq_num == 5){
				m="denchi";
}else if(allstatics.eq_num == 6){
				m="kusuri";
}else if(allstatics.eq_num == 7){
				m="peach";
}else if(allstatics.eq_num == 8){
				m="charger";
}else if(allstatics.eq_num == 9){
				m="adapter";
}else if(allstatics.eq_num == 10){
				m="flail";
}else if(allstatics.eq_num == 11){
				m="mikaduki";
}else if(allstatics.eq_num == 12){
				m="omori";
}else if(allstatics.eq_num == 13){
				m="np-2000";
}else if(allstatics.eq_num == 14){
				m="beam";
}else if(allstatics.eq_num == 15){
				m="needle";
}else if(allstatics.eq_num == 16){
				m="negi";
}else if(allstatics.eq_num == 17){
				m="yari";
}else if(allstatics.eq_num == 18){
				m="star";
}else if(allstatics.eq_num == 19){
				m="prottype";
}else if(allstatics.eq_num == 20){
				m="magnet";
}else if(allstatics.eq_num == 21){
				m="maosama";
}else if(allstatics.eq_num == 22){
				m="0015wq!";
}

// Rewritten every frame, so a change to eq_num made elsewhere shows on the next Update.
kasaname.text = m;
		}
}
