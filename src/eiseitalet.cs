/*
 * Moves an enemy that keeps a set distance from the player while facing them: it backs away when
 * within hani and closes in when farther off. Every four seconds it opens the counter window for
 * 0.6 seconds, then fires a burst of ten pooled bullets. Hits from "kasa" or "kasabullet" stop the
 * burst and go to enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class eiseitalet : MonoBehaviour {


	public Transform player;


	public GameObject bullet;

	public float speed;


	public Vector3 playerPos;
	public Vector3 direction;

	private int moveon;

	private enemy enemy;
	private float kyori;

	public float hani;

	void OnEnable(){

		enemy = GetComponent<enemy> ();

		enemy.CounterStopAct ();

		StartCoroutine ("fire");

		player = GameObject.FindGameObjectWithTag ("Player").transform;

	}

	void Update () {

		transform.LookAt2D (player, Vector2.up);

		playerPos = player.position;
		direction = playerPos - transform.position;
		direction = direction.normalized;

		kyori = Vector3.Distance (playerPos,transform.position);

		// At exactly hani it retreats, so it hovers about that distance away and jitters across
		// the boundary.
		if (kyori <= hani) {
			
			transform.position = transform.position - (direction * speed * Time.deltaTime);
		} else {
			transform.position = transform.position + (direction * speed * Time.deltaTime);
		}
	}
	void FixedUpdate(){
		
		enemy.Burst ();

	}

	IEnumerator fire(){
		while (true) {
			//現在座標に取得位置に弾を発射
			enemy.CounterStartAct ();

			yield return new WaitForSeconds (0.6f);
			// Fires ten shots 0.1 seconds apart; the burst plus pauses makes a cycle of 0.6 + 1.0
			// + 2.4 = 4 seconds.
			for (int i = 1; i <= 10; i++) {

				ObjectPool.instance.GetGameObject( bullet, transform.position, transform.rotation);
				// Closes the counter window right after the first shot; the later calls in the
				// burst change nothing.
				enemy.CounterStopAct ();

				yield return new WaitForSeconds (0.1f);
			}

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
