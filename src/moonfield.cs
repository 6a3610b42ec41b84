/*
 * Keeps the static mooner flag in step with beamp, true while the gauge is above 0. It reports
 * enemy contacts and cancelled enemy bullets through p_beamAct and spawns breaking where each
 * bullet was.
 */
using UnityEngine;

public class moonfield : MonoBehaviour {
	
	private p_beamAct acti;
	
	public GameObject breaking;
	
	public static bool mooner;
	
	void  Start (){
		acti = GetComponent<p_beamAct>();
		mooner = false;
	}
	
	void  OnEnable (){
	}
	
	void  Update (){
		if(allstatics.beamp <= 0f){
			mooner = false;
		}else {
			mooner = true;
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
