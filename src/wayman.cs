/*
 * Enemy that keeps its distance from the player and fires four-way bursts. Update retreats while
 * within hani, advances beyond it, and stores its z rotation in znum. The fire coroutine winds up
 * 0.6 s, then sprays rounds and rests 2.4 s, until a kasa or kasabullet trigger stops it by name.
 */
using UnityEngine;
using System.Collections;

public class wayman : MonoBehaviour {
	public Transform player;
	public GameObject bullet;
	public float speed;
	float kyori;
	public float hani;
	float znum;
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
		kyori = Vector3.Distance (playerPos, transform.position);
		// そのvelocityにスピードを掛ける
		if(kyori <= hani){
			transform.position -= direction * speed * Time.deltaTime;
		}else{
			transform.position += direction * speed * Time.deltaTime;
		}
		znum = transform.localEulerAngles.z;
		
	}
	
	void FixedUpdate () {
		enemy.Burst ();
	}
	
	IEnumerator fire(){
		while(true){
			//攻撃
			enemy.CounterStartAct ();
			yield return new WaitForSeconds(0.6f);
			enemy.CounterStopAct ();//カウンター有効化
			// Eleven rounds (i = 0 to 10) of four bullets 90° apart, 0.1 s apart. znum is reread
			// each round, so the cross follows the turning body.
			for(int i = 0 ; i <= 10 ; i++){
				for(int c = 0 ; c <= 3 ; c++){
					ObjectPool.instance.GetGameObject(bullet,transform.position,Quaternion.Euler(0,0,c*90+znum));
				}
				yield return new WaitForSeconds(0.1f);
			}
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
