using UnityEngine;
using System.Collections;

/// <summary>
/// Enemy that chases the player, then stops to spin and spray three-way volleys. spinok is the
/// switch shared by fire and Update: at 0, Update moves toward the player, and at 1 it rotates at
/// 120° per second. Update also keeps znum equal to the current z rotation for aiming.
/// </summary>
public class taletair : MonoBehaviour {
	public Transform player;
	public GameObject bullet;
	public float speed;
	public float znum;
	public Quaternion rotation1;
	public Quaternion rotation2;
	int spinok;
	enemy enemy;
	void OnEnable () {
		enemy = GetComponent<enemy>();
		enemy.CounterStopAct();//カウンター無効化
		spinok = 0;
		StartCoroutine ("fire");//コルーチン名
		
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	void Update () {
		Vector3 playerPos = player.position;
		Vector3 direction = playerPos - transform.position;
		direction = direction.normalized;
		// そのvelocityにスピードを掛ける
		if(spinok >= 1){
			transform.Rotate(new Vector3(0,0,120)*Time.deltaTime);
		}else if(spinok < 1){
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
			// Six volleys 0.5 s apart while spinning; each volley's three bullets sit 120° apart,
			// and the spin turns the pattern about 60° between volleys. A cycle is 0.6 + 3 + 2.4 =
			// 6 s.
			for(int i = 1; i <= 6; i++){
				spinok = 1;
				ObjectPool.instance.GetGameObject(bullet,transform.position,transform.rotation);
				ObjectPool.instance.GetGameObject(bullet,transform.position,Quaternion.Euler(0,0, znum+120));
				ObjectPool.instance.GetGameObject(bullet,transform.position,Quaternion.Euler(0,0, znum+240));
				yield return new WaitForSeconds(0.5f);
			}
			spinok = 0;
			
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
