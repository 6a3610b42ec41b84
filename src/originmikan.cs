/*
 * Each fire cycle waits waittime, winds up for 0.4 s, then spawns three pooled bullets 0.3 s
 * apart, so one cycle lasts waittime + 1.3 s. Update homes on the player at speed. A kasa or
 * kasabullet trigger stops the loop by name and calls enemy.BurstTrriger.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Chaser that fires a three-shot fan from points above itself. The counter is closed on enable.
/// </summary>
public class originmikan : MonoBehaviour {
	public GameObject bullet;
	public Transform player;
	public float speed;
	public float waittime;
	private int i;
	enemy enemy;
	void OnEnable () {
		enemy = GetComponent<enemy>();
		enemy.CounterStopAct ();
		StartCoroutine ("fire");//コルーチン名
		
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	void Update () {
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
			yield return new WaitForSeconds(waittime);
			//攻撃
			enemy.CounterStartAct ();
			yield return new WaitForSeconds(0.4f);
			// The counter call comes before the shots here, so all three bullets follow it.
			enemy.CounterStopAct ();//カウンター有効化
			// Offsets (-0.7, 0.5), (0, 1) and (0.7, 0.5) place the shots left of, above and right
			// of the body.
			ObjectPool.instance.GetGameObject(bullet,transform.position+new Vector3(-0.7f,0.5f,0),transform.rotation);
			yield return new WaitForSeconds(0.3f);
			ObjectPool.instance.GetGameObject(bullet,transform.position+new Vector3(0,1,0),transform.rotation);
			yield return new WaitForSeconds(0.3f);
			ObjectPool.instance.GetGameObject(bullet,transform.position+new Vector3(0.7f,0.5f,0),transform.rotation);
			yield return new WaitForSeconds(0.3f);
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
