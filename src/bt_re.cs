/*
 * Runs a fixed turret at its parent's origin that turns toward the player with a clamped angle.
 * Its cycle is: start the enemy counter, wait 0.5 s, fire one pooled bullet, wait 0.1 s, stop the
 * counter, then rest one to three seconds. A kasa or kasabullet hit stops the cycle, triggers the
 * enemy burst and clears isKinematic so physics takes over.
 */
using UnityEngine;
using System.Collections;

public class bt_re : MonoBehaviour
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
		rigid2d= GetComponent<Rigidbody2D> ();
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
			
			
			waitime = Random.Range (1, 4);
			enemy.CounterStartAct();
			yield  return new WaitForSeconds(0.5f);
			for(int i=1;i<=1;i++){
			
				
				ObjectPool.instance.GetGameObject (bullet,transform.position,transform.rotation);
		yield  return new WaitForSeconds(0.1f);
			}
			enemy.CounterStopAct ();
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
		// Keeps z between 90 and 270, the half facing away from 0: 30 becomes 90 and 300 becomes
		// 270.
		r.z = Mathf.Clamp (r.z,90,270);
		transform.eulerAngles = r;
		
		
		
	}
}
