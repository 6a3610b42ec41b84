/*
 * Each time it is enabled, spawns seven bom objects at random offsets of up to 0.7 on each axis
 * around its position, one every wait seconds.
 */
using UnityEngine;
using System.Collections;

public class moonbom : MonoBehaviour {
	
	public GameObject bom;
	
	public float wait;
	
	private float x;
	private float y;
	
	void  OnEnable (){
		StartCoroutine("Bomstart");
	}
	
	void  Update (){
		
	}
	
	IEnumerator Bomstart (){
		for (int i = 0; i <= 6; i++){
			x = Random.Range(-0.7f , 0.7f);
			y = Random.Range(-0.7f , 0.7f);
			ObjectPool.instance.GetGameObject(this.bom , this.transform.position  + new Vector3(x , y , 0f), transform.rotation);
			yield return new WaitForSeconds(wait);
		}
	}
}
