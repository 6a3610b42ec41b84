/*
 * Sets up the skill gauge at scene start and mirrors beamp into the image fill each frame. It
 * resets beamp, removes the gauge and its companions unless eq_num is one of the listed skills,
 * places deleter[1] by sayu, and picks the skill icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class beamgage : MonoBehaviour {

	public Image aun;
	public Image sbt;
	
	public Sprite[] skilImage;
	public GameObject[] deleter;

	void  Start (){
		allstatics.beamp = 0f;
		
		aun = GetComponent<Image>();
		
		// Destroy only takes effect at the end of the frame, so the rest of Start still runs for
		// removed objects.
		if(allstatics.eq_num != 7 && allstatics.eq_num != 10 && allstatics.eq_num != 11 && allstatics.eq_num != 14 && allstatics.eq_num != 16
		   && allstatics.eq_num != 17 && allstatics.eq_num != 18 && allstatics.eq_num != 19 && allstatics.eq_num != 22){
			Destroy(gameObject);
			Destroy(deleter[0]);
			Destroy(deleter[1]);
		}

		if(allstatics.sayu == 0){
			deleter[1].transform.localPosition = new Vector3(-88f,-245.54f,0f);
		}else if(allstatics.sayu == 1){
			deleter[1].transform.localPosition = new Vector3(88f,-245.54f,0f);
		}

		if(allstatics.eq_num == 14 || allstatics.eq_num == 16 || allstatics.eq_num == 18){
			sbt.sprite = skilImage[0];
		}else if(allstatics.eq_num == 17){
			sbt.sprite = skilImage[1];
		}else if(allstatics.eq_num == 11){
			sbt.sprite = skilImage[2];
		}else if(allstatics.eq_num == 10){
			sbt.sprite = skilImage[3];
		}else if(allstatics.eq_num == 19){
			sbt.sprite = skilImage[4];
		}else if(allstatics.eq_num == 7){
			sbt.sprite = skilImage[5];
		}else if(allstatics.eq_num == 22){
			// Skill 22 starts with a full gauge and the hack flag set.
			ibmer.hack = true;
			allstatics.beamp = 1f;
			sbt.sprite = skilImage[6];
		}
	}
	
	void  Update (){
		// fillAmount reads 0 to 1, so beamp 0.5 shows a half-filled bar.
		aun.fillAmount = allstatics.beamp;
	}
}
