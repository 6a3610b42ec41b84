/*
 * Scrolls a sprite down each frame and, once no camera renders it, moves it back up by spriteCount
 * sprite heights.
 */
using UnityEngine;

public class DontShowScreenReset : MonoBehaviour {

	private Vector3 spriteSize;

	[Range(0,10)]
	public float speed = 10;

	public int spriteCount = 3;

	void Start(){
		spriteSize = GetComponent<SpriteRenderer> ().bounds.size;
	}

	void Update(){

		transform.position += Vector3.down * speed * Time.deltaTime;

	}

	void OnBecameInvisible(){
		float spriteHeight = GetComponent<SpriteRenderer> ().bounds.size.y;

		// With a sprite height of 5 and spriteCount 3, the sprite rises 15 units.
		transform.position += Vector3.up * spriteHeight * spriteCount;

	}
}
