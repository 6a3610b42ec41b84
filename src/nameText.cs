/*
 * Shows item names in three text fields each frame: buy_nametext gets the name for
 * allstatics.buy_num, while nametext and fra_nametext get the name for allstatics.fraver_num. The
 * three if-else chains share one 0-to-22 table, the same index that buy_text prices and buy_action
 * uses for its slot arrays, so an entry that is added or moved must be changed in every chain.
 * eqnam and frnam come from identical tables and the same index, so nametext and fra_nametext
 * always show the same string.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class nameText : MonoBehaviour {
	public Text nametext;

	public Text buy_nametext;

	public Text fra_nametext;

	public Text setsumei;

/// <summary>
/// Holds the name for the slot being bought.
/// </summary>
string m;

	/// <summary>
	/// Holds the name for fraver_num, the slot picked by the equip buttons in buy_action.
	/// </summary>
	string frnam;

	/// <summary>
	/// Holds the same name as frnam, looked up from the same index.
	/// </summary>
	string eqnam;

 string setumeitex;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		//購入パネルメタルテキスト
		if (allstatics.buy_num ==  0) {
			// buy_num 7 yields peach. An index outside 0 to 22 matches no branch and leaves m at
			// its last value, or null before any match.
			m = "np-001";  
		} else if (allstatics.buy_num ==  1) {
			m = "bangasa";  
		} else if (allstatics.buy_num ==  2) {
			m = "compact";  
		} else if (allstatics.buy_num ==  3) {
			m = "long";  
		} else if (allstatics.buy_num ==  4) {
			m = "jet";  
		} else if (allstatics.buy_num ==  5) {
			m = "denchi";  
		} else if (allstatics.buy_num ==  6) {
			m = "kusuri";  
		} else if (allstatics.buy_num ==  7) {
			m = "peach";  
		} else if (allstatics.buy_num ==  8) {
			m = "charger";  
		} else if (allstatics.buy_num ==  9) {
			m = "adapter";  
		} else if (allstatics.buy_num ==  10) {
			m = "flail";  
		} else if (allstatics.buy_num ==  11) {
			m = "mikaduki";  
		} else if (allstatics.buy_num ==  12) {
			m = "omori";  
		} else if (allstatics.buy_num ==  13) {
			m = "np-2000";  
		} else if (allstatics.buy_num ==  14) {
			m = "beam";  
		} else if (allstatics.buy_num ==  15) {
			m = "needle";  
		} else if (allstatics.buy_num ==  16) {
			m = "negi";  
		} else if (allstatics.buy_num ==  17) {
			m = "yari";  
		} else if (allstatics.buy_num ==  18) {
			m = "star";  
		} else if (allstatics.buy_num ==  19) {
			m = "prottype";  
		} else if (allstatics.buy_num ==  20) {
			m = "magnet";  
		} else if (allstatics.buy_num ==  21) {
			m = "maosama";  
		} else if (allstatics.buy_num ==  22) {
			m = "0015wq!";  
		} 

		//装備テキストとパネルテキスト
		if (allstatics.fraver_num ==  0) {
			// The same table keyed by fraver_num: after an equip7 release sets fraver_num to 7,
			// eqnam becomes peach.
			eqnam = "np-001";  
			setumeitex = string.Empty;
		} else if (allstatics.fraver_num ==  1) {
			eqnam = "bangasa";  
		} else if (allstatics.fraver_num ==  2) {
			eqnam = "compact";  
		} else if (allstatics.fraver_num ==  3) {
			eqnam = "long";  
		} else if (allstatics.fraver_num ==  4) {
			eqnam = "jet";  
		} else if (allstatics.fraver_num ==  5) {
			eqnam = "denchi";  
		} else if (allstatics.fraver_num ==  6) {
			eqnam = "kusuri";  
		} else if (allstatics.fraver_num ==  7) {
			eqnam = "peach";  
		} else if (allstatics.fraver_num ==  8) {
			eqnam = "charger";  
		} else if (allstatics.fraver_num ==  9) {
			eqnam = "adapter";  
		} else if (allstatics.fraver_num ==  10) {
			eqnam = "flail";  
		} else if (allstatics.fraver_num ==  11) {
			eqnam = "mikaduki";  
		} else if (allstatics.fraver_num ==  12) {
			eqnam = "omori";  
		} else if (allstatics.fraver_num ==  13) {
			eqnam = "np-2000";  
		} else if (allstatics.fraver_num ==  14) {
			eqnam = "beam";  
		} else if (allstatics.fraver_num ==  15) {
			eqnam = "needle";  
		} else if (allstatics.fraver_num ==  16) {
			eqnam = "negi";  
		} else if (allstatics.fraver_num ==  17) {
			eqnam = "yari";  
		} else if (allstatics.fraver_num ==  18) {
			eqnam = "star";  
		} else if (allstatics.fraver_num ==  19) {
			eqnam = "prottype";  
		} else if (allstatics.fraver_num ==  20) {
			eqnam = "magnet";  
		} else if (allstatics.fraver_num ==  21) {
			eqnam = "maosama";  
		} else if (allstatics.fraver_num ==  22) {
			eqnam = "0015wq!";  
		} 


		//装備名テキスト
		if (allstatics.fraver_num ==  0) {

			// Repeats the lookup above for frnam, so any change to one table has to be mirrored
			// here to keep the two texts equal.
			frnam = "np-001";  
			setumeitex = string.Empty;
		} else if (allstatics.fraver_num ==  1) {

			frnam = "bangasa";  
		} else if (allstatics.fraver_num ==  2) {

			frnam = "compact";  
		} else if (allstatics.fraver_num ==  3) {

			frnam = "long";  
		} else if (allstatics.fraver_num ==  4) {

			frnam = "jet";  
		} else if (allstatics.fraver_num ==  5) {

			frnam = "denchi";  
		} else if (allstatics.fraver_num ==  6) {

			frnam = "kusuri";  
		} else if (allstatics.fraver_num ==  7) {

			frnam = "peach";  
		} else if (allstatics.fraver_num ==  8) {

			frnam = "charger";  
		} else if (allstatics.fraver_num ==  9) {

			frnam = "adapter";  
		} else if (allstatics.fraver_num ==  10) {

			frnam = "flail";  
		} else if (allstatics.fraver_num ==  11) {

			frnam = "mikaduki";  
		} else if (allstatics.fraver_num ==  12) {

			frnam = "omori";  
		} else if (allstatics.fraver_num ==  13) {

			frnam = "np-2000";  
		} else if (allstatics.fraver_num ==  14) {

			frnam = "beam";  
		} else if (allstatics.fraver_num ==  15) {

			frnam = "needle";  
		} else if (allstatics.fraver_num ==  16) {

			frnam = "negi";  
		} else if (allstatics.fraver_num ==  17) {

			frnam = "yari";  
		} else if (allstatics.fraver_num ==  18) {

			frnam = "star";  
		} else if (allstatics.fraver_num ==  19) {

			frnam = "prottype";  
		} else if (allstatics.fraver_num ==  20) {

			frnam = "magnet";  
		} else if (allstatics.fraver_num ==  21) {

			frnam = "maosama";  
		} else if (allstatics.fraver_num ==  22) {

			frnam = "0015wq!";  
		} 
		// The texts are rewritten every frame, so a change to buy_num or fraver_num shows on the
		// next Update with no event needed.
		nametext.text = eqnam;
		fra_nametext.text = frnam;
		// buy_nametext follows buy_num, which buy_action sets from the buy buttons before opening
		// the purchase panel.
		buy_nametext.text = m;

	}
}
