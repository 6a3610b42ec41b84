/*
 * Collects the objects tagged buybutton into kas at Start and checks the saved kasas flags,
 * destroying the button at allstatics.buy_num when a flag is set.
 */
using UnityEngine;

public class buy_button_act : MonoBehaviour {
	public GameObject[] kas;
	int del;
 int i;

	void Start () {
		kas = new GameObject[22];
		kas = GameObject.FindGameObjectsWithTag ("buybutton");
			for (i = 0; i <= 22; i++) {
				del = PlayerPrefs.GetInt ("kasas" + i);
				if (del >= 1) {
					Destroy (kas [allstatics.buy_num]);
				}
			}

	}
	public void ButtonEjecter(){

	}
}
