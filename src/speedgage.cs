using UnityEngine;
using UnityEngine.UI;

public class speedgage : MonoBehaviour {
	public Image aun;
	// Use this for initialization
	void Start () {
		aun = GetComponent<Image> ();	
	}
	
	// Update is called once per frame
	void Update () {
		// The fill is set before the clamp, so an out-of-range value can show for one frame.
		aun.fillAmount = allstatics.hpspeed;

		if (allstatics.hpspeed >=1) {
			allstatics.hpspeed = 1;
		
		} else if (allstatics.hpspeed < 0) {
		
			allstatics.hpspeed = 0;
		}
	}


}
