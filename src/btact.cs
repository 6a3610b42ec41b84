using UnityEngine;
using UnityEngine.UI;

public class btact : MonoBehaviour {
	string i;
	

	// Use this for initialization
	void Awake () {

		i = nodeact.kasanum.ToString ();

	}

	public void SetUpState(string name)
	{
		// The passed name is ignored. The index copied from nodeact.kasanum when the row was made
		// is used instead.
		name = "buy" + i.ToString ();
		UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.SetButtonUp (name);
	}
}
