/*
 * Shows the best height hitakasa every frame without any rounding.
 */
using UnityEngine;
using UnityEngine.UI;

public class board_takasa : MonoBehaviour {

	public Text highertext;
	
	void Start () {

	}
	
	void Update () {
		highertext.text = ""+(allstatics.hitakasa);
	}
}
