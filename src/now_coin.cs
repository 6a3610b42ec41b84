using UnityEngine;
using UnityEngine.UI;

public class now_coin : MonoBehaviour {


	public	Text cointext;

	void Start () {
	}

	void Update () {

		// Stage coins only; they move to allcoin on awakening.
		string cointext = ""+Mathf.Floor (allstatics.coin);

		this.cointext.text = cointext;
	}
}
