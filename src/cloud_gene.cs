/*
 * Shows or hides background objects every frame according to the camera's height: clouds between
 * 200 and 1900, a second layer between 900 and 1150, stars from 1900 up to 2800, the earth from
 * 1999 up to 2800, and the moon from 2800 upward.
 */
using UnityEngine;

public class cloud_gene : MonoBehaviour {

	float poposi;
	public GameObject clouder;
	public GameObject isekier;
	public GameObject stars ;
	public GameObject ozone ;
	public GameObject tikyu ;
	public GameObject moon;
	public GameObject cam;
	public float timer;
	bool act = true;

	// Use this for initialization
	void Start () {
		act = true;
		clouder.SetActive (false);
		isekier.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		if (cam.transform.position.y < 200f || cam.transform.position.y > 1900f) {
			clouder.SetActive (false);
		} else {
			clouder.SetActive (true);
		}

		if (cam.transform.position.y > 900F && cam.transform.position.y < 1150f) {

			isekier.SetActive (true);

		} else {

			isekier.SetActive (false);

		}


		// At or below 1499, the ozone object is hidden only while ozoneflag.ozoner is false;
		// otherwise it keeps its last state.
		if(cam.transform.position.y > 1499f){
			ozone.SetActive(true);
		}else if(ozoneflag.ozoner == false){
			if (cam.transform.position.y < 1999f) {
				ozone.SetActive(false);
			}
		}



		if (cam.transform.position.y >= 1999f && cam.transform.position.y < 2800f ) {
			tikyu.SetActive(true);
			// The earth follows the camera at a tenth of its x, and at 110 plus 0.95 of its
			// height, so at camera y 2000 the earth sits at 2010.
			tikyu.transform.position = new Vector3 (cam.transform.position.x * 0.1f, 110f + cam.transform.position.y *0.95f, 0f);
		} else {
			tikyu.SetActive(false);
		}

		if (cam.transform.position.y >= 1900f && cam.transform.position.y < 2800f ) {
			stars.SetActive(true);
		} else {
			stars.SetActive(false); 
		}


		if (cam.transform.position.y >= 2800F) {
			
			moon.SetActive (true);
		
		} else {

			moon.SetActive (false);

		}
	}
}
