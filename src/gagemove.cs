/*
 * Drains the Image fill by hpspeed on every frame, so the drain per second follows the frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class gagemove : MonoBehaviour {

	public Image aun;

	void OnEnable () {
		aun = GetComponent<Image>();
	}
	
	void Update () {
		aun.fillAmount -= allstatics.hpspeed;
	}
}
