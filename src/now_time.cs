/*
 * Clamps timegage to the range 0 to elcpoint and writes it back to shared state, then shows it
 * rounded with a percent sign.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class now_time : MonoBehaviour {
	
	public Text timetext;
	
	void Start () {
	}
	
	void Update () {

		if (allstatics.timegage <= 0f) {
			allstatics.timegage = 0;
		} else if (allstatics.timegage > allstatics.elcpoint) {
			allstatics.timegage = allstatics.elcpoint;
		}

		timetext.text = ""+Mathf.Round (allstatics.timegage) + "%";
	}
}
