/*
 * Fades the sprite while the player stays in its trigger and restores full opacity when the player
 * leaves.
 */
using UnityEngine;

public class tenjyo_act : MonoBehaviour {

	SpriteRenderer spre ;
	public float apoint;

	// Use this for initialization
	void Start () {

		spre = GetComponent<SpriteRenderer> ();
		apoint = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (apoint <= 0.5f) {

			apoint = 0.5f;
		
		}
		spre.color = new Color (1, 1, 1, apoint);

	}

	void OnTriggerStay2D (Collider2D c)
	{
		if(c.gameObject.tag == "Player")
		{
			// Drops by 0.2 on each physics step the player stays, and Update clamps the value to
			// 0.5 before drawing, so alpha stays at half or more.
			apoint -= 0.2f;
		}
}

	void OnTriggerExit2D (Collider2D c)
	{

		if(c.gameObject.tag == "Player")
		{
			apoint = 1;
		}

	}




}
