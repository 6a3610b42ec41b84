using UnityEngine;

/// <summary>
/// Holds no state and does nothing on any frame.
/// </summary>
public class bloo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
