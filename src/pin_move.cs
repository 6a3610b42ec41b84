/*
 * On enable, mirrors this object and picks sprite aun or ain by whether moto sits left or right of
 * x = 0.
 */
using UnityEngine;

public class pin_move : MonoBehaviour {
public Sprite aun;
public Sprite ain;
	SpriteRenderer image;
	public GameObject moto;
	
void OnEnable () {
		image = GetComponent<SpriteRenderer>();
		if(moto.transform.position.x <= 0){
			transform.localScale = new Vector3(1,1,1);
			image.sprite = aun;
		}else if(moto.transform.position.x > 0){
			transform.localScale = new Vector3(-1,1,1);
			image.sprite = ain;
		}
	}	

	
	void Update () {
	
	}
	

}
