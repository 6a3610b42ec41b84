/*
 * Shows the saved coin total allcoin as plain text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class board_coin : MonoBehaviour {

	public Text nowcointext;

	void Start () {

	}

	void Update () {
		nowcointext.text = ""+allstatics.allcoin;
	}
}
