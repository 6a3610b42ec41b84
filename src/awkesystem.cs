/*
 * Runs a paid continue prompt for when the life gauge is nearly empty. On Start it picks a price
 * and keeps the prompt in one game of three. Once timegage falls into its trigger window, it
 * freezes time, banks the stage coins into the saved total and shows the prompt. Paying, declining
 * or the dogabutton.kokoku result starts an animator state. The private methods then either resume
 * play with charging set or end the run, restoring timeScale and destroying the object.
 */
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.UI;

public class awkesystem : MonoBehaviour {


	private int happen;
	private int fladore;

	private string ss;
	private string now;
	private string one;
	private string awa;
	//オートアウェイキングの猶予中に出される文字列

	public float typetime;
	
	private bool saver = true;
	//セーブ封印のbool

	public Text flavor;
	public Text hituyoumetal;
	public Text nowmetal;
	public Text awaketext;
	//3つとも左上に出てくるダイアログ用
	//もち/必要なmetal数値表示変数

	public AudioSource awakeSE;
	public AudioSource buttonSE;
	public AudioSource errorSE;

	public GameObject canvasObject;
	//canvas!!
	public GameObject tarimasen;
	public GameObject dogaButton;
	private RectTransform prefab;
	public GameObject buyn;

	private Animator animator;

	private bool coinsys = true;

	private bool doga = true;
	private bool inital = true;


	void Start () {
		animator = this.GetComponent (typeof(Animator)) as Animator;

		saver = true;
		coinsys = true;

		doga = false;
		dogaButton.SetActive (false);

		// Random.Range(1,4) returns 1, 2 or 3, so happen is 1 one time in three. Destroy is
		// deferred to the end of the frame, so the rest of Start still runs.
		happen = UnityEngine.Random.Range(1,4);
		//使用必要金額を決めてる
		allstatics.nedan = (int)allstatics.elcpoint * UnityEngine.Random.Range (1, 5);




		if (happen != 1) {
			Destroy (gameObject);
		}


		// Range(1,7) yields 1 to 6, one value for each branch below, so ss is always assigned.
		fladore = UnityEngine.Random.Range (1, 7);

		if(fladore == 1){
			ss = "めざめよ...めざめるのだ...";
		}else if(fladore ==2){
			ss = "かくせいのとき...";
		}else if(fladore == 3){
			ss = "かつどうげんかいです...";
		}else if(fladore == 4){
			ss = "くじけてはいけない,\nもうひとふんばりだ!.";
		}else if(fladore == 5){
			ss = "いまなら でんちが やすい!";
		}else if(fladore == 6){
			ss = "みぎうでの ふういんが\nうずく..!";
		}

		flavor.text = ss;

		inital = true;
	}

	void Update () {

		// Fires once because coinsys is cleared. Pinning timegage to 1 keeps it inside the window
		// while timeScale 0 freezes play. The loop body runs a single time.
		if (allstatics.timegage > 0.1f && allstatics.timegage <= 1f && coinsys == true ) {
			awakeSE.PlayOneShot(awakeSE.clip);

			animator.SetBool("start",true);
			allstatics.timegage = 1;
			allstatics.awaking = true;
			for(int q = 0; q < 1; q++){
				// Stage coins are moved into allcoin and saved, and coin is then zeroed so they
				// are not banked twice.
				allstatics.allcoin += allstatics.coin;
				PlayerPrefs.SetInt ("allcoin", allstatics.allcoin);
				PlayerPrefs.Save();

				allstatics.coin = 0;
				coinsys = false;
				doga = true;
			}
			Time.timeScale = 0;
		}



		if (doga == true) {
			dogaButton.SetActive (true);
		} else {
			dogaButton.SetActive (false);
		}

		// saver turns false after the first payment, so another press is not charged again. The
		// shortfall branch below does not check saver.
		if (CrossPlatformInputManager.GetButtonUp ("conte") && saver == true && allstatics.allcoin >= allstatics.nedan) {

			buttonSE.PlayOneShot(buttonSE.clip);

			allstatics.allcoin -= allstatics.nedan;
			PlayerPrefs.SetInt("allcoin",allstatics.allcoin);
			saver = false;
			PlayerPrefs.Save();
			animator.SetBool("awaking",true);
		} else if (CrossPlatformInputManager.GetButtonUp("conte") && allstatics.allcoin < allstatics.nedan) {
			errorSE.PlayOneShot (errorSE.clip);
			GameObject obj_tarimasen;
			obj_tarimasen = Instantiate (tarimasen);
			obj_tarimasen.transform.SetParent (canvasObject.transform, false);
			
			PlayerPrefs.SetInt("allcoin",allstatics.allcoin);
			PlayerPrefs.Save();
		}

		// Declining, or a kokoku value of 1 or 2, plays the "not" state and clears inital so the
		// status text is no longer forced.
		if (CrossPlatformInputManager.GetButtonUp ("noconte") || dogabutton.kokoku == 1 || dogabutton.kokoku == 2) {

			buttonSE.PlayOneShot(buttonSE.clip);

			animator.SetBool ("not", true);
			inital = false;
		}




		// A kokoku value of 3 starts the same awaking state as paying, without deducting coins.
		if (dogabutton.kokoku == 3) {

			buttonSE.PlayOneShot(buttonSE.clip);

			animator.SetBool ("awaking", true);
		}








		//値段についての記述
		if (saver == true) {
			// These labels stop updating after payment, because saver is then false.
			hituyoumetal.text = "ひつようmetal:" + allstatics.nedan;
			nowmetal.text = "てもちのmetal:" + allstatics.allcoin;
		}

		// While inital is true, awa is reset every frame, so the initializing texts from
		// TextChanger and threedot1 to threedot3 only appear once inital is false.
		if (inital == true){
			awa = "awaking time";
		}
		awaketext.text = awa;

	}



	private void TextChanger(){
		inital = false;
		awa = "initializing";
	}

	/// <summary>
	/// Ends the prompt by resuming time with charging set for the game to pick up.
	/// </summary>
	private void DenchiCharger(){
		allstatics.charging = true;

		Time.timeScale = 1;
		Destroy (gameObject);
	}
	private void Deleter(){
		Destroy (gameObject);

	}

	/// <summary>
	/// Ends the prompt with an empty gauge and normal time, which leads into the game-over music in
	/// bgm_controller.
	/// </summary>
	private void GameOver(){
		allstatics.timegage = 0;

		Time.timeScale = 1;
		Destroy(gameObject);
	}

	private void threedot1(){
		awa = "initializing.";
	}
	private void threedot2(){
		awa = "initializing..";
	}
	private void threedot3(){
		awa = "initializing...";
	}

	private void ConpleteChange(){
		StopCoroutine ("leaderAct");
		awa = "complete!";
	}


}
