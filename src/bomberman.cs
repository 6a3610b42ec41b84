/*
 * Launches a spinning projectile along its local down axis each time it leaves the pool. When a
 * kasa or kasabullet object strikes it, it spawns an explosion, returns itself to the pool, counts
 * a defeat in slot 25 and scatters fragments.
 */
using UnityEngine;

public class bomberman : MonoBehaviour {
	public GameObject hahen1;
	public GameObject hahen2;
	public GameObject hahen3;


	public float speed;
	Rigidbody2D rigid2d;
	public GameObject bakuhatsu;
	int hahennum;
	int dore;
	// Use this for initialization
	void OnEnable () {
		rigid2d = GetComponent<Rigidbody2D> ();
		rigid2d.velocity = transform.up.normalized * -speed;
		rigid2d.angularVelocity = -speed * 120;
	}

	
	void OnTriggerEnter2D(Collider2D c) {
		if(c.gameObject.tag == "kasa"||c.gameObject.tag == "kasabullet"){
			ObjectPool.instance.GetGameObject (bakuhatsu, transform.position, Quaternion.Euler (0, 0, 0));
			ObjectPool.instance.ReleaseGameObject (gameObject);
			// geki needs at least 26 entries, which recode_save's characternum sets.
			allstatics.geki[25]++;

		// The integer range excludes 6, giving three to five fragments.
		hahennum=Random.Range(3,6);
			for (int i = 1; i<=hahennum; i++) {

				dore=Random.Range(1,3);
				if(dore==1){
				ObjectPool.instance.GetGameObject (hahen1, transform.position, transform.rotation);
				}	else if(dore==2){
					ObjectPool.instance.GetGameObject (hahen1, transform.position, transform.rotation);
				}else if(dore==3){
					ObjectPool.instance.GetGameObject (hahen1, transform.position, transform.rotation);
				}
			
			}
		
			}
		

	
	}
}
