/*
 * Shows the sprite while it overlaps a "destroyarea" tagged trigger, then hides and destroys the
 * object when it leaves that area.
 */
using UnityEngine;

public class back_contoroler : MonoBehaviour {

	private SpriteRenderer sprite;

	void Start () {
		this.sprite = GetComponent<SpriteRenderer> ();
	}

	void OnTriggerStay2D(Collider2D c){
		if(c.gameObject.tag == "destroyarea"){
			this.sprite.enabled = true;
		}
	}

	//オブジェクト消去も行う
	void OnTriggerExit2D(Collider2D c){
		if(c.gameObject.tag == "destroyarea"){
			this.sprite.enabled = false;
			Destroy (gameObject);
		}
	}
}
