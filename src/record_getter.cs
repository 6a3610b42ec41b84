/*
 * Loads the saved hiscore, hitakasa and allcoin into allstatics at start, and reads zukan0 through
 * zukan{characternum} into maegeki, which is sized characternum + 1.
 */
using UnityEngine;

public class record_getter : MonoBehaviour {
	public int characternum;
	int[] maegeki;
	
	void Start () {
		maegeki = new int[characternum+1];

		allstatics.hiscore = PlayerPrefs.GetFloat("hiscore");//ハイスコアの保存をfloatで行う
		allstatics.hitakasa = PlayerPrefs.GetFloat("hitakasa");//到達高度の保存をfloatで行う
		allstatics.allcoin = PlayerPrefs.GetInt ("allcoin");//イイネの保存をintで行う
		for(int i = 0 ; i <= characternum ; i++){
				maegeki[i] = PlayerPrefs.GetInt ("zukan"+i.ToString());
		}
	}
	
	

	
	void Update () {
		
	}
}
