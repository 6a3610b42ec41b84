/*
 * Drains the shared beamp gauge while following the Player-tagged object, and returns itself to
 * the pool once beamp or timegage runs out. Enemy contacts and cancelled enemy bullets are
 * reported through p_beamAct.
 */
using UnityEngine;

public class atfield : MonoBehaviour {

	public GameObject kasako;
	public GameObject breaking;
	
	private p_beamAct acti;
	
	void  Start (){
		kasako = GameObject.FindWithTag("Player");
		acti = GetComponent<p_beamAct>();
	}
	
	void  OnEnable(){
	}
	
	void  Update (){
		// At 0.3 per second, a full gauge of 1 empties in about 3.3 seconds.
		allstatics.beamp -= Time.deltaTime * 0.3f;
		transform.position = kasako.transform.position;
		
		if (allstatics.beamp <= 0f || allstatics.timegage <= 0f){
			ObjectPool.instance.ReleaseGameObject(gameObject);
		}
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
