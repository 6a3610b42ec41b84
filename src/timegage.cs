using UnityEngine;
using UnityEngine.UI;

public class timegage : MonoBehaviour {
	public Image aun;
	// Use this for initialization
	void Start () {
		aun = GetComponent<Image> ();	
	}
	
	// Update is called once per frame
	void Update () {
        // elcpoint of zero gives a NaN or infinite fill.
        aun.fillAmount = allstatics.timegage/ allstatics.elcpoint ; 
	
	
	}
}
