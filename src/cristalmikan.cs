/*
 * Moves an enemy straight at the player at a steady speed. It fires one pooled bullet every three
 * seconds and opens the shared counter window for the 0.6 seconds before each shot. A hit from
 * "kasa" or "kasabullet" stops the firing and passes the collider to enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class cristalmikan : MonoBehaviour {

	public GameObject bullet;

	public float pow;

	public float speed;

	private enemy enemy;

	public Transform player;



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

		// Because direction is normalized, the enemy covers speed units per second whatever its
		// distance.
		transform.position = transform.position + direction * speed * Time.deltaTime;

	}

	void FixedUpdate(){

		// Applies any pending knockback that BurstTrriger flagged, in step with physics.
		enemy.Burst ();

	}

	IEnumerator fire(){
		while (true) {

			enemy.CounterStartAct ();
			//現在座標に取得位置に弾を発射
			yield return new WaitForSeconds (0.6f);
			// The shot comes at the end of the counter window; one cycle lasts 0.6 + 2.4 = 3
			// seconds.
			ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);

			enemy.CounterStopAct ();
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
