/*
 * Each physics step, sets this object's position from the camera's: x is scaled by xspeed, and y
 * is scaled by yspeed and offset by saisyo.
 */
using UnityEngine;

public class back8 : MonoBehaviour {
	private Rigidbody2D rigid2D;
	//下のfloatは水平方向の速度
	public GameObject cam;
	public GameObject player;
	public float xspeed;
	public float yspeed;
	public float saisyo;

	// Use this for initialization
	void Start () {
		rigid2D = GetComponent<Rigidbody2D>();
	}
	
	void FixedUpdate () {
		transform.position=new Vector3(cam.transform.position.x*xspeed,saisyo+cam.transform.position.y*yspeed,0);
	}
}
