/*
 * Drives a turret enemy placed relative to its parent: each frame it faces the player and keeps
 * its Z angle within one half-turn, chosen by which side of x = 0 the moto object is on. The fire
 * coroutine repeats a cycle: it opens the counter window on the shared enemy component, fires one
 * pooled bullet, closes the window and waits a random time. A hit from "kasa" or "kasabullet"
 * stops firing and hands the hit to enemy.BurstTrriger. It then turns physics on so the push from
 * enemy.Burst can move it.
 */
using UnityEngine;
using System.Collections;

public class bt_yoko : MonoBehaviour {


	public Transform player;

	public GameObject bullet;

	public float speed;

	private enemy enemy;
	private Rigidbody2D rigid2d;

	private float z_angle;

	private float waitime;

	private int muki;

	public GameObject moto;


	void OnEnable(){
		rigid2d = GetComponent<Rigidbody2D>();
		enemy = GetComponent<enemy> ();

		// Starts with the counter window closed, so a hit before the first cycle scores no counter
		// bonus.
		enemy.CounterStopAct ();

		StartCoroutine ("fire");


		player = GameObject.FindGameObjectWithTag ("Player").transform;



		// Snaps onto the parent's origin each time the object is enabled, because it is placed by
		// its local position.
		transform.localPosition = new Vector3(0f,0f,0f);


		//マディルの向き
		if(moto.transform.position.x <= 0f){
			
			// A moto X of 0 or less gives muki 1, clamped to 0–180 degrees. Otherwise muki is 0,
			// it is clamped to 180–360 degrees and its scale is reset to (1,1,1).
			muki = 1;
		}else {
			muki = 0;
			transform.localScale = new Vector3(1f,1f,1f); 
		}

		// Kinematic, so physics cannot move it until it is hit.
		rigid2d.isKinematic = true;
	}

	void Update () {

		//角度取得
		z_angle = transform.localEulerAngles.z;






		//プレイヤーの方向を向く
		if(muki >= 1){

			transform.LookAt2D (player, Vector2.up);
		} else {

			transform.LookAt2D (player, Vector2.up);

		}

		//角度の移動限界

		Movelimit ();
	}
	void FixedUpdate(){

		enemy.Burst ();

	}

	IEnumerator fire(){
		
		while (true) {

			// The int overload of Random.Range excludes the upper bound, so the pause is 1, 2 or 3
			// seconds.
			waitime = Random.Range (1, 4);


			//現在座標に取得位置に弾を発射
			enemy.CounterStartAct ();
			yield return new WaitForSeconds (0.5f);

			// Runs once, so each cycle fires one bullet.
			for(int i = 1; i <= 1; i++){
				ObjectPool.instance.GetGameObject( bullet, transform.position, transform.rotation);
				yield return new WaitForSeconds (0.1f * 1f);

			}

			enemy.CounterStopAct ();
			yield return new WaitForSeconds (waitime);
		}
	}

	void OnTriggerEnter2D (Collider2D c) {


		if(c.gameObject.tag == "kasa") {

			StopCoroutine ("fire");
			enemy.BurstTrriger (c);
			// Turning kinematic off lets the force applied by enemy.Burst in FixedUpdate move the
			// body.
			rigid2d.isKinematic = false;

		} else if (c.gameObject.tag == "kasabullet") {
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);
			rigid2d.isKinematic = false;

		}



	} 

	void Movelimit(){

		//左右の角度制限

		Vector3 r = transform.eulerAngles;

		if(muki >= 1){

			// For example, with muki 1 a Z of 200 becomes 180, and with muki 0 a Z of 10 becomes
			// 180.
			r.z = Mathf.Clamp (r.z, 0f, 180f);
		}else {

			r.z = Mathf.Clamp (r.z, 180f, 360f);
		}
		transform.eulerAngles = r;
	}

}
