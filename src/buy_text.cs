/*
 * Each frame maps allstatics.buy_num to a price, publishes it as allstatics.nedan for buy_action
 * and shows it in buytext. A buying release then either deducts the price from allstatics.allcoin
 * and saves it, or plays errorSE and spawns tarimasen under the canvas. The saver flag, reset on
 * each OnEnable, limits deductions to one per enabling.
 */
using UnityEngine;
using UnityEngine.UI;


public class buy_text : MonoBehaviour {


	public Text buytext;
	
	int nedan;
	bool saver;

	public AudioSource errorSE;
	public GameObject canvasObject;
	public GameObject tarimasen;

	// Use this for initialization
	void Start () {
	
	}
	void OnEnable(){
		// Re-arms a single purchase each time this object is enabled.
		saver = true;

	}
	// Update is called once per frame
	void Update(){
		// An index outside 0 to 22 keeps the previous nedan, which starts at 0. Some prices
		// repeat; slots 5 and 6 both cost 3500.
		if (allstatics.buy_num == 0) {
			nedan = 1;
		} else if (allstatics.buy_num == 1) {
			nedan = 300;
		} else if (allstatics.buy_num == 2) {
			nedan = 400;
		} else if (allstatics.buy_num == 3) {
			nedan = 700;
		} else if (allstatics.buy_num == 4) {
			nedan = 2000;
		} else if (allstatics.buy_num == 5) {
			nedan = 3500;
		} else if (allstatics.buy_num == 6) {
			nedan = 3500;
		} else if (allstatics.buy_num == 7) {
			nedan = 4000;
		} else if (allstatics.buy_num == 8) {
			nedan = 4500;
		} else if (allstatics.buy_num == 9) {
			nedan = 5200;
		} else if (allstatics.buy_num == 10) {
			nedan = 6000;
		} else if (allstatics.buy_num == 11) {
			nedan = 9000;
		} else if (allstatics.buy_num == 12) {
			nedan = 1000;
		} else if (allstatics.buy_num == 13) {
			nedan = 10000;
		} else if (allstatics.buy_num == 14) {
			nedan = 25000;
		} else if (allstatics.buy_num == 15) {
			nedan = 8000;
		} else if (allstatics.buy_num == 16) {
			nedan = 3900;
		} else if (allstatics.buy_num == 17) {
			nedan = 30000;
		} else if (allstatics.buy_num == 18) {
			nedan = 32000;
		} else if (allstatics.buy_num == 19) {
			nedan = 50000;
		} else if (allstatics.buy_num == 20) {
			nedan = 12000;
		} else if (allstatics.buy_num == 21) {
			nedan = 10000;
		} else if (allstatics.buy_num == 22) {
			nedan = 5100;
		} 
		
		allstatics.nedan = nedan;
 string buy_text = nedan + "metalです.\nこうにゅうしますか?";
 		buytext.text = buy_text;
		
		// A price of 700 against 1000 coins leaves 300, saved under allcoin. The loop body runs
		// exactly once.
		if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("buying") && saver == true && allstatics.allcoin >= allstatics.nedan){
		for(int j=0; j < 1; j++){
		allstatics.allcoin -= allstatics.nedan;
			PlayerPrefs.SetInt ("allcoin",allstatics.allcoin);
		PlayerPrefs.Save();
		saver = false;
	}
     }
 		buytext.text = buy_text;
		
 // saver is false after a purchase, so this does not fire in the same frame even when the
 // deduction left allcoin below the price.
 if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("buying") && saver == true && allstatics.allcoin < allstatics.nedan){
		for(int j=0; j < 1; j++){
		errorSE.PlayOneShot(errorSE.clip);
			GameObject obj_tarimasen = Instantiate(tarimasen);
			// Passing false keeps the prefab's local position, rotation and scale relative to the
			// canvas.
			obj_tarimasen.transform.SetParent(canvasObject.transform, false);
		}
	}
}
}
