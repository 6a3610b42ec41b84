/*
 * On Start it spawns the kasas prefab for eq_num at this object's position and parents it here, so
 * it moves with this object.
 */
using UnityEngine;

public class kasa_selecter : MonoBehaviour {

	public GameObject[] kasas;

	private GameObject obj;

	void Start () {
		Vector2 hing = new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y);

		eqSys ();

		obj.transform.parent = transform;
	}

	void Update () {
	
	}

	private void eqSys () {

		obj = (GameObject)Instantiate (kasas [allstatics.eq_num], transform.position, Quaternion.identity);
	}
}
