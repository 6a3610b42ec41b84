using UnityEngine;

public class magfield : MonoBehaviour {
	public Transform player;

	// Use this for initialization

	void Start()
	{
		// Needs an object tagged Player in the scene at start.
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	void Update () {
	
	}

	void OnTriggerStay2D( Collider2D c)
	{
		if(c.gameObject.tag=="metal_b"||c.gameObject.tag=="metal_s"||c.gameObject.tag=="metal_g")
		{
			Vector3 dis=player.position-c.transform.position;
			dis=dis.normalized;
			// Pulls the pickup 10 units per second toward the player.
			c.transform.position=c.transform.position+dis*10*Time.deltaTime;
		}
	}
}
