/*
 * Follows the camera like back8, except that the vertical offset saisyo is set to half the
 * camera's height on enable and again at Start.
 */
using UnityEngine;

public class back_laster : MonoBehaviour {
	private Rigidbody2D rigid2D;
	//下のfloatは水平方向の速度
	public GameObject cam;
	public GameObject player;
	public float xspeed;
	public float yspeed;
	public float saisyo;

	// Use this for initialization
	void OnEnable() {
		rigid2D = GetComponent<Rigidbody2D>();
		saisyo=cam.transform.position.y/2;	
	}

	void Start()
	{
		saisyo=cam.transform.position.y/2;
	}

	void FixedUpdate () {
		transform.position=new Vector3(cam.transform.position.x*xspeed,saisyo+cam.transform.position.y*yspeed,0);
	}
}
