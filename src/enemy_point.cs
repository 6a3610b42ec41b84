using UnityEngine;
using UnityEngine.UI;

public class enemy_point : MonoBehaviour {

	public Text timetext;
	

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Mirrors allstatics.enelimit to the label every frame.
		timetext.text = allstatics.enelimit.ToString ();
		
	}
}
