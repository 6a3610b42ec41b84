/*
 * Shows the best score hiscore every frame, rounded to the nearest whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class board_score : MonoBehaviour {
	public Text hiscoretext;
	
	void Start () {
	}
	
	void Update () {
		//表示
		hiscoretext.text = ""+Mathf.Round(allstatics.hiscore);
	}
}
