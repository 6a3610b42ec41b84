/*
 * Scrolls a sprite down each frame and, once no camera renders it, moves it up by spriteCount
 * sprite heights, with the height measured again at that moment.
 */
using UnityEngine;

public class moonscreenManager : MonoBehaviour {

	private Vector3 spriteSize;

	[Range(0,10)]
	public float speed = 10;

	public int spriteCount = 3;
	public GameObject cam;

	void OnEnable(){

		spriteSize = GetComponent<SpriteRenderer> ().bounds.size;
	}

	void Update(){
		
		transform.position += Vector3.down * speed * Time.deltaTime;
		
	}
	
	void OnBecameInvisible(){
		float spriteHeight = GetComponent<SpriteRenderer> ().bounds.size.y;
		
		transform.position += Vector3.up * spriteHeight * spriteCount;
		
	}
}
