using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class uniads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Polls the Jump button on every frame, but pressing it does nothing here.
		if(CrossPlatformInputManager.GetButtonDown("Jump")) {
                
        }
	}
}
