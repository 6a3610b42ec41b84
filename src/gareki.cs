/*
 * Handles debris that drifts at a random speed and never fires; it uses the shared enemy component
 * only for hit handling and knockback.
 */
using UnityEngine;

public class gareki : MonoBehaviour {

	public Transform player;

	private float speed;


	private enemy enemy;





	void Start(){
		enemy = GetComponent<enemy> ();


		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void OnEnable(){
		enemy = GetComponent<enemy> ();


		// The int overload excludes 3, so speed is 1 or 2.
		speed = Random.Range (1, 3);

		// Sets the velocity once, along the negative up axis; it stays until physics or a Burst
		// push changes it.
		GetComponent<Rigidbody2D>().velocity =  transform.up.normalized * -speed;
	}

	void FixedUpdate(){

		// Applies the knockback flagged by BurstTrriger during a physics step.
		enemy.Burst ();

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
