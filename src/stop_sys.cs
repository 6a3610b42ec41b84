/*
 * Pauses and resumes gameplay by setting Time.timeScale from the stop, resume, start and menu
 * buttons, playing one sound for each and driving the animator's stop flag. It also watches the
 * shared time gauge to show the game-over state. When the app goes to the background with time
 * left on the gauge, it pauses automatically.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class stop_sys : MonoBehaviour {
    public AudioSource sound01;
	public GameObject chips;
    Animator animator;
	
	// ゲームメインシーン開始時
    void Start () {
		animator = GetComponent(typeof(Animator)) as Animator;
		chips.SetActive(false);
		}

    void Update (){
        // ゲームの時間を止める
		if(CrossPlatformInputManager.GetButtonUp("stop")){
			Time.timeScale = 0;
			sound01.PlayOneShot(sound01.clip);
			animator.SetBool("stop", true);
		}
		
        // ゲームの時間を再開させる
		if(CrossPlatformInputManager.GetButtonUp("resume")){
			Time.timeScale=1;
			sound01.PlayOneShot(sound01.clip);
			animator.SetBool("stop", false);
		}
		
		if(CrossPlatformInputManager.GetButtonUp("start")){
			Time.timeScale=1;
			sound01.PlayOneShot(sound01.clip);
			animator.SetBool("stop", false);
		}

	// Only restores normal time and plays the sound; the animator's stop flag is left as it was.
	if(CrossPlatformInputManager.GetButtonUp("menu")){
			Time.timeScale=1;
			sound01.PlayOneShot(sound01.clip);
	}


		//geme over
		if(allstatics.timegage <= 0){
		animator.SetBool("dead", true);
		chips.SetActive(true);
		}

    }
	
	void OnApplicationPause(bool pauseStatus){
		
        // ポーズ状態を切り替える(バックグランドへ移行)
		if(pauseStatus && (allstatics.timegage > 0)){
					Time.timeScale = 0;
					sound01.PlayOneShot(sound01.clip);
					animator.SetBool("stop", true);
		Debug.Log("バックグランドに移行したよ");
		}
		
		else{
		Debug.Log("バックグランドから復帰したよ");
		}	

	}
 	

    
}
