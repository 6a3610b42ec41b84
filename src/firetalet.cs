/*
 * Moves an enemy that holds a set distance from the player. Every cycle it stops, opens the
 * counter window for 0.6 seconds and fires one pooled bullet. It then stays still for another
 * second before moving again. Hits from "kasa" or "kasabullet" stop the cycle and go to
 * enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class firetalet : MonoBehaviour {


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
		// Repeated from Start because OnEnable runs first on the first activation and on every
		// reuse from the pool.
		enemy = GetComponent<enemy> ();


		enemy.CounterStopAct ();
		// Cleared here so a reused instance starts moving even if it was disabled during the still
		// phase.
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
			// At or inside hani it backs away; beyond it, it approaches.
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
			move = false;
			yield return new WaitForSeconds (0.6f);

			enemy.CounterStopAct ();

			//現在座標に取得位置に弾を発射
			ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);

			// Stays still for 1 second after the shot before moving again; the full cycle is 0.6 +
			// 1 + 2.4 = 4 seconds.
			yield return new WaitForSeconds (1f);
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
