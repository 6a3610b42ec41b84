/*
 * Pins this object to the Player-tagged object's local position plus offset, updated in
 * LateUpdate, and destroys it when timegage runs out.
 */
using UnityEngine;

public class haika_track : MonoBehaviour {
	
	public GameObject kasako;

	public Vector3 offset;

	void  OnEnable (){
		kasako = GameObject.FindWithTag ("Player");

		updatePostion ();
	}
	
	void  LateUpdate (){
		updatePostion ();
	}
	
	void  updatePostion (){
			Vector3 playerPosition = kasako.transform.localPosition;

			transform.localPosition = (playerPosition + offset);
	}
	
	void Update () {
		if (allstatics.timegage <= 0f){
			Destroy (gameObject);
		}
	}
}
