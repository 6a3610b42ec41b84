/*
 * Runs a hidden bonus panel opened by ten releases of the ura button. The offer is free once per
 * day, judged by comparing the date string saved under past with today's; otherwise a zannen state
 * shows. Accepting sets allstatics.xcoin and records today. Closing, or dogabutton.kokoku being 1
 * or 2, shows a failure prefab, while kokoku 3 grants xcoin through the success path.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using System;

public class urawaza : MonoBehaviour {
	public GameObject doga;

	public GameObject canvasObject;
	public GameObject suc;
	public GameObject fail;

	Animator animator;
	 int kaisu;
	public AudioSource bSE;
	public AudioSource okSE;
	
	// Use this for initialization
	string s;
	string sn;
	public Text honbun;
	string nai;
	void Start () {
		animator = GetComponent (typeof(Animator)) as Animator;

		kaisu = 0;
		s = PlayerPrefs.GetString ("past");
		// The string changes only when the date does, so s equals sn exactly when past was saved
		// today.
		sn = DateTime.Today.ToString ();
		Debug.Log (sn);
	}
	
	void Update () {
		if (CrossPlatformInputManager.GetButtonUp ("ura")) {
			
			kaisu++;
		}
	
		
		// kaisu is not reset here, so every release after the tenth reopens the panel until uraok
		// or uraclose sets it back to 0.
		if (CrossPlatformInputManager.GetButtonUp ("ura") && kaisu >= 10 && s != sn) {
		
			animator.SetBool ("open", true);
			// Disabling and re-enabling doga reruns its components' OnEnable.
			doga.SetActive (false);
			doga.SetActive (true);
			bSE.PlayOneShot (bSE.clip);

		
		} else if (CrossPlatformInputManager.GetButtonUp ("ura") && kaisu >= 10 && s == sn) {
			animator.SetBool ("zannen", true);
			doga.SetActive (false);
			doga.SetActive (true);
			bSE.PlayOneShot (bSE.clip);
			
			
		} 
		if (CrossPlatformInputManager.GetButtonUp ("uraok")) {
			animator.SetBool ("open", false);
			kaisu = 0;
			Debug.Log ("効果てきよう！"); 
			allstatics.xcoin = true;
			bSE.PlayOneShot (okSE.clip);
			PlayerPrefs.SetString ("past", sn);
			s = sn;
			GameObject urawaza = Instantiate (suc);
			urawaza.transform.SetParent (canvasObject.transform, false);
		}
		if (CrossPlatformInputManager.GetButtonUp ("uraclose") ||dogabutton.kokoku==1 ||dogabutton.kokoku==2) {
			animator.SetBool ("open", false);
			animator.SetBool ("zannen", false);
			kaisu = 0;
			bSE.PlayOneShot (bSE.clip);
			GameObject urawaza = Instantiate (fail);
			urawaza.transform.SetParent (canvasObject.transform, false);
		}
		
		if (dogabutton.kokoku == 3) {
			
			animator.SetBool ("open", false);
			animator.SetBool ("zannen", false);
			
			Debug.Log ("効果てきよう！"); 
			
			allstatics.xcoin = true;
			bSE.PlayOneShot (okSE.clip);
			
			GameObject urawaza = Instantiate (suc);
			urawaza.transform.SetParent (canvasObject.transform, false);
			
		}
		
		
	
	
		// s is read in Start and set when the free bonus is taken, so the text changes at once.
		if (s != sn) {
			nai = "シュトクmetalガ\nイチドダケ 2バイ ニ\nナリマス.\nドウシマスカ?\n\nムリョウ ウラワザハ 1ニチ\n1カイ シカ ツカエマセン.";
			
		} else if (s == sn) {
			nai = "ムリョウ ウラワザ\nホンジツブン シヨウズミデス.\n\nコウコク シチョウデ \nツカウコトガ デキマス.";
		}
		honbun.text = nai;

							



}
}
