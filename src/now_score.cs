using UnityEngine;
using UnityEngine.UI;

public class now_score : MonoBehaviour {
	public	Text scoretext;
	
	void Start () {}
	
	void Update () {

		//表示
		string scoretext = ""+Mathf.Floor(allstatics.score);
		// Floored: score 123.9 shows 123.
		this.scoretext.text = scoretext;
	}
}
