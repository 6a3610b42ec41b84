using UnityEngine;
using UnityEngine.UI;

public class now_speed : MonoBehaviour {
	
	public	Text speedtext;
	
	void Start () {}
	
	void Update () {
		//表示
		// Drain per frame scaled by 1000 and rounded: 0.0123 shows 12.
		speedtext.text = ""+Mathf.Round(allstatics.hpspeed*1000)+"ag";
	}
}
