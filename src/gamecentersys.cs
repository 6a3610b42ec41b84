/*
 * Activates the Google Play Games platform and signs in the local user at start, logging the
 * result, then opens the leaderboard UI whenever the center button is released.
 */
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class gamecentersys : MonoBehaviour
{
	
	static Action<bool> kc;
	
	
	private void Start(){
		GooglePlayGames.PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate (new Action<bool> ((bool success) => {Debug.Log("login: " + success);
			
		}));
	}
	
	
	void Update () {
		if ( CrossPlatformInputManager.GetButtonUp("center") ){
			
			Debug.Log ("Showing Leaderboard");
			Social.ShowLeaderboardUI ();
		}
	}
}
