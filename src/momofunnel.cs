/*
 * A pooled side unit that pins itself 0.8 from the Player-tagged object, on the side fixed at
 * enable, and absorbs hits with 2 hp. Enemy contacts cost 3 hp and bullets cost 1. Each hit is
 * reported to p_beamAct and raises hpspeed. At 0 hp the unit clears its static presence flag and
 * returns to the pool, which lets mfun_system respawn it.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class momofunnel : MonoBehaviour {
	
	public GameObject kasako;
	
	public static bool rmomo;
	public static bool lmomo;
	
	private int docchi;
	
	public GameObject breaking;
	
	private Collider2D col;
	
	private p_beamAct acti;
	
	private int hp;
	
	private SpriteRenderer spr;
	
	void  Start (){
		acti = GetComponent<p_beamAct>();
		col = GetComponent<Collider2D>();
		spr = GetComponent<SpriteRenderer>();
	}
	
	void  OnEnable (){
		hp = 2;
		kasako = GameObject.FindWithTag ("Player");
		
		// Spawning at or left of the player gives docchi 1 and rmomo; otherwise it gives docchi 2
		// and lmomo. Afterwards docchi 1 holds at +0.8 and docchi 2 at minus 0.8.
		if(transform.position.x <= kasako.transform.position.x){
			docchi = 1;
			
			rmomo = true;
		}else if(transform.position.x > kasako.transform.position.x){
			docchi = 2;
			
			lmomo = true;
		}
	}
	
	void  Update (){
		if(docchi == 1){
			transform.position = new Vector3(kasako.transform.position.x + 0.8f , kasako.transform.position.y , 0f);
		}else if(docchi == 2){
			transform.position = new Vector3(kasako.transform.position.x - 0.8f , kasako.transform.position.y , 0f);
		}
		
		// Release happens in Update, so every trigger that lands before it counts against hp.
		if (hp <= 0){
			MomoUnselecter ();
			ObjectPool.instance.ReleaseGameObject(gameObject);
		}
	}
	
	void  OnTriggerEnter2D ( Collider2D c  ){
		if (c.gameObject.tag == "enemy"){
			acti.BeamEnemyInfo ();
		allstatics.hpspeed += 0.05f + 0.05f * Mathf.Round(allstatics.combo * 0.1f);
		
		// One enemy contact takes hp from 2 to minus 1; two bullets also bring it to 0.
		hp -= 3;
		}

		if (c.gameObject.tag == "enemybullet"){
			ObjectPool.instance.ReleaseGameObject(c.gameObject);
			ObjectPool.instance.GetGameObject(this.breaking , c.transform.position  , transform.rotation);
			acti.BeamBulletInfo();
		allstatics.hpspeed += 0.01f + 0.01f * Mathf.Round(allstatics.combo * 0.1f);
		
		hp--;
		}
	}
	
	void  MomoUnselecter (){
		if (docchi == 1){
			rmomo = false;
		} else if(docchi == 2){
			lmomo = false;
		}
	}
}
