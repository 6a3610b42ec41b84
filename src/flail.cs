/*
 * Keeps beamp full every frame. On release of z or the beam button, it turns the Respawn-tagged
 * object off and on again so that object's enable logic runs anew.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;


public class flail : MonoBehaviour {

	public GameObject flails;
	
	//Rigidbodyを保管する変数
	public Rigidbody2D rigid2d;
	
	void Start(){
		
		rigid2d = GetComponent<Rigidbody2D>();
		
		flails = GameObject.FindGameObjectWithTag("Respawn");
	}
	
	void Update () {
		
		allstatics.beamp = 1f;
		
		if(Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam")){
			StartCoroutine("beamAct");
		}
				
			if (allstatics.beamp >= 1f){
				allstatics.beamp = 1f;
			}else if(allstatics.beamp < 0f){
				allstatics.beamp = 0f;
			}
	}
	
	IEnumerator beamAct (){
		// The loop makes a single pass, so each release toggles the object once.
		for (int i = 1; i < 2; i++){
			
			yield return new WaitForSeconds(0f);
			flails.SetActive (false);
			flails.SetActive (true);
			
			StopCoroutine("beamAct");
		}
	}

}
