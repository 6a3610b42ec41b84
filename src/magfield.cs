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
		if(c.gameObject.tag=="metal_b"||c.gameObject.tag=="metal_b"||c.gameObject.tag=="metal_b")
		{
			Vector3 a=player.position;
			Vector3 dis=a-c.transform.position;
			dis=dis.normalized;
			// Steps 10 units per second from the pickup's position toward the player.
			transform.position=c.transform.position+dis*10*Time.deltaTime;
		}
	}
}
