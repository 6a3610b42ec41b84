/*
 * A one-shot skill. Releasing z or the beam button with a full gauge while hack is set spawns obj
 * and clears hack, so it cannot fire again until Start sets it. Firing zeroes hpspeed, score, coin
 * and beamp and sets timegage to elcpoint.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class ibmer : MonoBehaviour {
	
	/// <summary>
	/// The flag is static so the HUD scripts read the same value.
	/// </summary>
	public static bool hack;
	
	public GameObject obj;
	
	void Start(){
		hack = true;
		allstatics.beamp = 1f;
	}
	
	void  Update (){
		
		if(Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam")){
			if(allstatics.beamp >= 1f && hack){
				StartCoroutine("beamAct");
			}
		}
			if (allstatics.beamp >= 1f){
				allstatics.beamp = 1f;
			}else if(allstatics.beamp < 0f){
				allstatics.beamp = 0f;
			}
	}
	
	IEnumerator beamAct (){
		for (int i = 1; i < 2; i++){
			yield return new WaitForSeconds(0f);
			hack = false;
			ObjectPool.instance.GetGameObject(this.obj , this.transform.position  , transform.rotation);
			allstatics.hpspeed = 0f;
			allstatics.score = 0f;
			allstatics.coin = 0;
			allstatics.timegage = allstatics.elcpoint;
			allstatics.beamp = 0f;
			StopCoroutine("beamAct");
		}
	}
}
