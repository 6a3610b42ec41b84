using UnityEngine;

public class scanbar : MonoBehaviour {
    public float speed;
    public GameObject marker;
    // Use this for initialization
    void OnEnable ()
    {
        // Velocity is set on enable so each reuse from the pool starts moving again; the negative
        // sign sends it opposite to transform.up.
        GetComponent<Rigidbody2D> ().velocity = transform.up.normalized * -speed;
    }
	
	// Update is called once per frame
	void Update () 
	{

	}

    void OnTriggerEnter2D (Collider2D c)
    {
        // 衝突したオブジェクトがEnemyだったら
        if (c.gameObject.tag == "enemy") {

            Debug.Log("attateruzoi!");
            // Each enemy touched gets its own marker at that enemy's position.
            ObjectPool.instance.GetGameObject (marker, c.transform.position, transform.rotation);
        }
    }
}
