/*
 * Drives an enemy that turns toward the player and drifts closer while repeating an attack cycle.
 * The cycle dashes sideways, opens the counter window on its enemy component, fires two pooled
 * bullets, closes the window and waits. A hit from a kasa or kasabullet stops the cycle and hands
 * the collider to the enemy component, and that component's Burst is called every physics step.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class cutalet : MonoBehaviour {

	public Transform player;
	public GameObject bullet;
	public float speed;
	private enemy enemy;
	private int arrow;
	private Rigidbody2D rigid2d;
	public float waittime;
	public int rensya ;

	// Use this for initialization
	void OnEnable () {

		rensya = 1;

		rigid2d = this.GetComponent<Rigidbody2D>();

		enemy = GetComponent<enemy> ();
		enemy.CounterStopAct ();
		StartCoroutine ("fire");
		// An object tagged Player must exist when this component is enabled.
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {



		// Passing Vector2.up as forward rotates the object so that its local up points at the
		// player.
		transform.LookAt2D(player.transform, Vector2.up);
		
		Vector3 target = player.position;
		Vector3 targetdir = target - transform.position;
		targetdir = targetdir.normalized;
		// Moves toward the player at 0.3 units per second.
		transform.position = transform.position + targetdir * 0.3f * Time.deltaTime;
		

	}

	void FixedUpdate () {
		
		enemy.Burst ();
		
	}

	IEnumerator fire(){

		while(true){

			// Integer Range gives 10 to 29, so the six values from 10 to 15 dash along -right, and
			// 16 to 29 dash along +right.
			arrow = UnityEngine.Random.Range (10, 30);
			rensya = 1;
			
			if(arrow <= 15){
				
				rigid2d.velocity = (transform.right.normalized ) * -speed;
				
				yield return new WaitForSeconds (waittime);
				
				rigid2d.velocity = (transform.up.normalized ) * 0f;
				
			}else if(arrow > 15 && arrow <= 30){
				
				rigid2d.velocity = (transform.right.normalized ) * speed;
				yield return new WaitForSeconds (waittime);
				rigid2d.velocity = (transform.up.normalized ) * 0f;
				
			}
			// The counter window opens 0.3 seconds before the first bullet and closes after the
			// second.
			enemy.CounterStartAct();
			yield return new WaitForSeconds (0.3f);
			
			//Instantiateじゃなくて使いまわせるようにする
			
			rensya = 1;
			
			// Runs for rensya 1 and 2, firing one pooled bullet every 0.1 seconds.
			while( rensya <= 2 ){
				
				yield return new WaitForSeconds (0.1f);
				ObjectPool.instance.GetGameObject(bullet,transform.position,transform.rotation);
				
				rensya++;
			}
			enemy.CounterStopAct ();
			yield return new WaitForSeconds (waittime);

		}

	}

	void OnTriggerEnter2D (Collider2D c)
	{
		
		if (c.gameObject.tag == "kasa") {

			StopCoroutine ("fire");
			enemy.BurstTrriger (c);
		}else  if(c.gameObject.tag == "kasabullet"){
			StopCoroutine ("fire");
			
			enemy.BurstTrriger (c);
		}

	}
}
