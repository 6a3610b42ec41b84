/*
 * Shows the stage coin count every frame; Floor leaves the int value unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class now_coin : MonoBehaviour {


	public	Text cointext;

	void Start () {
	}

	void Update () {

		cointext.text = ""+Mathf.Floor (allstatics.coin);
	}
}
