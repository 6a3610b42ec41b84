/*
 * Each physics step, puts this layer at height 78 plus 0.35 of the camera's height.
 */
using UnityEngine;

public class back3 : MonoBehaviour {
	public GameObject cam;
	void FixedUpdate () {
		if(transform.position.y < 0)
		{
			transform.position=new Vector3(0f,78f,0f);
		}
		transform.position=new Vector3(0,78+cam.transform.position.y*0.35f,0f);
	}
}
