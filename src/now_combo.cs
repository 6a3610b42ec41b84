/*
 * Shows the combo truncated to one decimal, so a combo of 2.37 shows x2.3.
 */
using UnityEngine;
using UnityEngine.UI;

public class now_combo : MonoBehaviour {

	public	Text combotext;
	
	void Start () {
	}
	
	void Update () {
		combotext.text = "x"+Mathf.Floor (allstatics.combo * 10)/10;
	}
}
