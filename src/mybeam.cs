/*
 * A pooled beam that scores each enemy it touches. Each time it is enabled, it animates its width
 * in 0.02-second steps, growing through 0.1, 1.1, 2.1 and 3.1, then shrinking to 0 before
 * returning to the pool.
 */
using UnityEngine;
using System.Collections;

public class mybeam : MonoBehaviour {
	
	public float iii;
	
	private p_beamAct acti;
	
	void  Start (){
		acti = GetComponent<p_beamAct>();
	}
	
	void  OnEnable (){
		StartCoroutine("beamAct");
	}
	
	void  Update (){
	
	}
	
	void  OnTriggerEnter2D ( Collider2D c){
		if(c.gameObject.tag == "enemy"){
			acti.BeamEnemyInfo ();
		}
	}
	
	IEnumerator beamAct (){
		 iii = 0.1f;
		 while(iii <= 4.0f){
			 transform.localScale = new Vector3(iii, 4, 1);
		 	yield return new WaitForSeconds(0.02f);
	     iii += 1.0f;
  	 	}
  	 	
		 // From a width of 3.1 the shrink steps give 3.0, 1.9, 0 and 0, so the whole beam takes
		 // eight waits.
		 iii = 0f;
		 iii = 0.1f;
		 while(iii <= 4.0f){
			 // Shrinking subtracts the running values 0.1, 1.1, 2.1 and 3.1 from the width, stopping
			 // at 0 so the beam closes instead of flipping.
			 transform.localScale = new Vector3(Mathf.Clamp(transform.localScale.x - iii, 0f, 4f), 4, 1);
		 	yield return new WaitForSeconds(0.02f);
	     iii += 1.0f;
  	 	}
  	 	
  	 	StopCoroutine("beamAct");
  	 	ObjectPool.instance.ReleaseGameObject(gameObject);
	}
}
