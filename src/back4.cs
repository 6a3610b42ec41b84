/*
 * Each physics step, puts this layer at height 79 plus 0.37 of the camera's height.
 */
using UnityEngine;

public class back4 : MonoBehaviour {
	public GameObject cam;
	void FixedUpdate () {
		if(transform.position.y < 0)
		{
			transform.position=new Vector3(0f,79f,0f);
		}
		transform.position=new Vector3(0,79+cam.transform.position.y*0.37f,0f);
	}
}
