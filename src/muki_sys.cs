/*
 * Mirrors the x scale of 4 when enabled right of x = 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class muki_sys : MonoBehaviour {

	void OnEnable () {
		if(transform.position.x <= 0){
			transform.localScale = new Vector3(4,4,1);
		}else{
			transform.localScale = new Vector3(-4,4,1);
		}
	}


	void Update () {

	}



}
