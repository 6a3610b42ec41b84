using UnityEngine;

public class tenjyo_destroy : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {



	}

	void OnTriggerEnter2D (Collider2D c)
	{
		// Enemy bullets hitting this are returned to the pool, not destroyed.
		if (c.gameObject.tag == "enemybullet") {
			ObjectPool.instance.ReleaseGameObject(c.gameObject);
		}

	
	}



}
