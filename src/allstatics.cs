/*
 * Holds the game's shared state in public static fields that other components read and write
 * directly. This state covers the life gauge, height, score, coins, audio and quality settings,
 * the equipment id and the boss state. Because the fields are static, their values belong to the
 * class rather than to any one instance. On Start it clears reset and turns eq_num into the four
 * equipment flags.
 */
using UnityEngine;

public class allstatics : MonoBehaviour {
	//ゲージが減る速さ
	public static float hpspeed;
	//ゲーム時間。要はライフ
	public static float timegage;
	//"高さ"
	public static float takasa;
	//最高の"高さ"
	public static float hitakasa;
	//得点
	public static float score;
	//最高得点
	public static float hiscore;
	//combo用のタイム
	public static float ctime;
	//combo数
	public static float combo;
	//BGM音量調節
	public static float bgmmax;
	//SE音量調節
	public static float semax;
	//画質
	public static float qua;
	//体力の回復量
	public static float beamp;
	public static int sayu;
	//ステージ中のコイン
	public static int coin;
	//持ってるコイン
	public static int allcoin;
	//復活に必要な値段
	public static int nedan;
	//カメラのシェイク
	public static int camshake;
	public static int LB;
	//購入済みか
	public static int buy_num;
	//着用オブジェクト
	public static int eq_num;
	public static int fraver_num;
	public static int kasa_num;
	//電力上限
	public static int enelimit;
	//チュートリアルの有無
	public static int tuto;
	//ジェットの加速
	public static float jetpow;
	//タイム上限
	public static float elcpoint;
	//lb増加効率
	public static float LBefic;
	//----bool型
	public static bool reset;
	//チャージャー着用状態
	public static bool charger;
	//アダプター着用状態
	public static bool adapter;
	//電池着用状態
	public static bool denchi;
	//フレイル着用状態
	public static bool flail;
	public static bool awaking;
	//充電中
	public static bool xcoin;
	public static bool charging;
	//・黒いスライム(ボス)のovとHP
	public static bool bossappear;
	/// <summary>
	/// bossgageact divides this by 6 for its gauge, so a value of 6 fills the gauge completely.
	/// </summary>
	public static float bosshp;
	public static int bosna;

	public static int[] geki;
	public static float subtimegage;
	public static bool speeder;
	public static bool ecan;
	public static bool subbaria;
	public static float subspeed;

	void Start(){
		reset = false;
		// 5 sets only denchi, 8 only charger, 9 only adapter and 10 only flail. Any other id,
		// including 0, clears all four, so at most one flag is true after Start.
		if (eq_num == 5) {
			denchi = true;
			charger = false;
			adapter = false;
			flail = false;
		} else if(eq_num == 8) {
			charger = true;
			denchi = false;
			adapter = false;
			flail = false;
		} else if(eq_num == 9) {
			adapter = true;
			denchi = false;
			charger = false;
			flail = false;
		} else if(eq_num == 10) {
			flail = true;
			denchi = false;
			charger = false;
			adapter = false;
		} else {
			denchi = false;
			charger = false;
			adapter = false;
			flail = false;
		}
	}
	void Update () {
	}
}
