/*
 * Writes the current stage score into its Text on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class now_score : MonoBehaviour {
	public	Text scoretext;
	
	void Start () {}
	
	void Update () {

		//表示
		// Floored: score 123.9 shows 123.
		scoretext.text = ""+Mathf.Floor(allstatics.score);
	}
}
