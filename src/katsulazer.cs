using UnityEngine;

public class katsulazer : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {

        GetComponent<Rigidbody2D>().velocity = transform.up.normalized * -1.8F;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Growth is per rendered frame: at 60 fps that is 18 units of y scale per second.
        transform.localScale += new Vector3(0, 0.3f, 0);
	}
   
}
