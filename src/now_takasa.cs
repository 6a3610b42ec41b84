/*
 * Shows the current height takasa as text every frame, with no formatting applied.
 */
using UnityEngine;
using UnityEngine.UI;

public class now_takasa : MonoBehaviour {


	public	Text takasatext;
	
	void Start () {
	}
	
	void Update () {
		takasatext.text = ""+(allstatics.takasa);
	}
}
