/*
 * Enemy that takes one random step, pauses and then fires a single bullet, in an endless loop.
 * Each step sets the Rigidbody2D velocity for waittime and then zeroes it. Update only calls
 * LookAt2D with the player each frame.
 */
using UnityEngine;
using System.Collections;

public class moontalet : MonoBehaviour {
	public GameObject bullet;
	public Transform player;
	public float speed;
	public float waittime;
	private int pow;
	private int arrow;
	private Rigidbody2D rigid2d;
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
		
	}
	
	void FixedUpdate () {
		enemy.Burst ();
	}
	
	
	IEnumerator fire(){
		rigid2d = GetComponent<Rigidbody2D>();
	while(true){
			//進む
			arrow = Random.Range(-10,30);
			if(arrow <= 10){
				rigid2d.velocity = transform.up.normalized * -speed;
			yield return new WaitForSeconds(waittime);
			rigid2d.velocity = transform.up.normalized * 0;
			}else if(arrow > 10 && arrow <= 20){
				rigid2d.velocity = transform.right.normalized * -speed;
			yield return new WaitForSeconds(waittime);
			rigid2d.velocity = transform.up.normalized * 0;
			}else if(arrow > 20 && arrow <= 30){
				rigid2d.velocity = transform.right.normalized * speed;
			yield return new WaitForSeconds(waittime);
			rigid2d.velocity = transform.up.normalized * 0;
			}
			// Pause after stopping and before the wind-up, so a cycle lasts 2 × waittime + 0.3 s.
			yield return new WaitForSeconds(waittime);
			
			//攻撃
			enemy.CounterStartAct ();
			yield return new WaitForSeconds(0.3f);
			ObjectPool.instance.GetGameObject(bullet,transform.position,transform.rotation);
			enemy.CounterStopAct ();//カウンター有効化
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
