/*
 * A skill collider that turns itself off while LB is exactly 1. On contact it reports enemy hits
 * and cancelled enemy bullets through p_beamAct and raises hpspeed with a combo bonus.
 */
using UnityEngine;

public class haika_fannel : MonoBehaviour {
	
	public GameObject kasako;
	
	public GameObject breaking;
	
	private Collider2D col;
	
	private p_beamAct acti;
	
	void  Start (){
		kasako = GameObject.FindWithTag("Player");
		acti = GetComponent<p_beamAct>();
		col = GetComponent<Collider2D>();
	}
	
	void  OnEnable(){
	}
	
	void  Update (){
		if(allstatics.LB == 1){
			col.enabled = false;
		}else {
			col.enabled = true;
		}
	}
	
	void  OnTriggerEnter2D ( Collider2D c  ){
		if (c.gameObject.tag == "enemy"){
			acti.BeamEnemyInfo ();
		// The bonus grows by one step per 10 combo, rounded; combo 24 gives 0.05 + 0.05 * 2 =
		// 0.15.
		allstatics.hpspeed += 0.05f + 0.05f * Mathf.Round(allstatics.combo * 0.1f);
		}

		if (c.gameObject.tag == "enemybullet"){
			ObjectPool.instance.ReleaseGameObject(c.gameObject);
			ObjectPool.instance.GetGameObject(this.breaking , c.transform.position  , transform.rotation);
			acti.BeamBulletInfo();
		allstatics.hpspeed += 0.01f + 0.01f * Mathf.Round(allstatics.combo * 0.1f);
		}
	}
}
