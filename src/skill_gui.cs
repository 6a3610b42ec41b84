/*
 * Every frame turns allstatics.eq_num into a skill label and icon, using the same table
 * skill_flavor uses for fraver_num, so the two displays agree when both numbers are equal. For
 * example, eq_num 4 gives ":jettac" with sicon[4], and eq_num 20 gives ":magnen" with sicon[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class skill_gui : MonoBehaviour {
				public UnityEngine.UI.Text skillname;
				public Image skillimage;
				/// <summary>
				/// Needs at least 18 entries, since indexes 0 through 17 are used.
				/// </summary>
				public Sprite[] sicon;
				string m;
	void Start () {
		// Overwrites the public field at startup with the first Image on this object or its
		// children.
		skillimage = GetComponentInChildren<Image>();
	}
	
	void Update () {
			if(allstatics.eq_num == 3){
				m =":naga";
				skillimage.sprite = sicon[11];
			}else if(allstatics.eq_num == 4){
				m =":jettac";
				skillimage.sprite = sicon[4];
			}else if(allstatics.eq_num == 5){
				m =":b<m";
				skillimage.sprite = sicon[1];
			}else if(allstatics.eq_num == 7){
				m =":momo";
				skillimage.sprite = sicon[12];
			}else if(allstatics.eq_num == 8){
				m =":b<e";
				skillimage.sprite = sicon[2];
			}else if(allstatics.eq_num == 9){
				m =":e<b";
				skillimage.sprite = sicon[3];
			}else if(allstatics.eq_num == 10){
				m =":renkon";
				skillimage.sprite = sicon[5];
			}else if(allstatics.eq_num == 11){
				m =":mooner";
				skillimage.sprite = sicon[7];
			}else if(allstatics.eq_num == 12){
				m =":D-act";
				skillimage.sprite = sicon[6];
			}else if(allstatics.eq_num == 14){
				m =":ray-n";
				skillimage.sprite = sicon[8];
			}else if(allstatics.eq_num == 16){
				m =":m-negi";
				skillimage.sprite = sicon[13];
			}else if(allstatics.eq_num == 17){
				m =":shield";
				skillimage.sprite = sicon[15];
			}else if(allstatics.eq_num == 18){
				m =":hossy";
				skillimage.sprite = sicon[9];
			}else if(allstatics.eq_num == 19){
				m =":elim";
				skillimage.sprite = sicon[14];
			}else if(allstatics.eq_num == 20){
				m =":magnen";
				skillimage.sprite = sicon[0];
			}else if(allstatics.eq_num == 21){
				m =":*$%6-";
				skillimage.sprite = sicon[10];
			}else if(allstatics.eq_num == 22){
				m =":Rgate";
				skillimage.sprite = sicon[17];
			}else if(
		allstatics.eq_num == 0||
		allstatics.eq_num == 1||
		allstatics.eq_num == 2||
		allstatics.eq_num == 6||
		allstatics.eq_num == 13||
		allstatics.eq_num == 15||
		allstatics.eq_num == 22
				){
				m =":none";
				skillimage.sprite = sicon[16];
			}

		// m is null until a listed number is seen, and an unlisted eq_num keeps whatever label was
		// shown last.
		skillname.text = m;
	}
}
