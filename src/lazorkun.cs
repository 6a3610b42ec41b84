/*
 * Enemy that keeps its distance from the player and fires one bullet per cycle. Update moves it
 * away while it is within hani of the player and toward the player beyond that. The fire coroutine
 * started on enable repeats a 0.4 s wind-up, a shot and a waittime pause until a kasa or
 * kasabullet trigger stops it.
 */
using UnityEngine;
using System.Collections;

public class lazorkun : MonoBehaviour {
	public GameObject bullet;
	float kyori;
	public float hani;
	public Transform player;
	public float speed;
	public float waittime;
	private int i;
	public Vector3 playerPos;
	public Vector3 direction;
	enemy enemy;
	
	//有効化　　　　　　有効化
	void OnEnable () {
		enemy = GetComponent<enemy>();
		enemy.CounterStopAct();//カウンター無効化
		// Started by name because StopCoroutine with the same string is what halts it on a hit.
		StartCoroutine ("fire");//コルーチン名
	}
	


	void Update () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
		playerPos = player.position;
		direction = playerPos - transform.position;
		direction = direction.normalized;
		kyori = Vector3.Distance (playerPos, transform.position);
		// そのvelocityにスピードを掛ける
		if(kyori <= hani){
			transform.position -= direction * speed * Time.deltaTime;
		}else{
			transform.position += direction * speed * Time.deltaTime;
		}
	}

	//ブレーキ処理
	void FixedUpdate () {
		enemy.Burst ();
	}

	IEnumerator fire(){
		while(true){
			//攻撃
			enemy.CounterStartAct ();
			yield return new WaitForSeconds(0.4f);//回転からのレーザー
			ObjectPool.instance.GetGameObject(bullet,transform.position,transform.rotation);
			enemy.CounterStopAct ();//カウンター有効化
			yield return new WaitForSeconds (waittime);//発射間隔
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
