using UnityEngine;

public class se_contollrer : MonoBehaviour {
	private AudioSource audio ;

	// Use this for initialization
	void Start () {
	
		audio = GetComponent<AudioSource>();
	
	}
	
	// Update is called once per frame
	void Update () {

		// semax 0 gives volume 1; semax -0.5 gives 0.5.
		audio.volume = 1f * (1 + allstatics.semax);
		
	}
}
