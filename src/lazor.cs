using UnityEngine;

public class lazor : MonoBehaviour {

	// Use this for initialization
	void OnEnable ()
    {
        // Speed is fixed at 5 units per second along local down and is set once per enable.
        GetComponent<Rigidbody2D>().velocity = transform.up.normalized * -5;
    }
	
	// Update is called once per frame
	void Update () {

    }
}
