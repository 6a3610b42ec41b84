/*
 * Obstacle that bobs up and down and shatters when hit while allstatics.LB is at least 1. OnEnable
 * resets the animator's burst flag and starts Ugoki. Ugoki pushes the Rigidbody2D up, waits 2 s,
 * pushes down twice as hard, waits 2 s and zeroes velocity, so each cycle starts from rest. A
 * qualifying trigger sets burst, stops Ugoki by name and calls enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class togeact : MonoBehaviour {
	
	Rigidbody2D rigid2d;
	enemy enemy;
	Animator animator;
	AnimatorStateInfo stateInfo;
	int hahennum;
	int dore;
	public GameObject hahen1;
	public GameObject hahen2;
	public GameObject hahen3;
	
	
	//有効化　　　　　　有効化
	void OnEnable () {
		animator = GetComponent (typeof(Animator)) as Animator;
		stateInfo = animator.GetCurrentAnimatorStateInfo (0);
		
		enemy = GetComponent<enemy> ();
		
		rigid2d = GetComponent<Rigidbody2D> ();
		StartCoroutine ("Ugoki");//コルーチン名
		animator.SetBool ("burst", false);
	}
	
	void FixedUpdate () {
		enemy.Burst ();
	}
	
	
	IEnumerator Ugoki(){
		while (true) {
			//上昇
			rigid2d.AddForce(new Vector2(0,2.5f));
			//上昇溜め
			yield return new WaitForSeconds (2.0f);
			//降下
			rigid2d.AddForce(new Vector2(0,-5f));
			//上昇溜め
			yield return new WaitForSeconds (2.0f);
			//停止
			rigid2d.velocity = new Vector2(0,0);
		}
	}
	
	
	//火が当たった時の処理
	void OnTriggerEnter2D (Collider2D c){
		if(allstatics.LB >= 1){
			if(c.gameObject.tag == "kasa"){
				animator.SetBool ("burst", true);
				StopCoroutine ("Ugoki");
				enemy.BurstTrriger (c);
			}else if(c.gameObject.tag == "kasabullet"){
				animator.SetBool ("burst", true);
				StopCoroutine ("Ugoki");
				enemy.BurstTrriger (c);
			}
		}
	}
	
	void BreakingEfe(){
		//破片エフェクト
		hahennum = Random.Range (3,6);
		for(int i = 1; i <= hahennum; i++){
			dore = Random.Range (1,4);
			if(dore == 1){
				ObjectPool.instance.GetGameObject(hahen1,transform.position,transform.rotation);
			}else if(dore == 2){
				ObjectPool.instance.GetGameObject(hahen2,transform.position,transform.rotation);
			}else if(dore == 3){
				ObjectPool.instance.GetGameObject(hahen3,transform.position,transform.rotation);
			}
		}
	}
}
