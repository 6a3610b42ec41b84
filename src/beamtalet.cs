/*
 * Runs a turret enemy pinned at its parent's origin. It turns toward the player within clamped
 * angles and, in an endless coroutine, fires one pooled bullet and then rests one to three
 * seconds. It stays kinematic until a kasa or kasabullet object hits it; firing then stops, the
 * enemy component's burst trigger runs, and physics is switched back on.
 */
using UnityEngine;
using System.Collections;

public class beamtalet : MonoBehaviour
{
	public Transform player;
	public GameObject bullet ;
	public float speed;
	enemy enemy;
	Rigidbody2D rigid2d;
	float z_angle;
	float waitime;
	
	void OnEnable ()
	{
		rigid2d = GetComponent<Rigidbody2D> ();
		enemy = GetComponent <enemy> ();
		enemy.CounterStopAct ();

		StartCoroutine ("fire");
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		transform.localPosition = new Vector3 (0, 0, 0);
		rigid2d.isKinematic = true;
	}
		
	// Update is called once per frame
void Update(){
	
		z_angle = transform.localEulerAngles.z;
		transform.LookAt2D (player.transform, Vector2.up);
		Movelimit ();

		
	}
	void FixedUpdate(){
		enemy.Burst ();
	}
	
	IEnumerator fire(){
		while(true){

				
				// Integer Random.Range(1, 4) gives 1, 2 or 3 seconds.
				waitime = Random.Range (1, 4);
			
				yield  return new WaitForSeconds(0.2f);
				for(int i=1;i<=1;i++){
				enemy.CounterStartAct();
				yield  return new WaitForSeconds(0.3f);
				ObjectPool.instance.GetGameObject (bullet,transform.position,transform.rotation);
				enemy.CounterStopAct ();
					}
				
				yield return new WaitForSeconds (waitime);

			}
			
	}
		
	
	void OnTriggerEnter2D(Collider2D c)
	{
		if (c.gameObject.tag == "kasa") {
			StopCoroutine ("fire");

			enemy.BurstTrriger (c);
			rigid2d.isKinematic = false;
		} else if (c.gameObject.tag == "kasabullet") {
			StopCoroutine ("fire");	
			enemy.BurstTrriger (c);
			rigid2d.isKinematic = false;
		}
		
		
	}
	void Movelimit(){
		//回転に制限をかける
		Vector3 r = transform.eulerAngles;

		// Euler z comes back in 0–360, so 200 becomes 270 and 120 becomes 89, keeping aim within
		// about 90 degrees of 0. Exactly 0 matches neither branch and is left unchanged.
		if (r.z >= 180 && r.z <= 360) {
			r.z = Mathf.Clamp (r.z, 270, 360);//正面は0度
		} else if (r.z > 0 && r.z < 180) {
			r.z = Mathf.Clamp (r.z, 0, 89);//正面は0度
			
		}
		transform.eulerAngles = r;
	
	
	
}
}
