/*
 * A pooled projectile that moves along its negative up axis at speed from each enable. On hitting
 * an enemy it scores via p_beamAct, spawns bom there and returns itself to the pool.
 */
using UnityEngine;

public class moonshot : MonoBehaviour {

	
	public GameObject bom;
	
	public float speed;
	
	private p_beamAct acti;
	
	void  Start (){
		acti = GetComponent<p_beamAct>();
	}
	
	void OnEnable (){
		GetComponent<Rigidbody2D>().velocity = transform.up.normalized * -speed;
	}
	 
	void  Update (){
	}
	
	void  OnTriggerEnter2D ( Collider2D c  ){
		if(c.gameObject.tag == "enemy"){
			acti.BeamEnemyInfo ();
			ObjectPool.instance.GetGameObject(this.bom , c.transform.position , transform.rotation);
			ObjectPool.instance.ReleaseGameObject(gameObject);
		}
	}
}
