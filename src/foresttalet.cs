/*
 * Moves an enemy straight at the player without stopping. It fires one pooled bullet per cycle
 * after a 0.4-second counter window, then waits for the Inspector-set waittime. Hits from "kasa"
 * or "kasabullet" stop the cycle and call enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class foresttalet : MonoBehaviour {


	public GameObject bullet;


	public Transform player;

	public float speed;

	private enemy enemy;

	public float waittime;

	void OnEnable(){
		enemy = GetComponent<enemy> ();

		enemy.CounterStopAct ();

		StartCoroutine ("fire");


		player = GameObject.FindGameObjectWithTag ("Player").transform;

	}

	void Update () {



		var lookAtXY = player.position;


		Vector3 direction = lookAtXY - transform.position;
		direction = direction.normalized;

		// Movement is normalized, so it covers speed units per second whatever the distance.
		transform.position = transform.position + direction * speed * Time.deltaTime;

	}

	void FixedUpdate(){

		enemy.Burst ();

	}

	IEnumerator fire(){
		while (true) {

			enemy.CounterStartAct ();
			//現在座標に取得位置に弾を発射
			yield return new WaitForSeconds (0.4f);
			// One cycle takes 0.4 seconds plus waittime; a waittime of 2 gives one shot every 2.4
			// seconds.
			ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);

			enemy.CounterStopAct ();
			yield return new WaitForSeconds (waittime);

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
