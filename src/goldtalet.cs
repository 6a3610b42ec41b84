/*
 * Moves an enemy that faces the player and holds the distance hani from them. It also stores its
 * normalized heading toward the player in nown each frame. Each cycle shows the charger for 1.8
 * seconds, then opens the counter window for 0.6 seconds with the charger still on. It then hides
 * the charger, fires one pooled bullet and closes the window. Hits from "kasa" or "kasabullet"
 * stop the cycle and go to enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class goldtalet : MonoBehaviour {


	public Transform player;


	public GameObject bullet;

	public float speed;

	private enemy enemy;

	public GameObject charger;


	public Vector3 nown;

	//追尾制限距離
	private float kyori;
	//許容範囲
	public float hani;

	void Start(){

		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void OnEnable(){
		enemy = GetComponent<enemy> ();

		// The charge effect is hidden and the counter closed on reuse, so neither carries over from the last life.
		charger.SetActive(false);

		enemy.CounterStopAct ();
		StartCoroutine ("fire");
	}

	void Update () {
		transform.LookAt2D (player, Vector2.up);


		var lookAtXY = player.position;

		//プレイヤーの方向ベクトル（正規化済み）を取得
		Vector3 direction = lookAtXY - transform.position;
		direction = direction.normalized;

		kyori = Vector3.Distance (lookAtXY,transform.position);

		// Retreats at or inside hani and advances beyond it, so it stays near that range.
		if (kyori <= hani) {
			
			transform.position = transform.position - (direction * speed * Time.deltaTime);
		} else {
			transform.position = transform.position + (direction * speed * Time.deltaTime);
		}

		// Stores the heading toward the player, even when it is moving away.
		nown = direction;

	}


	void FixedUpdate(){

		enemy.Burst ();

	}

	IEnumerator fire(){
		while (true) {
			//チャージ開始
			charger.SetActive(true);


			// Charging alone gives no counter bonus; the counter window opens only in the last 0.6
			// seconds before the shot.
			yield return new WaitForSeconds (1.8f);

			enemy.CounterStartAct ();
			yield return new WaitForSeconds (0.6f);

			charger.SetActive(false);

			ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);


			enemy.CounterStopAct ();
			// One cycle lasts 1.8 + 0.6 + 1 = 3.4 seconds.
			yield return new WaitForSeconds (1f);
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
