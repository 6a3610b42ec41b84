using UnityEngine;
using UnityEngine.UI;

public class btact : MonoBehaviour {
	string kasanum;
	

	// Use this for initialization
	void Awake () {

		kasanum = nodeact.kasanum.ToString ();

	}

	public void SetUpState(string name)
	{
		// The passed name is ignored. The index copied from nodeact.kasanum when the row was made
		// is used instead.
		name = "buy" + kasanum;
		UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.SetButtonUp (name);
	}
}
