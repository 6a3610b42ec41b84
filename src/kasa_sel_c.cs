/*
 * On Start it shows the sprite in kasas at index eq_num, so the array needs an entry for every
 * equipment id in use.
 */
using UnityEngine;

public class kasa_sel_c : MonoBehaviour {

	public Sprite[] kasas;

	SpriteRenderer spr;

	void Start () {
		this.spr = GetComponent<SpriteRenderer> ();
		this.spr.sprite = kasas [allstatics.eq_num];
	}

	void Update () {

	}
}
