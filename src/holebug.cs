/*
 * Moves an enemy that faces and chases the player in bursts. The fire coroutine only switches the
 * speed multiplier upsp: it moves at normal pace for a random 0.1 to 1 second, then at triple pace
 * for waittime. Hits from "kasa" or "kasabullet" stop the pattern and go to enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class holebug : MonoBehaviour {


	public GameObject bullet;
	public Transform player;
	public float speed;
	public float waittime;

	private int i;
	private float upsp;


	private float slowtime;

	private enemy enemy;

	void OnEnable(){
		enemy = GetComponent<enemy> ();

		enemy.CounterStopAct ();

		// StartCoroutine runs the body up to its first yield at once, so upsp is already 1 before
		// the first Update.
		StartCoroutine ("fire");


		player = GameObject.FindGameObjectWithTag ("Player").transform;

	}

	void Update () {
		transform.LookAt2D (player, Vector2.up);


		var lookAtXY = player.position;


		Vector3 direction = lookAtXY - transform.position;
		direction = direction.normalized;

		// With speed 2 and upsp 3, it moves 6 units per second toward the player.
		transform.position = transform.position + direction * speed * Time.deltaTime * upsp;

	}

	void FixedUpdate(){
		
		enemy.Burst ();

	}

	IEnumerator fire(){
		while (true) {

			// The float overload of Random.Range includes both bounds.
			slowtime = Random.Range (0.1f, 1f);

			upsp = 1;

			yield return new WaitForSeconds (slowtime);

			upsp = 3;

			yield return new WaitForSeconds (waittime);
		}
	}


	void OnTriggerEnter2D (Collider2D c) {

		if(c.gameObject.tag == "kasa") {
			// Stopping the coroutine leaves upsp at its last value, so the enemy keeps that pace
			// afterward.
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);

		} else if (c.gameObject.tag == "kasabullet") {
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);

		}

	} 

}
