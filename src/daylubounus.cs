/*
 * Grants a once-a-day bonus. When the saved "login" string differs from today's date string, it
 * spawns the prefab and shows the award. It then adds the award to the saved allcoin and stores
 * today's date.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class daylubounus : MonoBehaviour {

	private string s;
	private string sn;

	[SerializeField]
	private RectTransform prefab;

	public Text uoo;

	private int logcoin;

	void Start () {
		s = PlayerPrefs.GetString("login");
		sn = System.DateTime.Today.ToString ();
		Debug.Log (sn);
		if (s != sn) {
			Debug.Log ("login!");
			RectTransform obj = Instantiate (prefab);
			obj.SetParent (transform, false);
			uoo = obj.GetComponentInChildren<Text>();

			// Range(1,5) gives 1 to 4, so the bonus is 100, 200, 300 or 400.
			logcoin = UnityEngine.Random.Range(1, 5)*100;
			uoo.text = ""+logcoin.ToString()+"metal";
			allstatics.allcoin = PlayerPrefs.GetInt("allcoin");
			allstatics.allcoin += logcoin;
			PlayerPrefs.SetString("login",sn);
			PlayerPrefs.SetInt("allcoin",allstatics.allcoin);
			
			
			PlayerPrefs.Save();
		}
	}
	
	void Update () {

	}
}
