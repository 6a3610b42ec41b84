/*
 * Shows the skill name and icon for the item number held in allstatics.fraver_num, and refreshes
 * both every frame. Each listed number sets a label and picks one sprite from sicon by index.
 * Numbers with no skill share the ":none" label and the sprite at index 16. The mapping matches
 * skill_gui, which reads eq_num instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class skill_flavor : MonoBehaviour {
		public UnityEngine.UI.Text skillname;
		public Image skillimage;
		/// <summary>
		/// Indexed up to 17, so the inspector array needs at least 18 sprites, in the order the
		/// branches assume.
		/// </summary>
		public Sprite[] sicon;
		string m;
	void Start () {
		// Replaces any inspector value for skillimage. GetComponentInChildren checks this
		// GameObject before its children, so the first Image found there is used.
		skillimage = GetComponentInChildren<Image>();
	}

	void Update () {
			// A number matched by no branch leaves both the label and the sprite as they were on
			// the previous frame.
			if(allstatics.fraver_num == 3){
				m =":naga";
				skillimage.sprite = sicon[11];
			}else if(allstatics.fraver_num == 4){
				m =":jettac";
				skillimage.sprite = sicon[4];
			}else if(allstatics.fraver_num == 5){
				m =":b<m";
				skillimage.sprite = sicon[1];
			}else if(allstatics.fraver_num == 7){
				m =":momo";
				skillimage.sprite = sicon[12];
			}else if(allstatics.fraver_num == 8){
				m =":b<e";
				skillimage.sprite = sicon[2];
			}else if(allstatics.fraver_num == 9){
				m =":e<b";
				skillimage.sprite = sicon[3];
			}else if(allstatics.fraver_num == 10){
				m =":renkon";
				skillimage.sprite = sicon[5];
			}else if(allstatics.fraver_num == 11){
				m =":mooner";
				skillimage.sprite = sicon[7];
			}else if(allstatics.fraver_num == 12){
				m =":D-act";
				skillimage.sprite = sicon[6];
			}else if(allstatics.fraver_num == 14){
				m =":ray-n";
				skillimage.sprite = sicon[8];
			}else if(allstatics.fraver_num == 16){
				m =":m-negi";
				skillimage.sprite = sicon[13];
			}else if(allstatics.fraver_num == 17){
				m =":shield";
				skillimage.sprite = sicon[15];
			}else if(allstatics.fraver_num == 18){
				m =":hossy";
				skillimage.sprite = sicon[9];
			}else if(allstatics.fraver_num == 19){
				m =":elim";
				skillimage.sprite = sicon[14];
			}else if(allstatics.fraver_num == 20){
				m =":magnen";
				skillimage.sprite = sicon[0];
			}else if(allstatics.fraver_num == 21){
				m =":*$%6-";
				skillimage.sprite = sicon[10];
			}else if(allstatics.fraver_num == 22){
				m =":Rgate";
				skillimage.sprite = sicon[17];
			}else if(
		allstatics.fraver_num == 0||
		allstatics.fraver_num == 1||
		allstatics.fraver_num == 2||
		allstatics.fraver_num == 6||
		allstatics.fraver_num == 13||
		allstatics.fraver_num == 15||
		allstatics.fraver_num == 22
				){
				m =":none";
				skillimage.sprite = sicon[16];
			}


			skillname.text = m;
	}
}
