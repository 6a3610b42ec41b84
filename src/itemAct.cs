/*
 * Drops pickups from each enemy this trigger touches. There is a 1 in 199 chance of eneball, then
 * a batch of metal pieces whose kind depends on takasa.
 */
using UnityEngine;

public class itemAct : MonoBehaviour {

	public GameObject metal_b;
	public GameObject metal_s;
	public GameObject metal_g;
	
	public GameObject eneball;
	
	private float coinvol;
	private int ene;
	void  OnTriggerEnter2D ( Collider2D c  ){
		ItemGenerater (c);
	}
	
	public void ItemGenerater( Collider2D c){
		if (c.gameObject.tag == "enemy"){
			
			// The int Range gives 1 to 199, and only 1 passes the check.
			ene = Random.Range(1,200);
				if(ene <= 1){
					ObjectPool.instance.GetGameObject(this.eneball , c.transform.position  , transform.rotation);
				}
				
			
				// Up to 1800 gives metal_b, up to 2800 gives metal_s, and above that gives
				// metal_g.
				if (allstatics.takasa <= 1800f){
					// With coinvol at its default 0, the loop runs for i = 1, 2, 3, so three
					// pieces are dropped.
					for (int i = 1; i <= coinvol + 3f; i++ ){
						ObjectPool.instance.GetGameObject(this.metal_b , c.transform.position  , transform.rotation);
					} 
				} else 	if (allstatics.takasa > 1800f && allstatics.takasa <= 2800f){
								for (int i = 1; i <= coinvol + 3f; i++ ){
									ObjectPool.instance.GetGameObject(this.metal_s , c.transform.position  , transform.rotation);
								} 
				}else 	if (allstatics.takasa > 2800f){
								for (int i = 1; i <= coinvol + 3f; i++ ){
									ObjectPool.instance.GetGameObject(this.metal_g , c.transform.position  , transform.rotation);
								} 
				}
		}
	}
}
