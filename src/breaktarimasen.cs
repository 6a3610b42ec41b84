using UnityEngine;

public class breaktarimasen : MonoBehaviour {

	public breaktarimasen ()
	{
		
	}

	// Update is called once per frame
	void Update () {
		// Removes itself once the buyquit virtual button is released.
		if( UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("buyquit") ){
			
			Destroy( this.gameObject );
			
		}
	}
}
