/*
 * Enemy that homes on the player, dashes sideways at random and fires twin bullets. Each fire
 * cycle sets a sideways Rigidbody2D velocity of eight times speed for waittime and zeroes it. It
 * then winds up 0.4 s, spawns two bullets and rests for bang, so a cycle lasts waittime + 0.4 +
 * bang seconds.
 */
using UnityEngine;
using System.Collections;

public class twintalet : MonoBehaviour {
	public Transform player;
	public GameObject bullet;
	public float speed;
	public float bang;
	public float waittime;
	private Rigidbody2D rigid2d;
	
	int arrow;
	enemy enemy;
	
	void OnEnable () {
		enemy = GetComponent<enemy>();
		enemy.CounterStopAct();//カウンター無効化
		rigid2d = GetComponent<Rigidbody2D>();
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
			//進む
			arrow = Random.Range(10,30);
			if(arrow <= 15){
				rigid2d.velocity = transform.right.normalized * -speed*8;
				yield return new WaitForSeconds(waittime);
				rigid2d.velocity = transform.up.normalized * 0;
			}else if(arrow > 15 && arrow <= 30){
				rigid2d.velocity = transform.right.normalized * speed*8;
				yield return new WaitForSeconds(waittime);
				rigid2d.velocity = transform.up.normalized * 0;
			}
			
			//攻撃
			enemy.CounterStartAct ();
			yield return new WaitForSeconds(0.4f);
			enemy.CounterStopAct ();//カウンター有効化
			// The ±0.4 offsets are along world x, not along the rotated right axis.
			ObjectPool.instance.GetGameObject(bullet,transform.position + new Vector3(0.4f, 0f, 0f),transform.rotation);
			ObjectPool.instance.GetGameObject(bullet,transform.position + new Vector3(-0.4f, 0f, 0f),transform.rotation);
			
			
			yield return new WaitForSeconds(bang);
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
