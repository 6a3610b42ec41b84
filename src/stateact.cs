/*
 * Each frame, shows three counters from allstatics as sprites on three UI images, using each
 * counter as an index into kasas.
 */
using UnityEngine;
using UnityEngine.UI;

public class stateact : MonoBehaviour
{
	//创建工种图片数组
	public Sprite[] kasas;
	//创建UI图片
	private Image spr;
	public Image buyimage;
	public Image fraverimage;
	public Image eqimage;
	// Use this for initialization
	void Start () {
		//获取UI的初始值
		spr = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
        //重设UI大小
		buyimage.transform.localScale = new Vector3 (1, 1, 1);
		fraverimage.transform.localScale = new Vector3 (1, 1, 1);
		eqimage.transform.localScale = new Vector3 (1, 1, 1);
		//设置UI图片
		if (allstatics.buy_num == 3) {
			// Value 3 also halves the x and z scale; because every scale is reset to 1 first, that
			// shrink is undone on the next frame once the counter changes, for example from 3 to
			// 1.
			buyimage.sprite = kasas [3];
			buyimage.transform.localScale = new Vector3 (0.5f, 1, 0.5f);
		} else {
			buyimage.sprite = kasas[allstatics.buy_num];
		}
		if (allstatics.fraver_num == 3) {
			fraverimage.sprite = kasas [3];
			fraverimage.transform.localScale = new Vector3 (0.5f, 1, 0.5f);
		} else {
			fraverimage.sprite = kasas[allstatics.fraver_num];
		}
		if (allstatics.eq_num == 3) {
			eqimage.sprite = kasas [3];
			eqimage.transform.localScale = new Vector3 (0.5f, 1, 0.5f);
		} else {
			eqimage.sprite = kasas[allstatics.eq_num];
		}
	}
}
