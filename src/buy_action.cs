/*
 * Drives a shop-and-equip screen for 23 slots, indexed 0 to 22, kept in step through allstatics
 * and the PlayerPrefs keys "equiped" and "kasas" plus an index. Start rebuilds each slot's visible
 * objects from the saved ownership flags. Update turns button releases into a chosen slot and an
 * Animator "open" state, and BuyAction or EquipAction then swap which slot's objects show and save
 * the result. The kas, unl and ebt arrays are indexed by slot, so each needs at least 23 entries.
 * Coins are taken by buy_text, which also writes the allstatics.nedan price that the buying check
 * here reads.
 */
using UnityEngine;

public class buy_action : MonoBehaviour {

	private Animator animator;

	public GameObject[]	kas;
public GameObject[]	unl;
public GameObject[]	ebt;

	int del;

	int enumber;
	int before_e;
 int i;

	// Use this for initialization
	void Start () {

	enumber = PlayerPrefs.GetInt ("equiped");
   	// Slot 0 is marked owned on every start, so the loop below always treats it as owned.
   	PlayerPrefs.SetInt("kasas0",1);

     // GetInt yields 0 when "equiped" is absent, so a first run equips slot 0, and writing the
     // value back creates the key.
     allstatics.eq_num = PlayerPrefs.GetInt ("equiped");
     PlayerPrefs.SetInt ("equiped",allstatics.eq_num);

			// Every ebt is hidden first. A slot whose kasas flag is 0 or below also hides its unl,
			// and an owned slot destroys its kas.
			for (i = 0; i <= 22; i++) {
                del = PlayerPrefs.GetInt ("kasas" + i);
         				ebt[i].SetActive(false);
				if (del <= 0){
              unl[i].SetActive(false);
				}else if (del > 0) {
              Destroy (kas [i]);
				}
     	         // This runs after the hide above in the same pass, so the equipped slot's ebt
     	         // stays shown even on the iteration where i equals eq_num.
     	         ebt[allstatics.eq_num].SetActive(true);
               unl[allstatics.eq_num].SetActive(false);
               Destroy (kas [allstatics.eq_num]);
			}



        		animator = GetComponent<Animator>();
	}

	// Update is called once per frame
	//拡張パネルOPEN(ボタンにつけてとりだす)
	void Update () {

		// Because of the else-if chain, only the first buy button released in a frame sets
		// buy_num, and each match sets the Animator's open bool.
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy0")){
			allstatics.buy_num = 0;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy1")){
			allstatics.buy_num = 1;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy2")){
			allstatics.buy_num = 2;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy3")){
			allstatics.buy_num = 3;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy4")){
			allstatics.buy_num = 4;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy5")){
			allstatics.buy_num = 5;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy6")){
			allstatics.buy_num = 6;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy7")){
			allstatics.buy_num = 7;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy8")){
			allstatics.buy_num = 8;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy9")){
			allstatics.buy_num = 9;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy10")){
			allstatics.buy_num = 10;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy11")){
			allstatics.buy_num = 11;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy12")){
			allstatics.buy_num = 12;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy13")){
			allstatics.buy_num = 13;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy14")){
			allstatics.buy_num = 14;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy15")){
			allstatics.buy_num = 15;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy16")){
			allstatics.buy_num = 16;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy17")){
			allstatics.buy_num = 17;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy18")){
			allstatics.buy_num = 18;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy19")){
			allstatics.buy_num = 19;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy20")){
			allstatics.buy_num = 20;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy21")){
			allstatics.buy_num = 21;
			animator.SetBool("open",true);
		}
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buy22")){
			allstatics.buy_num = 22;
			animator.SetBool("open",true);
		}
		//拡張パネルCLOSE
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buyquit")){
			animator.SetBool("open",false);
		}

		//こうにゅうアクション
		else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("buying")&& allstatics.allcoin >= allstatics.nedan){
			BuyAction(); 
		}

		//そうび
		for (i = 0; i <= 22; i++) {
			if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("equip" + i)) allstatics.fraver_num = i;
		}
		// Only this release applies the chosen fraver_num.
		if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp ("equip")){

			EquipAction();

		}
	}
	void BuyAction(){

		// The bought slot becomes the equipped one. For example, eq_num 2 and buy_num 5 hide
		// ebt[2], show unl[2], set kasas5 and equiped to 5, destroy kas[5] and show ebt[5].
		animator.SetBool("open",false);


		// before_e must be read before eq_num is overwritten, since it indexes the slot being
		// unequipped.
		before_e = allstatics.eq_num;
		allstatics.eq_num = allstatics.buy_num;

		ebt [before_e].SetActive (false);
		unl [before_e].SetActive (true);

		PlayerPrefs.SetInt ("kasas"+allstatics.eq_num,1);

		PlayerPrefs.SetInt ("equiped",allstatics.eq_num);
		Destroy (kas [allstatics.eq_num]);
		ebt [allstatics.eq_num].SetActive (true);

		// Flushes both keys to storage so the purchase and the equip survive a restart.
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Equips allstatics.fraver_num, set by the equipN buttons, and gives the previously equipped item
	/// its equip control back.
	/// </summary>
	void EquipAction(){

		before_e = allstatics.eq_num;

		PlayerPrefs.SetInt ("equiped",allstatics.fraver_num);
		ebt [allstatics.fraver_num].SetActive (true);
		unl [allstatics.fraver_num].SetActive (false);

		unl [before_e].SetActive (true);
		ebt [before_e].SetActive(false);

		// eq_num changes only after before_e was captured, so the next buy or equip hides this
		// slot's ebt.
		allstatics.eq_num = allstatics.fraver_num;

		PlayerPrefs.Save();

	}
}
