/*
 * Resets the run's allstatics values at scene start and applies purchased boosts: ecan fills
 * hpspeed and LB, subbaria spawns a barrier, and speeder adds 0.1 to jetpow.
 */
using UnityEngine;

public class static_reset : MonoBehaviour {
	private kasa_ste ka;
	public GameObject baria;

	// Use this for initialization
	void Start () {
		ka= GetComponent<kasa_ste> (); 
		ka.KasaPower ();
		allstatics.score = 0;		
		allstatics.combo = 0;
		// elcpoint keeps the added subtimegage, and timegage starts full at that value: 10 plus 2
		// sets both to 12.
		allstatics.elcpoint += allstatics.subtimegage;
		allstatics.timegage = allstatics.elcpoint;
		allstatics.hpspeed = 0;
		allstatics.LB = 0;
		allstatics.enelimit=0;
		allstatics.ctime = 0;
		allstatics.coin = 0;
		allstatics.charging = false;
		allstatics.awaking = false;

		if (allstatics.ecan) {
			allstatics.hpspeed = 1;
			allstatics.LB = 1;
		} else if (!allstatics.ecan) {
			allstatics.hpspeed = 0;
		}
		if (allstatics.subbaria) {
			ObjectPool.instance.GetGameObject (baria, transform.position, transform.rotation);
		}
		if (allstatics.speeder) {
		
			allstatics.subspeed = 0.1f;
		
			allstatics.jetpow += allstatics.subspeed;
		} else if (!allstatics.speeder) {
		
			allstatics.subspeed = 0;
		
		}
 
	}
	
	// Update is called once per frame
	void Update () {
		if (allstatics.enelimit < 0) {
			allstatics.enelimit=0;
		}
	
	
	}
}
