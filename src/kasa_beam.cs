/*
 * Charges beamp at 0.1 per second and fires beam from the pool on release of z or the beam button,
 * paying 0.4. When LB is 1, a release refills the gauge and fires regardless of charge. The 0 to 1
 * clamp runs after the input checks.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

//タッチ操作するタンクのプログラム
	
public class kasa_beam : MonoBehaviour {
		
		public GameObject beam;
		
	void Start(){
		allstatics.beamp = 0f;
	}
		
	void  Update (){
		
		allstatics.beamp += Time.deltaTime * 0.1f;
		
		// Example: a release at beamp 0.45 fires and leaves 0.05.
		if((Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam"))
				&& allstatics.beamp >= 0.4f && allstatics.LB != 1){
				StartCoroutine("beamAct");
				allstatics.beamp -= 0.4f;
		}
		else if((Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam"))
				&& allstatics.beamp < 0.4f && allstatics.LB != 1){
			//なんもしない
		}else if(Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam")){
			// This branch is reached only when LB equals 1, so the check always passes here.
			if(
				allstatics.LB >= 1
				){
				allstatics.beamp = 1f;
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
			ObjectPool.instance.GetGameObject(this.beam , this.transform.position  , transform.rotation);
			StopCoroutine("beamAct");
		}
	}

}
