/*
 * On Awake it loads Quamax and sets the target frame rate to 60 + 10×qua; a qua of 3 gives 90.
 */
using UnityEngine;
using UnityEngine.UI;

public class framerate : MonoBehaviour {

	void Awake(){
		allstatics.qua = PlayerPrefs.GetFloat ("Quamax");
		Application.targetFrameRate = (int)(60 + 10*allstatics.qua);
	}
	
}
