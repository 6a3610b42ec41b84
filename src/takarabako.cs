using UnityEngine;

public class takarabako : MonoBehaviour {
	public GameObject metal_g;
	int maisu;
	bool deru=true;
	 SpriteRenderer image;
	Collider2D colid2D ;
	 public Sprite aun;
	 public Sprite ain;
	public AudioSource openSE;
	
	/// <summary>
	/// Resets sprite, collider and deru each time it is enabled, so a reused chest opens and drops
	/// coins again.
	/// </summary>
	void OnEnable () {
		deru = true;
		image = GetComponent<SpriteRenderer> ();
		colid2D= GetComponent<Collider2D> ();
			colid2D.enabled = true;
				image.sprite = ain;
			

	}
	
	// Update is called once per frame
	void Update () {

		
	}
	void OnTriggerEnter2D(Collider2D c){
		// deru limits the coin drop to the first umbrella hit.
		if (c.gameObject.tag == "kasa" && deru) {
			openSE.PlayOneShot(openSE.clip);
			deru = false;

			image.sprite=aun;

			// Integer Range excludes the max, so 3 to 9 coins.
			maisu = Random.Range (3, 10);

			for (int i = 1; i <= maisu; i++) {

				ObjectPool.instance.GetGameObject (metal_g, transform.position, transform.rotation);
			
			}


		}
	}
}
