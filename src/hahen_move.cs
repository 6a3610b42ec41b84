/*
 * Launches a pooled shard with a random push each time it is enabled and looks up the player
 * transform.
 */
using UnityEngine;

public class hahen_move : MonoBehaviour {

	public Transform player;

	private float yokopow;

	private float uepow;

	void OnEnable(){


		// The int overloads exclude the upper bound: yokopow is -20 to 19 and uepow is -20 to 39.
		yokopow = Random.Range (-20, 20);

		uepow = Random.Range (-20, 40);

		// The force X ranges from -600 to 570 and Y from -200 to 390.
		GetComponent<Rigidbody2D>().AddForce (new Vector2 (yokopow *30, uepow*10));



		player = GameObject.FindGameObjectWithTag ("Player").transform;

	}

	void Update () {

	}

	void OnTriggerEnter2D (Collider2D c) {
		
	}
	void OnTriggerExit2D (Collider2D c) {
	}



}
