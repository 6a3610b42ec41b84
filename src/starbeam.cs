/*
 * A projectile that flies along its negative up axis at speed from each enable. On hitting an
 * enemy it triggers BeamEnemyInfo, returns itself to the pool and spawns baku where it hit.
 */
using UnityEngine;

public class starbeam : MonoBehaviour {
    public float speed;
    public GameObject baku;
    p_beamAct acti;
	// Use this for initialization
	void Start ()
    {
        // This is cached once in Start, while velocity is set again on every enable.
        acti = GetComponent<p_beamAct> ();
	}
	void OnEnable ()
    {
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

            // 敵を倒す処理
            acti.BeamEnemyInfo();
            ObjectPool.instance.ReleaseGameObject(gameObject);
            ObjectPool.instance.GetGameObject (baku, transform.position, transform.rotation);
        }
    }
}
