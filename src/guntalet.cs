/*
 * Moves an enemy that closes on the player each frame and also pushes itself sideways toward the
 * player's X in FixedUpdate. After a 0.6-second counter window it fires three pooled bullets half
 * a second apart, then pauses. Hits from "kasa" or "kasabullet" stop firing and go to
 * enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class guntalet : MonoBehaviour {


	public Transform player;


	public GameObject bullet;

	public float speed;

	private enemy enemy;

	private Rigidbody2D rigid2d;


	private bool act;

	public float pow;
	void Start(){

		// Cached in Start, which Unity runs before the first FixedUpdate that uses it.
		rigid2d = GetComponent<Rigidbody2D>();
	}

	void OnEnable(){
		enemy = GetComponent<enemy> ();

		enemy.CounterStopAct ();

		StartCoroutine ("fire");


		player = GameObject.FindGameObjectWithTag ("Player").transform;

	}

	void Update () {

		transform.LookAt2D (player, Vector2.up);

		var lookAtXY = player.position;


		Vector3 direction = lookAtXY - transform.position;
		direction = direction.normalized;

		transform.position = transform.position + direction * speed * Time.deltaTime;

		// A position at or left of the player's X gives true, so the push in FixedUpdate goes
		// right, toward the player.
		if (transform.position.x <= player.transform.position.x) {

			act = true;
		} else {
			act = false;
		}


	}

	void FixedUpdate(){

		enemy.Burst ();

		if (act) {
			// The force is applied every physics step, so the sideways speed keeps building while
			// the side stays the same.
			rigid2d.AddForce (new Vector2 (pow, 0));
		} else {
			rigid2d.AddForce (new Vector2 (-pow, 0));

		}
	}

	IEnumerator fire(){
		while (true) {

			enemy.CounterStartAct ();
			//現在座標に取得位置に弾を発射
			yield return new WaitForSeconds (0.6f);

			enemy.CounterStartAct ();
			for(int i = 0; i < 3; i++){
				// Closes the counter window just before the first shot, so the window lasts only
				// the 0.6-second wait.
				enemy.CounterStopAct ();
				ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);
				yield return new WaitForSeconds (0.5f);

			}


			// One cycle lasts 0.6 + 3 × 0.5 + 2.4 = 4.5 seconds.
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
