/*
 * Moves this enemy toward the object tagged Player each frame. Through the fire coroutine it
 * alternates waits with ten-shot bursts from ObjectPool, starting and stopping the enemy
 * component's counter act around them. Contact with a kasa object stops the coroutine, and contact
 * with kasa or kasabullet is passed to BurstTrriger.
 */
using UnityEngine;
using System.Collections;

public class factsys : MonoBehaviour {

	public GameObject bullet;
	public Transform player;
	public float speed;
	public float waittime;
 int i;

	enemy enemy;

	// Use this for initialization
	void OnEnable () {
		this.enemy = GetComponent<enemy>();
		this.enemy.CounterStopAct ();
		
		StartCoroutine ("fire");

		//プレイヤーを捜す
		this.player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 p = player.position;
		Vector3 d = p - transform.position;
		d = d.normalized;
		// Speed is in units per second, and normalizing the direction makes the step independent
		// of distance.
		transform.position = transform.position + d * speed * Time.deltaTime; 
	}
	void FixedUpdate(){
		this.enemy.Burst ();
	}
	//連射さくせー
	IEnumerator fire(){
		//無限ループ
		while (true) {
			//待機時間を撮る
			yield return new WaitForSeconds(waittime);

			//カウンターアクションスタート
			this.enemy.CounterStartAct();
			//待機時間短縮しバレットを生成
			yield return new WaitForSeconds(waittime /2 );

			// With waittime 2, a cycle is 2 s idle, 1 s with the counter act started, then ten
			// shots 0.1 s apart, about 4 s in all.
			for(i = 1; i <= 10; i++){
				//この中でバレットを使い回す
				ObjectPool.instance.GetGameObject(bullet,transform.position,transform.rotation);

				//カウンターアクションストップ
				this.enemy.CounterStopAct();

				//0.1秒の時間を撮る
				yield return new WaitForSeconds(0.1F);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D c){
		if (c.gameObject.tag == "kasa") {
						// Stopping by name works only because the coroutine was started with the
						// same string.
						StopCoroutine("fire");
				} 
		if (c.gameObject.tag == "kasa" || c.gameObject.tag == "kasabullet")
		this.enemy.BurstTrriger (c);
	}
}
