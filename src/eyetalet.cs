/*
 * Moves an enemy that holds a set distance from the player. During each attack it stops, opens the
 * counter window for 0.6 seconds, then fires five rotating fans of seven pooled bullets. The move
 * flag ties movement in Update to the fire coroutine. A hit from "kasa" or "kasabullet" stops the
 * coroutine and goes to enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class eyetalet : MonoBehaviour {


	public Transform player;


	public GameObject bullet;

	public float speed;

	private float kyori;

	public float hani;

	private bool move;

	private enemy enemy;
	void Start(){
		enemy = GetComponent<enemy> ();

		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void OnEnable(){
		// Fetched here as well as in Start, because OnEnable runs before Start when the object
		// first appears.
		enemy = GetComponent<enemy> ();


		enemy.CounterStopAct ();
		move = true;
		StartCoroutine ("fire");
	}

	void Update () {



		var lookAtXY = player.position;

		//プレイヤーの方向ベクトル（正規化済み）を取得
		Vector3 direction = lookAtXY - transform.position;
		direction = direction.normalized;

		kyori = Vector3.Distance (lookAtXY,transform.position);

		if (move) {
			if (kyori <= hani) {
			
				transform.position = transform.position - (direction * speed * Time.deltaTime);
			} else {
				transform.position = transform.position + (direction * speed * Time.deltaTime);
			}
		}
	}
	void FixedUpdate(){

		enemy.Burst ();

	}

	IEnumerator fire(){
		while (true) {



			enemy.CounterStartAct ();
			// Holds still through the warning window and the whole volley.
			move = false;
			yield return new WaitForSeconds (0.6f);

			enemy.CounterStopAct ();

			for (int i = 1; i <= 5; i++) {

				for (int i2 = 0; i2 <= 6; i2++) {

					// Wave 1 gives -60, 0, 60 … 300 degrees. Each later wave turns the fan by 20
					// degrees, so wave 5 starts at 20.
					int roka = i2 * 60 - 60 + (i* 20 - 20);

					//現在座標に取得位置に弾を発射
					ObjectPool.instance.GetGameObject (bullet, transform.position, Quaternion.Euler(0,0,roka));
				}
				yield return new WaitForSeconds (0.2f);

			}

			// Movement resumes only after all five waves (1 second), then the next cycle starts
			// 2.4 seconds later.
			move = true;

			yield return new WaitForSeconds (2.4f);
		}
	}


	void OnTriggerEnter2D (Collider2D c) {

		if(c.gameObject.tag == "kasa") {
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);

		} else if (c.gameObject.tag == "kasabullet") {
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);

		}
		
	} 

}
