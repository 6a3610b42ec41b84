/*
 * Enemy that creeps toward the player at a fixed 0.3 units per second, ignoring speed, and fires
 * one bullet every 3 s. OnEnable caches its components, starts the fire loop and finds the player.
 * The loop winds up for 0.6 s, shoots and rests 2.4 s, until a kasa or kasabullet trigger stops it
 * by name.
 */
using UnityEngine;
using System.Collections;

public class tritalet : MonoBehaviour {
	public Transform player;
	public GameObject bullet;
	public float speed;
	enemy enemy;
	private int arrow;
	private Rigidbody2D rigid2d;
	public float waittime;

	
	void OnEnable () {
		rigid2d = GetComponent<Rigidbody2D>();
		enemy = GetComponent<enemy>();
		enemy.CounterStopAct();//カウンター無効化
		StartCoroutine ("fire");//コルーチン名
		
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	void Update () {
		transform.LookAt2D (player.transform, Vector2.up);
		Vector3 playerPos = player.position;
		Vector3 direction = playerPos - transform.position;
		direction = direction.normalized;
		// Fixed rate: at 60 frames per second this moves 0.005 units a frame.
		transform.position += direction * 0.3f * Time.deltaTime;
	
	}
	
	void FixedUpdate () {
		enemy.Burst ();
	}
	
	IEnumerator fire(){
		while(true){
			//攻撃
			enemy.CounterStartAct ();
			yield return new WaitForSeconds(0.6f);
			ObjectPool.instance.GetGameObject(bullet,transform.position,transform.rotation);
			enemy.CounterStopAct ();//カウンター有効化
			
			
			yield return new WaitForSeconds(2.4f);
		}
	}
	//火が当たった時の処理
	void OnTriggerEnter2D (Collider2D c){
		if(c.gameObject.tag == "kasa"){
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);
		}else if(c.gameObject.tag == "kasabullet"){
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);
		}
	}
}
