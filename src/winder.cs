/*
 * Animated enemy that toggles a Wind object and changes its look when hit. OnEnable mirrors the
 * scale and turns part ±90° by side of x = 0, and Spriter then cycles spr[0] to spr[2] every
 * waittime. A kasa or kasabullet trigger stops Spriter and sets yon, after which Update shows
 * spr[3] and hides Wind each frame.
 */
using UnityEngine;
using System.Collections;

public class winder : MonoBehaviour {
	public GameObject Wind;
	public GameObject part;
	enemy enemy;
	public Sprite[] spr;
	private int i;
	public SpriteRenderer rend;
	public float waittime;
	private bool yon;
	
	void Start () {
		enemy = GetComponent<enemy>();
		rend = this.gameObject.GetComponent<SpriteRenderer> ();
	}
	
	
	
	void OnEnable () {
		yon = false;
		Wind.SetActive(true);
		i = 0;
		StartCoroutine ("Spriter");
		if(transform.position.x >= 0){
			transform.localScale = new Vector3(-4,4,1);
			part.transform.eulerAngles = new Vector3(0,0,90);
		}else{
			transform.localScale = new Vector3(4,4,1);
			part.transform.eulerAngles = new Vector3(0,0,-90);
		}
	}
	
	void Update () {
		if(yon == true){
			rend.sprite = spr[3];
			Wind.SetActive(false);
		}
	}
	
	void FixedUpdate () {
		enemy.Burst ();
	}
	
	IEnumerator Spriter(){
		while(true){
			rend.sprite = spr[i];
			i++;
			yield return new WaitForSeconds(waittime);
			// The reset comes after the wait, so spr[2] stays up a full waittime.
			if(i >= 3){
			i = 0;
			}
		}
	}
	//火が当たった時の処理
	void OnTriggerEnter2D (Collider2D c){
		if(c.gameObject.tag == "kasa"){
			StopCoroutine ("Spriter");
			yon = true;
			enemy.BurstTrriger (c);
		}else if(c.gameObject.tag == "kasabullet"){
			StopCoroutine ("Spriter");
			yon = true;
			enemy.BurstTrriger (c);
		}
	}
}
