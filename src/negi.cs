/*
 * Charges beamp at 0.07 per second. A release of z or the beam button with at least 0.3 spawns
 * shield from the pool and pays 0.3. When LB is 1 and the charge is too low, a release refills the
 * gauge and fires anyway.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class negi : MonoBehaviour {
	
	public GameObject shield;
	
	void  Start (){
		
	}
	
	void  Update (){
		// Going from empty to 0.3 takes about 4.3 seconds.
		allstatics.beamp += Time.deltaTime * 0.07f;
		
		if((Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam"))
				&& allstatics.beamp >= 0.3f){
				StartCoroutine("beamAct");
				allstatics.beamp -= 0.3f;
		}
		else if((Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam"))
				&& allstatics.beamp < 0.3f && allstatics.LB != 1){
			//なんもしない
		}else if(Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam")){
			if(allstatics.LB >= 1){
				allstatics.beamp = 1f;
				StartCoroutine("beamAct");
			}
		}
			
			
			if (allstatics.beamp >= 1f){
				allstatics.beamp = 1f;
			}else if(allstatics.beamp < 0f){
				allstatics.beamp = 0f;
				shield.SetActive(false);
			}
	}
	
	IEnumerator beamAct (){
		for (int i = 1; i < 2; i++){
			
			yield return new WaitForSeconds(0f);
			ObjectPool.instance.GetGameObject(this.shield , this.transform.position  , transform.rotation);
			StopCoroutine("beamAct");
		}
	}
}
