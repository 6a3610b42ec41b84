/*
 * Drives the boss HP panel. bossappear opens and closes it through the animator, and each
 * appearance spawns suc under the canvas. bosshp is mapped onto the gauge fill and a percentage.
 */
using UnityEngine;
using UnityEngine.UI;

public class bossgageact : MonoBehaviour {
	//ボスのゲージ

	public Text bossName;
	public Text bossHp;
	private string s;

	public Image gage;
	private Animator animator;

	public GameObject canvasObject;
	public GameObject suc;

	private bool act = true;

	void Start () {

		animator = this.GetComponent (typeof(Animator)) as Animator;

	}

	void Update () {
		//トリガー入れてる
		if (allstatics.bossappear) {
			animator.SetBool ("open", true);

			if (act) {
				// The loop runs for a = 0 and 1, so two suc copies spawn per appearance. act then
				// blocks more copies until bossappear turns false.
				for (int a = 0; a <= 1; a++) {

					GameObject obj;
					obj = Instantiate (suc);
					obj.transform.SetParent (canvasObject.transform, false);
					act = false;

				}
			}
		} else if (!allstatics.bossappear) {
			animator.SetBool("open",false);
			act = true;
		}

		// bosshp runs 0 to 6; a value of 3 fills half the gauge and shows 50%.
		gage.fillAmount = allstatics.bosshp / 6;
		bossHp.text = (int)(allstatics.bosshp / 6 * 100) + "%";
	}

}
