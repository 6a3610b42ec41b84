/*
 * Enemy that keeps its distance from the player and fires seven-bullet fans. Update retreats while
 * within hani, advances beyond it, and records its z rotation in znum. After each wind-up, the
 * fire coroutine reads znum to aim the fan.
 */
using UnityEngine;
using System.Collections;

public class ringtalet : MonoBehaviour {
	public Transform player;
	public GameObject bullet;
	public float speed;
	float kyori;
	public float hani;
	private float kakudo;
	private float znum;
	enemy enemy;
	void Start () {
		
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
			for(int i = 0; i <= 6; i++){
				ObjectPool.instance.GetGameObject (bullet,transform.position,Quaternion.Euler(0, 0, znum+kakudo));
				// kakudo is set after each spawn, so a fan uses offsets -60 to 90 in 30° steps
				// after a first bullet at the previous value: 0 on the first cycle and 120
				// afterwards.
				kakudo = i*30 - 60;
			}
			yield return new WaitForSeconds(0.9f);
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
