/*
 * Gives a pooled bullet a fixed velocity along its negative up axis each time it is enabled, and
 * returns it to the pool when it touches "kasa".
 */
using UnityEngine;

public class enemybullet : MonoBehaviour {


	public float speed;
	void OnEnable(){
		//オブジェクトの方向と速さを行為
		GetComponent<Rigidbody2D>().velocity = transform.up.normalized * -speed;
	}
	void Update () {



	}

	void OnTriggerEnter2D (Collider2D c) {
		if (c.gameObject.tag == "kasa") {
			
			ObjectPool.instance.ReleaseGameObject (gameObject);
		}

	}
}
