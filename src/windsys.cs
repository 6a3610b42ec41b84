/*
 * Pushes the player sideways while they are inside this trigger. Strength is random per
 * activation, and direction points from hontai's side toward x = 0.
 */
using UnityEngine;

public class windsys : MonoBehaviour {
	public float wind;
	public float wmuki;
	Rigidbody2D rigid2d;
	public ParticleSystem part;
	public Transform player;
	public GameObject hontai;
	public GameObject gen;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		rigid2d = player.GetComponent<Rigidbody2D> ();
		part = gen.GetComponent<ParticleSystem> ();
	}

	
	void OnEnable () {

		wind = Random.Range (0.1f, 0.6f);
		part.startSpeed = 20f * wind;
		

		if (hontai.transform.position.x >= 0) {
			wmuki = -1f;
		} else {
			wmuki = 1f;	}

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay2D(Collider2D c){
		if (c.gameObject.tag == "Player") {
			// Applied every physics step inside the zone: wind 0.3 adds 0.0003 per step.
			rigid2d.AddForce (new Vector2 (wind*0.001f *wmuki, 0));
		
		}
		}
	}
