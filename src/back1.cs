/*
 * Each physics step, puts this layer at height 35 plus a quarter of the camera's height.
 */
using UnityEngine;

public class back1 : MonoBehaviour {
	public GameObject cam;

	void FixedUpdate () {
		if(transform.position.y < 0)
		{
			transform.position=new Vector3(0f,35f,0f);
		}
		transform.position=new Vector3(0,35+cam.transform.position.y*0.25f,0f);
	}
}
