/*
 * Each physics step, puts this layer at height 79 plus 0.4 of the camera's height.
 */
using UnityEngine;

public class back6 : MonoBehaviour {

	public GameObject cam;
	void FixedUpdate () {
		if(transform.position.y < 0)
		{
			transform.position=new Vector3(0f,79f,0f);
		}
		transform.position=new Vector3(0,79+cam.transform.position.y*0.4f,0f);
	}
}
