/*
 * KasaPower turns the equipped id eq_num into three shared stats: jetpow, LBefic and elcpoint.
 * elcpoint also caps timegage in now_time and scales the continue price in awkesystem. Ids 0 to 22
 * are covered, and any other id leaves the previous values unchanged.
 */
using UnityEngine;

public class kasa_ste : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Each branch sets all three stats. For example, id 6 gives elcpoint 200, so a continue costs
	/// 200, 400, 600 or 800.
	/// </summary>
	public void KasaPower(){
		if (allstatics.eq_num == 0) {
			allstatics.jetpow = 0f;
			allstatics.LBefic = 0.15f;
			allstatics.elcpoint = 100;

		} else if (allstatics.eq_num == 1) {
			allstatics.jetpow = 0.2f;
			allstatics.LBefic = 0.11f;
			allstatics.elcpoint = 115;
		} else if (allstatics.eq_num == 2) {
			allstatics.jetpow = 0.12f;
			allstatics.LBefic = 0.12f;
			allstatics.elcpoint = 110;
		} else if (allstatics.eq_num == 3) {
			// Some ids set a negative jetpow or LBefic.
			allstatics.jetpow = -0.03f;
			allstatics.LBefic = 0.05f;
			allstatics.elcpoint = 120;
		} else if (allstatics.eq_num == 4) {
			allstatics.jetpow = 1f;
			allstatics.LBefic = 0.14f;
			allstatics.elcpoint = 125;
		} else if (allstatics.eq_num == 5) {
			allstatics.jetpow = 0.1f;
			allstatics.LBefic = 0.1f;
			allstatics.elcpoint = 110;
		} else if (allstatics.eq_num == 6) {
			allstatics.jetpow = 0.1f;
			allstatics.LBefic = 0.3f;
			allstatics.elcpoint = 200;
		} else if (allstatics.eq_num == 7) {
			allstatics.jetpow = -0.1f;
			allstatics.LBefic = -0.2f;
			allstatics.elcpoint = 150;
		} else if (allstatics.eq_num == 8) {
			allstatics.jetpow = 0.15f;
			allstatics.LBefic = 0.23f;
			allstatics.elcpoint = 180;
		} else if (allstatics.eq_num == 9) {
			allstatics.jetpow = 0.1f;
			allstatics.LBefic = 0.1f;
			allstatics.elcpoint = 180;
		} else if (allstatics.eq_num == 10) {
			allstatics.jetpow = 0f;
			allstatics.LBefic = 0.3f;
			allstatics.elcpoint = 210;
		} else if (allstatics.eq_num == 11) {
			allstatics.jetpow = 0.2f;
			allstatics.LBefic = 0.2f;
			allstatics.elcpoint = 180;
		} else if (allstatics.eq_num == 12) {
			allstatics.jetpow = -0.24f;
			allstatics.LBefic = 0.4f;
			allstatics.elcpoint = 300;
		} else if (allstatics.eq_num == 13) {
			allstatics.jetpow = 0.2f;
			allstatics.LBefic = 0.3f;
			allstatics.elcpoint = 220;
		} else if (allstatics.eq_num == 14) {
			allstatics.jetpow = 0.1f;
			allstatics.LBefic = 0.2f;
			allstatics.elcpoint = 180;
		} else if (allstatics.eq_num == 15) {
			allstatics.jetpow = 0.6f;
			allstatics.LBefic = 0.2f;
			allstatics.elcpoint = 280;
		} else if (allstatics.eq_num == 16) {
			allstatics.jetpow = 0.39f;
			allstatics.LBefic = 0.39f;
			allstatics.elcpoint = 139;
		} else if (allstatics.eq_num == 17) {
			allstatics.jetpow = 0.3f;
			allstatics.LBefic = 0.2f;
			allstatics.elcpoint = 150;
		} else if (allstatics.eq_num == 18) {
			allstatics.jetpow = 0.2f;
			allstatics.LBefic = 0.1f;
			allstatics.elcpoint = 180;
		} else if (allstatics.eq_num == 19) {
			allstatics.jetpow = 0.3f;
			allstatics.LBefic = 0.3f;
			allstatics.elcpoint = 220;
		} else if (allstatics.eq_num == 20) {
			allstatics.jetpow = 0f;
			allstatics.LBefic = 0f;
			allstatics.elcpoint = 300;
		} else if (allstatics.eq_num == 21) {
			allstatics.jetpow = 0.1f;
			allstatics.LBefic = 0.3f;
			allstatics.elcpoint = 220;
		} else if (allstatics.eq_num == 22) {
			// Id 22 has the highest elcpoint in the table, paired with negative jetpow and LBefic.
			allstatics.jetpow = -0.1f;
			allstatics.LBefic = -0.1f;
			allstatics.elcpoint = 510;
		}
	}




}
