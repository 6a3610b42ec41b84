/*
 * A contact area that scores enemies touching it through p_beamAct. It also returns enemy bullets
 * to the pool and puts a breaking effect in their place.
 */
using UnityEngine;

public class moonkakusan : MonoBehaviour {
	
	private p_beamAct acti;
	
	public GameObject breaking;
	
	void  Start (){
		acti = GetComponent<p_beamAct>();
	}
	
	void  OnEnable (){
	}
	
	void  Update (){
	}
	
	void  OnTriggerEnter2D ( Collider2D c  ){
		if (c.gameObject.tag == "enemy"){
			acti.BeamEnemyInfo ();
		}

		if (c.gameObject.tag == "enemybullet"){
			ObjectPool.instance.ReleaseGameObject(c.gameObject);
			ObjectPool.instance.GetGameObject(this.breaking , c.transform.position  , transform.rotation);
			acti.BeamBulletInfo();
		}
	}
}
