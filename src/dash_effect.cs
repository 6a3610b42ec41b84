/*
 * Handles this object's trigger contacts. An enemy bullet is returned to the object pool and
 * replaced by a breaking effect at its position. An enemy plays the burst sound, adds score that
 * grows with the combo, raises the combo, and spawns three pickups whose type depends on
 * allstatics.takasa.
 */
using UnityEngine;

public class dash_effect : MonoBehaviour {

	public GameObject breaking;
	public GameObject metal_b;
	public GameObject metal_s;
	public GameObject metal_g;
	public AudioSource burstSE;

	// Use this for initialization
	void Start () {
	

	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D c)
	{
		if( c.gameObject.tag == "enemybullet" )
		{
			ObjectPool.instance.ReleaseGameObject( c.gameObject );
			ObjectPool.instance.GetGameObject( breaking , c.transform.position , transform.rotation );
		}
		if( c.gameObject.tag == "enemy" )
		{
			burstSE.PlayOneShot( burstSE.clip );
			// With combo 5, score gains 100 + 100 * 5 * 0.1 = 150, and then combo becomes 6.
			allstatics.score += 100 + 100 * allstatics.combo * 0.1f;
			allstatics.combo ++;
			// When takasa is above 300, no branch matches and no pickups spawn.
			if( allstatics.takasa <= 100 )
			{
				for( int i = 1 ; i <= 3 ; i ++ )
				{
					ObjectPool.instance.GetGameObject( metal_b , c.transform.position , transform.rotation );
				}
			}
			else if( allstatics.takasa > 100 && allstatics.takasa <= 200 )
			{
				for( int i = 1 ; i <= 3 ; i ++ )
				{
					ObjectPool.instance.GetGameObject( metal_s , c.transform.position , transform.rotation );
				}
			}
			else if( allstatics.takasa > 200 && allstatics.takasa <= 300)
			{
				for( int i = 1 ; i <= 3 ; i ++ )
				{
					ObjectPool.instance.GetGameObject( metal_g , c.transform.position , transform.rotation );
				}
			}
		}
	}
}
