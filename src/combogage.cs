/*
 * Fills an Image with ctime out of 5. While LB is 1 or more, ctime is held at 5, so the gauge
 * stays full.
 */
using UnityEngine;
using UnityEngine.UI;

public class combogage : MonoBehaviour {

	public Image aun;

	void Start () {
		this.aun = GetComponent<Image>();
	}

	void Update () {
		if (allstatics.LB >= 1) {
			allstatics.ctime = 5;
		}

		this.aun.fillAmount = allstatics.ctime / 5;
	}
}
