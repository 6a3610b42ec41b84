using UnityEngine;
using UnityEngine.UI;

public class takasapanel_sys : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	void FixedUpdate(){
		// Example: takasa 500 gives y = 8; it moves up 1 unit per 100 of height, starting at 3.
		transform.localPosition = new Vector3 (0, allstatics.takasa * 0.01f + 3f, 0);
				
	}
}
