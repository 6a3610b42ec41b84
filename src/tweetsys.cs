/*
 * On the T key or the tweet button, plays a sound, captures a screenshot, waits one second, then
 * posts to Twitter through SocialConnector with a message chosen by the current scene and the
 * screenshot's path.
 */
using UnityEngine;
using System.Collections;

public class tweetsys : MonoBehaviour
{
	
	public AudioSource sound01; 
	string imagePath
	{
		// On mobile, CaptureScreenshot saves a bare file name under persistentDataPath, so this
		// path matches that file.
		get { return  Application.persistentDataPath + "/image.png"; }
	}
	
	
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.T) || UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("tweet") )
		{
			sound01.PlayOneShot(sound01.clip); 
			StartCoroutine("Share");
		}
		
	}
	
	
	IEnumerator Share(){
		Application.CaptureScreenshot("image.png");
		// The one-second wait lets the screenshot file be written before its path is posted.
		yield return new WaitForSeconds(1);
		
		// Scenes other than menu and game post nothing.
		if (Application.loadedLevelName == "menu"){
			Debug.Log("menudayo");
			SocialConnector.PostMessage (SocialConnector.ServiceType.Twitter, "降り注ぐは弾の雨、反重力ひっぱりかさアクション！\n #パラソルドライブ！【ios】https://app.example/ios \n【android】https://app.example/android", "", imagePath);
			
			
		}else if (Application.loadedLevelName == "game") { 
			Debug.Log("gamedayo");
			// The game-scene message starts with allstatics.takasa and the rounded score.
			SocialConnector.PostMessage (SocialConnector.ServiceType.Twitter, allstatics.takasa+ "到達！" + Mathf.Round( allstatics.score )+ "点！降り注ぐは弾の雨… #パラソルドライブ！【ios】https://app.example/ios \n【android】https://app.example/android" , "", imagePath);
			
		}
	}
	
	
	
}
