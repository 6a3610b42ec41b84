/*
 * Scoring helpers called on beam contacts. An enemy hit adds score scaled by combo and LB, adds
 * one combo and some time, and resets ctime to 5; a bullet adds a tenth as much.
 */
using UnityEngine;

public class p_beamAct : MonoBehaviour {
	
	public void BeamEnemyInfo(){
		// Example: combo 10 with LB 0 gives 100 + 100 * 10 * 0.1 = 200.
		allstatics.score += 100f + 100f * (allstatics.combo * (1 + allstatics.LB)) * 0.1f;
		allstatics.combo += 1;
		allstatics.timegage += 1.0f * allstatics.LBefic + 1.0f * Mathf.Round(allstatics.combo * 0.1f);
		allstatics.ctime = 5.0f;
	}
	
	public void BeamBulletInfo(){
		allstatics.timegage += 0.1f * allstatics.LBefic + 0.1f * Mathf.Round(allstatics.combo * 0.1f);
		allstatics.combo += 0.1f;
		allstatics.ctime = 5.0f;
	}
	
}
