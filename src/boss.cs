/*
 * Handles an enemy's reactions to hits. A kasa hit always costs a boss hit point, while a
 * kasabullet hit counts only during the counter window. Inside that window, hits also add score,
 * time and speed bonuses and spawn a critical effect. When Burst is called with a hit flag set, it
 * knocks the object away from the hitter, and a coroutine clears the velocity and the flag 0.05
 * seconds later. Deleter plays a staged explosion and returns the object to the pool, and
 * CounterStartAct and CounterStopAct open and close the window.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class boss : MonoBehaviour {

	public GameObject kasa ;
	public GameObject tama ;
	public GameObject breaking ;
	public GameObject critical ;
	public GameObject kibaku;
	public GameObject hahen1;
	public GameObject hahen2;
	public GameObject hahen3;

	bool dest ;
	bool tamadest ;
	bool counter ;
	public GameObject attack;
	Collider2D col;
	Rigidbody2D rigid2d ;

	private int hahennum;
	private int dore;

	void Start () {
	
		 
		col = GetComponent<Collider2D>();
		rigid2d = GetComponent<Rigidbody2D> ();

		
	}
	



	public void Burst(){
		
		
		if(dest == true){
			
			kasa = GameObject.FindGameObjectWithTag ("kasa");
			// The velocity is the offset to the kasa object scaled by -10, so a kasa 2 units to
			// the right sends this object left at 20 units per second.
			rigid2d.velocity = (kasa.transform.position - transform.position) * -10f;

			// It is started by name so that KnockBack can stop itself by name.
			StartCoroutine ("KnockBack");
		}else if(tamadest == true){
			
			kasa = GameObject.FindGameObjectWithTag ("kasabullet");
			rigid2d.velocity = (kasa.transform.position - transform.position) * -10f;
			StartCoroutine ("KnockBackBullet");
		}
		
	}
	

	
	public void Deleter(){
		StartCoroutine ("Bakuhatsu");
	}
	
	public void BurstTrriger(Collider2D c){
		
		if (c.gameObject.tag == "kasa") {
			
			if(counter == true){
				// With combo 10 and LB 0, this adds 100 + 100 * 10 * 1 * 0.1 = 200 points.
				allstatics.score += 100f + 100f * (allstatics.combo * (1 + allstatics.LB)) * 0.1f;
				// With combo 10, this adds LBefic plus Round(1) = 1.
				allstatics.timegage += 1f * allstatics.LBefic + 1f * Mathf.Round( allstatics.combo * 0.1f) ; 
				ObjectPool.instance.GetGameObject(critical,this.transform.position,Quaternion.Euler (0, 0, 0));
				if(allstatics.LB <= 0){
					// With combo 40, this adds 0.05 + 0.05 * Round(1.2) = 0.1.
					allstatics.hpspeed += 0.05f + 0.05f * Mathf.Round(allstatics.combo * 0.03f) ;
				}
			}
			StopCoroutine ("fire");
			
			
			// Setting dest makes the next Burst call apply the knockback from the kasa.
			dest = true;

				ObjectPool.instance.GetGameObject(breaking,transform.position, transform.rotation);
				allstatics.bosshp --;
			
			
		} 
		
		if (c.gameObject.tag == "kasabullet") {
			
			ObjectPool.instance.GetGameObject(breaking,transform.position, transform.rotation);
			// Outside the counter window, a bullet hit only spawns the breaking effect; it neither
			// sets tamadest nor lowers bosshp.
			if(counter == true){
				ObjectPool.instance.GetGameObject(critical,this.transform.position,Quaternion.Euler (0, 0, 0));
				allstatics.timegage += 0.1f * allstatics.LBefic + 0.1f * Mathf.Round( allstatics.combo * 0.1f); 
				if(allstatics.LB <= 0){
					allstatics.hpspeed += 0.05f + 0.05f * Mathf.Round(allstatics.combo * 0.03f) ;
				}
				StopCoroutine ("fire");
				tamadest = true;
				allstatics.bosshp --;
			}
		}
		
		
	}
	
	
	public void CounterStartAct(){


		// The attack object is shown only while counter is true.
		attack.SetActive(true);

		counter = true;
		
		
	}
	
	public void CounterStopAct(){
		attack.SetActive(false);
		counter = false;
		
		
	}
	
	IEnumerator KnockBack(){
		
		while(true){
			
			// After 0.05 seconds the knockback stops and dest clears, so a later hit can trigger
			// it again.
			yield return new WaitForSeconds (0.05f);
			rigid2d.velocity = Vector3.zero;
			dest = false;
			StopCoroutine ("KnockBack");
			
		}
		
		
	} 
	
	IEnumerator KnockBackBullet(){
		
		while(true){
			
			yield return new WaitForSeconds (0.05f);
			rigid2d.velocity = Vector3.zero;
			tamadest = false;
			StopCoroutine ("KnockBackBullet");
			
		}
		
		
		
	} 

	IEnumerator Bakuhatsu(){
		
		while(true){
			
			dest = false;
			tamadest = false;
			// Making the collider a trigger stops physical collisions during the explosion.
			col.isTrigger = true;

			// Spawns three breaking effects 0.2 seconds apart, each at a random offset of up to
			// one unit on each axis.
			for(int i = 1; i <= 3 ; i++ ){
				float pox = Random.Range(-1f,1f);
				float poy = Random.Range(-1f,1f);
				ObjectPool.instance.GetGameObject(breaking,this.transform.position + new Vector3(pox ,poy,0),Quaternion.Euler (0, 0, 0));
				
				yield return new WaitForSeconds (0.2f);
			}
			
			// The three 0.2-second waits plus this 0.8-second wait place the fragments about 1.4
			// seconds after Deleter is called.
			yield return new WaitForSeconds (0.8f);
			
			// Integer Random.Range excludes its maximum, so this gives 3 to 5 fragments, and dore
			// is 1 or 2.
			hahennum = Random.Range(3, 6);
			for(int i = 1; i <= hahennum ; i++ ){
				dore = Random.Range(1, 3);
				
				if(dore == 1){
					
					ObjectPool.instance.GetGameObject(hahen1,transform.position, transform.rotation);
					
				}else if(dore == 2){
					
					ObjectPool.instance.GetGameObject(hahen1,transform.position, transform.rotation);
					
				}else if(dore  == 3){
					
					ObjectPool.instance.GetGameObject(hahen1,transform.position, transform.rotation);
					
				}
				
			}
			
			
			
			ObjectPool.instance.GetGameObject(kibaku,this.transform.position,Quaternion.Euler (0, 0, 0));
			// The object returns to the pool only after the final explosion has been spawned.
			ObjectPool.instance.ReleaseGameObject(gameObject);
			
			StopCoroutine ("Bakuhatsu");
			
		}
		
		
		
		
	} 

}
