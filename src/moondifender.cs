/*
 * Enemy that drifts left at a -90° rotation, turns upright, fires three bullets 0.2 s apart and
 * turns back, repeating until hit. The fire coroutine only writes x and z. FixedUpdate applies x
 * as horizontal velocity while burn is true, and Update applies z as the z rotation, so clearing
 * burn on a hit freezes the drift.
 */
using UnityEngine;
using System.Collections;

public class moondifender : MonoBehaviour {
	public Transform player;
	public GameObject bullet;
	public float speed;
	enemy enemy;
	Rigidbody2D rigid2d;
	float x;
	float z;
	bool burn;
	
	
	void Start () {
		enemy = GetComponent<enemy>();
		rigid2d = GetComponent<Rigidbody2D> ();
		
		player = GameObject.FindGameObjectWithTag("Player").transform;
		
		
	}
	
	
	
	//有効化　　　　　　有効化
	void OnEnable () {
		enemy = GetComponent<enemy>();
		enemy.CounterStopAct();//カウンター無効化
		StartCoroutine ("fire");//コルーチン名
		burn = true;
	}
	
	void Update () {
		transform.localEulerAngles = new Vector3(0,0,z);
	}
	
	void FixedUpdate () {
		if(burn == true){
			rigid2d.velocity = new Vector3(x,0,0);
		}
		enemy.Burst ();
	}
	
	IEnumerator fire(){
		while(true){
			for(int i = 1; i < 10; i++){
			// Integer division: x steps -9, -4, -3, -2, then -1 for i = 5 to 9.
			x = -9/i;
			z = -90;
				yield return new WaitForSeconds(0.1f);//上昇溜め
			}
			x = 0;
			for(int i = 1; i < 30; i++){
			z = -90/i;
			yield return new WaitForSeconds(0.004f);//上昇溜め
			}
			z = 0;
			
			//攻撃
			enemy.CounterStartAct ();
			yield return new WaitForSeconds(0.3f);//上昇溜め

			for(int i = 1; i <= 3; i++){
			ObjectPool.instance.GetGameObject(bullet,transform.position,transform.rotation);
				enemy.CounterStopAct ();//カウンター有効化
				yield return new WaitForSeconds (0.2f);//発射間隔
			}
			yield return new WaitForSeconds (0.2f);//発射間隔
			for(int i = 1; i < 30; i++){
			// Integer steps swing z from 0 through -45 and -60 to -87 at i = 29, before the next
			// cycle sets it to -90.
			z = -90+90/i;
			yield return new WaitForSeconds(0.004f);//上昇溜め
			}
		}
	}
	//火が当たった時の処理
	void OnTriggerEnter2D (Collider2D c){
		if(c.gameObject.tag == "kasa"){
			burn = false;
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);
		}else if(c.gameObject.tag == "kasabullet"){
			burn = false;
			StopCoroutine ("fire");
			enemy.BurstTrriger (c);
		}
	}
}
