using UnityEngine;

public class mooncuter : MonoBehaviour {
    public float speed = -100;
    // Use this for initialization
    void OnEnable ()
    {
        // Speed defaults to -100; FixedUpdate sets the velocity again every step to keep it along
        // transform.up.
        GetComponent<Rigidbody2D> ().velocity = transform.up.normalized * speed;
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
        transform.GetComponent<Rigidbody2D> ().velocity = transform.up.normalized * speed;
    }

}
