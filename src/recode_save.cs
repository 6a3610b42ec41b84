/*
 * Loads saved bests, total coins and per-entry defeat totals at start. When the time gauge first
 * reaches zero, it writes this run's results to PlayerPrefs once and reports them to the Social
 * leaderboards. allstatics.geki is created here and incremented by other scripts during the run,
 * so they may only index it after this Start.
 */
using UnityEngine;
using UnityEngine.UI;


public class recode_save : MonoBehaviour
{
	public int characternum;
	private int[] maegeki;
	private int tame;
	private bool saver = true;

	// Use this for initialization
	void Start ()
	{
		// Length characternum + 1 makes indexes 0 to characternum valid.
		maegeki = new int[characternum + 1];
		allstatics.geki = new int[characternum + 1];
		allstatics.hiscore = PlayerPrefs.GetFloat ("hiscore");
		allstatics.hitakasa = PlayerPrefs.GetFloat ("hitakasa");
		allstatics.allcoin = PlayerPrefs.GetInt ("allcoin");
		{
			for (int i = 0; i <= characternum; i++) {
			
				maegeki [i] = PlayerPrefs.GetInt ("zukan" + i.ToString ());
			}
		}
	}

	void Update ()
	{
		// saver makes this run once per scene; without it the writes and reports would repeat
		// every frame after time runs out.
		if (allstatics.timegage <= 0 && saver) {
			for (int i = 1; i <= 1; i++) {
				if (allstatics.hiscore <= allstatics.score) {
					
					PlayerPrefs.SetFloat ("hiscore", Mathf.Round (allstatics.score));
					Social.ReportScore ((int)allstatics.score, "LEADERBOARD_ID_HISCORE", (bool success) => {
						if (success) {
							Debug.Log ("hiscore送信できた");
						} else {
							Debug.Log ("hiscore送信できなかった");
						}
					});
				
				}
				if (allstatics.hitakasa <= allstatics.takasa) {
					PlayerPrefs.SetFloat ("hitakasa", allstatics.takasa);
					Social.ReportScore ((int)allstatics.takasa, "LEADERBOARD_ID_HITAKASA", (bool success) => {
						if (success) {
							Debug.Log ("hitakasa送信できた");
						} else {
							Debug.Log ("hitakasa送信できなかった");
						}
					});
				}
				
				PlayerPrefs.SetInt ("allcoin", allstatics.allcoin + allstatics.coin);
				saver = false;
				
				
				
				
				for (int j = 0; j <= characternum; j++) {
					// Stored totals add to the loaded ones: 5 earlier and 2 now for entry 3 saves
					// 7, and tame sums every such total.
					PlayerPrefs.SetInt ("zukan" + j.ToString (), maegeki [j] + allstatics.geki [j]);
					tame += maegeki [j] + allstatics.geki [j];
				}
				// Flushed once the defeat counts are written too, so all of this run's records reach the disk.
				PlayerPrefs.Save ();
				Social.ReportScore (tame, "LEADERBOARD_ID_GEKIHA", (bool success) => {
					if (success) {
						Debug.Log ("gekiha送信できた");
					} else {
						Debug.Log ("gekiha送信できなかった");
					}
				});
			}
				
		}
	}
}
