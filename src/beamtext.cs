/*
 * Builds the skill HUD text each frame from shared state: a skill label chosen once from eq_num, a
 * percentage from beamp, and a ready or empty line. Each eq_num has its own readiness threshold.
 * ShotOK and ShotNot toggle the low warning object and recolor the status text.
 */
using UnityEngine;
using UnityEngine.UI;

public class beamtext : MonoBehaviour {
	
	public Text timetext;
	public Text lowtext;
	public Text enabletext;
	
	public Text[] skiltext;
	
	public GameObject low;
	
	private string s;
	private string t;
	
	private string skil;
	
	private string ena;
	
	private int randper;
	private int eq;
	
	/// <summary>
	/// The label is fixed from eq_num at start, so an eq_num with no branch leaves skil null.
	/// </summary>
	void  Start (){
		if (allstatics.eq_num == 14 || allstatics.eq_num == 18){
			skil = "beam";
		}else if(allstatics.eq_num == 17){
			skil = "shield";
		}else if(allstatics.eq_num == 10){
			skil = "reset";
		}else if(allstatics.eq_num == 11){
			skil = "blaze";
		}else if(allstatics.eq_num == 19){
			skil = "scan";
		}else if(allstatics.eq_num == 7){
			skil = "momo";
		}else if(allstatics.eq_num == 22){
			skil = "hack";
		}else if(allstatics.eq_num == 16){
			skil = "negi";
		}
		eq = allstatics.eq_num;
	}
	
	void  Update (){
		// When LB is at least 1 and the skill is not 7, 11, 17 or 22, the percentage shows a
		// random 100 to 998 each frame, because the int Range excludes its upper bound.
		if (allstatics.LB >= 1 && allstatics.eq_num != 7 && allstatics.eq_num != 11 && allstatics.eq_num != 17 && allstatics.eq_num != 22){
			randper = Random.Range(100, 999);
			s = "" + randper + "%";
		}else {
			// For example, beamp 0.456 gives 45.6, which rounds to 46 and shows as 46%.
			s = "" + Mathf.Round (allstatics.beamp * 100) + "%";
		}
		
		// Skill 14 is ready at 0.4 and skills 18 and 16 at 0.3; the others need a full gauge.
		if (allstatics.eq_num == 14){
			if (allstatics.beamp >= 0.4f){
				ShotOK ();
			}else {
				ShotNot ();
			}
		}else if (allstatics.eq_num == 17){
			if (allstatics.beamp >= 1f){
				ShotOK ();
			}else {
				ShotNot ();
			}
		}else if (allstatics.eq_num == 10){
			if (allstatics.beamp >= 1f){
				ShotOK ();
			}else {
				ShotOK ();
			}
		}else if (allstatics.eq_num == 11){
			if (allstatics.beamp >= 1f){
				ShotOK ();
			}else if (moonfield.mooner){
				lowtext.text = "blazing...";
				lowtext.color = new Vector4(0f,1f,1f,1f);
				ShotNot ();
			}else {
				lowtext.text = "loading...";
				lowtext.color = new Vector4(1f,1f,1f,1f);
				ShotNot ();
			}
		}else if (allstatics.eq_num == 18){
			if (allstatics.beamp >= 0.3f){
				ShotOK ();
			}else {
				ShotNot ();
			}
		}else if (allstatics.eq_num == 19){
			if (allstatics.beamp >= 1f){
				ShotOK ();
			}else {
				ShotNot ();
			}
		}else if (allstatics.eq_num == 7){
			if (allstatics.beamp >= 1f){
				ShotOK ();
			}else {
				ShotNot ();
			}
		}else if (allstatics.eq_num == 16){
			if (allstatics.beamp >= 0.3f){
				ShotOK ();
			}else {
				ShotNot ();
			}
		}else if (allstatics.eq_num == 22){
			if (allstatics.beamp >= 1f){
				ShotOK ();
			}else if (!ibmer.hack){
				lowtext.text = "hacked";
				s = "*`-%";
				ShotNot ();
			}else {
				ShotNot ();
			}
		}
		
		// ena keeps whatever ShotOK or ShotNot last set.
		enabletext.text = ena;
		
		timetext.text = s;
		
		skiltext[0].text = skil;
		skiltext[1].text = skil;
		skiltext[2].text = skil;
	}
	
	void  ShotOK (){
		low.SetActive (false);
		ena = "ready.";
		enabletext.color = new Vector4(0f,1f,1f,0.34f);
	}
	
	void  ShotNot (){
		low.SetActive (true);
		ena = "empty.";
		enabletext.color = new Vector4(0.2f,0.2f,0.2f,0.4f);
	}
		
}
