/*
 * Updates the combo timer text only while timeScale is exactly 1. It shows "break;" once ctime
 * runs out, random digits while LB is 1 or more, and otherwise ctime truncated to two decimals.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class combotime : MonoBehaviour {

	public	Text combotext;

	private string s;

	private int ram;

	void Start () {
	
	}

	void Update () {
		if (Time.timeScale == 1) {
			if (allstatics.ctime <= 0){
				s = "break;";
			} else if (allstatics.LB >= 1) {
				ram = UnityEngine.Random.Range(12345678, 99999999);
				s = ""+ram;
			} else {
				// Truncated, not rounded: a ctime of 3.456 shows 3.45.
				s = ""+Mathf.Floor(allstatics.ctime*100)/100;
			}

			combotext.text = s;
		}
	}
}
