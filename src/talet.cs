/*
 * Enemy that homes on the player at speed and fires a single bullet every 3 s until hit. Start
 * caches enemy and the player, but OnEnable fetches enemy itself because on first activation it
 * runs before Start. The fire loop it starts is stopped by name on a kasa or kasabullet trigger.
 */
using UnityEngine;
using System.Collections;

public class talet : MonoBehaviour {
	//敵
	public Transform player;
	public GameObject bullet;
	public float speed;
	enemy enemy;
	void Start () {
		enemy = GetComponent<enemy>();
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	
	
	//有効化　　　　　　有効化
	void OnEnable () {
		enemy = GetComponent<enemy>();
		enemy.CounterStopAct();//カウンター無効化
		StartCoroutine ("fire");//コルーチン名
	}
	
	void Update () {
		transform.LookAt2D (player.transform, Vector2.up);
		Vector3 playerPos = player.position;
		Vector3 direction = playerPos - transform.position;
		direction = direction.normalized;
		// そのvelocityにスピードを掛ける
		transform.position += direction * speed * Time.deltaTime;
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
			
			
			// Rest after the shot; with the 0.6 s wind-up, one cycle is 3 s.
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
