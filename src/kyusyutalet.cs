/*
 * Moves an enemy that holds the distance hani from the player. It uses a child object in the
 * bullet field, shown and hidden with SetActive rather than taken from the pool. Each cycle opens
 * the counter window for 0.6 seconds, then shows the bullet object for 3 seconds and hides it for
 * 2.4 seconds. Hits from "kasa" or "kasabullet" stop the cycle and go to enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class kyusyutalet : MonoBehaviour {

	public Transform player;


	public GameObject bullet;

	public float speed;

	private float kyori;

	public float hani;

	private float znum;

	private enemy enemy;

	void Start(){
		enemy = GetComponent<enemy> ();
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void OnEnable(){
		enemy = GetComponent<enemy> ();
		// Hidden on enable so a reused instance doesn't start with the object shown; the first
		// cycle shows it only after the counter window.
		bullet.SetActive (false);
		enemy.CounterStopAct ();

		StartCoroutine ("fire");

	}

	void Update () {



		var lookAtXY = player.position;

		//プレイヤーの方向ベクトル（正規化済み）を取得
		Vector3 direction = lookAtXY - transform.position;
		direction = direction.normalized;

		kyori = Vector3.Distance (lookAtXY,transform.position);

		// Retreats at or inside hani and advances beyond it.
		if (kyori <= hani) {

			transform.position = transform.position - (direction * speed * Time.deltaTime);
		} else {
			transform.position = transform.position + (direction * speed * Time.deltaTime);
		}
	

		// Stores the local Z angle each frame.
		znum = transform.localEulerAngles.z;


	}
	void FixedUpdate(){

		enemy.Burst ();

	}

	IEnumerator fire(){
		while (true) {



			enemy.CounterStartAct ();
			yield return new WaitForSeconds (0.6f);


			enemy.CounterStopAct ();

			// Shown as soon as the counter window closes, for 3 seconds; the full cycle is 0.6 + 3
			// + 2.4 = 6 seconds.
			bullet.SetActive (true);

			yield return new WaitForSeconds (3f);
			bullet.SetActive (false);

			yield return new WaitForSeconds (2.4f);
		}
	}


	void OnTriggerEnter2D (Collider2D c) {

		if(c.gameObject.tag == "kasa") {
			// If the cycle is stopped while the bullet object is shown, it stays shown until the
			// next OnEnable hides it.
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);

		} else if (c.gameObject.tag == "kasabullet") {
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);

		}

	} 

}
