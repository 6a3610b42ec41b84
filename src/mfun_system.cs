/*
 * Follows the Player-tagged object and manages the two pooled momo units placed 0.8 to either
 * side. Enabling spawns both units and marks them present through momofunnel's static flags. If a
 * unit has dropped its flag and the gauge is full, a release of z or the beam button spends the
 * whole gauge to respawn the missing side or both. The object destroys itself when timegage runs
 * out.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class mfun_system : MonoBehaviour {
	
	private Vector2 posi = new Vector2(1,0);
	
	public GameObject kasako;
	
	public GameObject momo;
	
	public Vector3 offset;
	
	public AudioSource sound01;
	
	void  OnEnable (){
		kasako = GameObject.FindWithTag ("Player");
		
		// Flags are set before spawning, and each new unit also sets its own flag when enabled.
		momofunnel.rmomo = true;
		momofunnel.lmomo = true;
		
		ObjectPool.instance.GetGameObject(this.momo , this.transform.position + new Vector3(0.8f,0f,0f)  , transform.rotation);
		ObjectPool.instance.GetGameObject(this.momo , this.transform.position - new Vector3(0.8f,0f,0f)  , transform.rotation);
	}
	
	void  Update (){
		transform.position = kasako.transform.position;
		
		if (allstatics.timegage <= 0f){
			Destroy (gameObject);
		}
		
		if(Input.GetKeyUp("z") || CrossPlatformInputManager.GetButtonUp("beam")){
			if(allstatics.beamp >= 1f){
				if(momofunnel.rmomo == false || momofunnel.lmomo == false){
					allstatics.beamp = 0f;
					sound01.PlayOneShot(sound01.clip);
					
					// A unit spawned at minus 0.8 takes docchi 1 and sets rmomo, so a missing
					// rmomo is refilled from that side.
					if (momofunnel.rmomo == false && momofunnel.lmomo == true){
						ObjectPool.instance.GetGameObject(this.momo , this.transform.position - new Vector3(0.8f,0f,0f)  , transform.rotation);
					}else if (momofunnel.rmomo == true && momofunnel.lmomo == false){
						ObjectPool.instance.GetGameObject(this.momo , this.transform.position + new Vector3(0.8f,0f,0f)  , transform.rotation);
					}else if (momofunnel.rmomo == false && momofunnel.lmomo == false){
						ObjectPool.instance.GetGameObject(this.momo , this.transform.position + new Vector3(0.8f,0f,0f)  , transform.rotation);
						ObjectPool.instance.GetGameObject(this.momo , this.transform.position - new Vector3(0.8f,0f,0f)  , transform.rotation);
					}
				}
			}
		}
	}
}
