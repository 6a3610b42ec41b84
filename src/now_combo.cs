using UnityEngine;
using UnityEngine.UI;

public class now_combo : MonoBehaviour {

	public	Text combotext;
	
	void Start () {
	}
	
	void Update () {
		// Truncated to one decimal: combo 2.37 shows x2.3.
		string combotext = "x"+Mathf.Floor (allstatics.combo * 10)/10;
		
		this.combotext.text = combotext;
	}
}
