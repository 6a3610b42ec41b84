/*
 * Runs a charge-and-release skill on the shared beamp. The gauge charges at 0.1 per second. A
 * release of z or the beam button at full gauge enters an active state that drains at 0.4 per
 * second, shows light and sets moonfield.mooner until the gauge hits 0. A looping coroutine cycles
 * the first four sprites of spr every waittime seconds.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class mikaduki : MonoBehaviour {

	//画像を納める配列。インスペクタから指定するので、public。
	public Sprite[] spr;

	//indecsを指定する変数
	private int i;

	public SpriteRenderer rend;

	//パラパラ時間を設定する
	public float waittime;
	
	public GameObject field;
	
	public GameObject shot;
	
	public GameObject light;

	private bool kakusei;
		// Use this for initialization
	void  Awake (){
		rend = gameObject.GetComponent<SpriteRenderer>();
	
		kakusei = false;
	}
	
	void  OnEnable (){
		// Re-enabling restarts the animation from the first sprite and clears the active state.
		i = 0;
		kakusei = false;
			StartCoroutine("Spriter");
	
		//ビーム仕様のセット
		moonfield.mooner = false;
	}
	
	// Update is called once per frame
	void  Update (){
		
		if (kakusei){
			
			// A full gauge lasts 2.5 seconds while active.
			allstatics.beamp -= Time.deltaTime * 0.4f;
			light.SetActive (true);
			
		}else {
			
			allstatics.beamp += Time.deltaTime * 0.1f;
			light.SetActive (false);
		}
		
		if(Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam")){
			if(allstatics.beamp >= 1f){
					kakusei = true;
			
				moonfield.mooner = true;
			}
		}
		
		if (allstatics.beamp >= 1f){
			allstatics.beamp = 1f;
		}else if(allstatics.beamp <= 0f){
			allstatics.beamp = 0f;
			moonfield.mooner = false;
			kakusei = false;
		}
	}
	
	void OnTriggerEnter2D(Collider2D c){
	}
	
	IEnumerator Spriter (){
		while (true) {
			//アニメーションさせる
			rend.sprite = spr[i];
				
			//インデックスを増やして次のフレームの画像に備える
			i += 1;
			//何秒ごとに画像を張り替えるかの設定
				yield return new WaitForSeconds(waittime);
			// i resets only after the wait, so sprites 0 to 3 are each shown once per cycle.
			if (i >= 4){
				//iに0を指定する。
				i = 0;
			}
		}
	}
}
