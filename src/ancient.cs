/*
 * Runs an enemy that repeats a cycle: strafe sideways for waittime, stop, fire two pooled bullets,
 * then home in on the player until the next cycle. The fire coroutine sets move, and Update reads
 * it to chase the player while always turning to face them. A hit from a kasa or kasabullet object
 * stops the cycle and calls the enemy component's burst trigger, whose Burst runs every physics
 * step.
 */
using UnityEngine;
using System.Collections;

public class ancient : MonoBehaviour {
	public Transform player;
	public GameObject bullet ;
	public float speed;
	int arrow;
	Rigidbody2D rigid2d;
	public float waittime;
	public int rensya;
	enemy enemy;
	bool move ;
	// Use this for initialization
	void Start(){

	}
	void OnEnable ()
	{
		enemy = GetComponent <enemy> ();
		enemy.CounterStopAct ();
		rigid2d = GetComponent<Rigidbody2D> ();
		StartCoroutine ("fire");
		player = GameObject.FindGameObjectWithTag ("Player").transform;




	}

	// Update is called once per frame
	void Update ()
	{
		transform.LookAt2D (player.transform, Vector2.up);
		if (move) {
			Vector3 p = player.position;
			Vector3 d = p - transform.position;
			d = d.normalized;
			transform.position = transform.position + d * speed * Time.deltaTime;
		}
	}

	void FixedUpdate(){
		enemy.Burst ();
	}

	IEnumerator fire(){
	    while (true) {
			// Integer Random.Range excludes the top, so arrow is 10 to 29: 10–15 (six values)
			// strafe one way and 16–29 the other.
			arrow = Random.Range (10, 30);
			rensya = 1;
			move=false;


			if (arrow <= 15) {
				rigid2d.velocity = transform.right.normalized * -speed;
				yield return new WaitForSeconds (waittime);
				
				
				rigid2d.velocity =transform.up.normalized*0;
				
				
				
				
				

			} else if (arrow > 15&&arrow<=30) {
				rigid2d.velocity = transform.right.normalized * speed;
				yield return new WaitForSeconds (waittime);
			
			
				rigid2d.velocity = transform.up.normalized*0;
			
			}
			rensya=1;
			// rensya starts at 1, so this fires twice, each shot 0.3 s after CounterStartAct.
			while(rensya<=2){
			enemy.CounterStartAct();
			yield  return new WaitForSeconds(0.3f);
			ObjectPool.instance.GetGameObject (bullet,transform.position,transform.rotation);
			enemy.CounterStopAct ();
			rensya++;
			
			}
			move=true;
			yield return new WaitForSeconds (waittime);

		


		}

	
	}
	void OnTriggerEnter2D(Collider2D c){
		if(c.gameObject.tag=="kasa"){
			StopCoroutine("fire");
			enemy.BurstTrriger(c);
			
			
		} else if(c.gameObject.tag=="kasabullet"){
			StopCoroutine("fire");
			enemy.BurstTrriger(c);
			
			
		}
	}

	}
