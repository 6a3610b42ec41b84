/*
 * Each time the object is enabled, sets its Rigidbody2D moving along its local left direction at
 * speed units per second.
 */
using UnityEngine;

public class cloud_pow : MonoBehaviour {

	public float speed ;
	public Transform cam ;
	public float xspeed;
	public float yspeed;
	public float saisyo;

	void OnEnable(){
		this.GetComponent<Rigidbody2D> ().velocity = (transform.right.normalized) * -speed;
	}

	
	// Update is called once per frame
	void FixedUpdate () {

		}

	}
