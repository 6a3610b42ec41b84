/*
 * Enemy that homes straight at the player at speed and fires one bullet every 3 s: a 0.6 s wind-up
 * between CounterStartAct and the shot, then 2.4 s of rest. OnEnable starts the fire loop and
 * finds the player by tag. A kasa or kasabullet trigger stops the loop by name and calls
 * enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class oldtalet : MonoBehaviour {
	public Transform player;
	public GameObject bullet;
	public float speed;
	enemy enemy;
	void OnEnable () {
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
