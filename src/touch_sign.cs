using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class touch_sign : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (CrossPlatformInputManager.GetButtonDown ("Jump")) {
			
			// Removed on the first Jump press.
			Destroy (gameObject);
			
		}
		
	}
}
