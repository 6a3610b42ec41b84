/*
 * On each enable, shows three child objects and gives the body a small random velocity along its
 * local right; leaving a destroyarea trigger lowers allstatics.enelimit by 3.
 */
using UnityEngine;

public class move_zimen : MonoBehaviour {

	public float speed ;
	private float pow ;
	private int arrow ;
	public GameObject num1;
	public GameObject num2;
	public GameObject num3;

	// Use this for initialization
	void OnEnable () {
		num1.SetActive(true);
		num2.SetActive(true);
		num3.SetActive(true);

		pow = UnityEngine.Random.Range (0.1f, 0.3f);
		// Integer Range excludes its maximum, so arrow is 0.
		arrow = UnityEngine.Random.Range (0, 1);
		speed = UnityEngine.Random.Range (0.1f, 0.3f);
		if(arrow <= 0){
			// The two negations cancel, and with speed and pow each between 0.1 and 0.3, the
			// object moves along local right at 0.01 to 0.09 units per second.
			GetComponent<Rigidbody2D> ().velocity = transform.right.normalized * -speed * pow * -1f ;
		}else{
			GetComponent<Rigidbody2D> ().velocity = transform.right.normalized * -speed * pow * -1f;
		}

	}
	// Update is called once per frame
	void FixedUpdate () {
	}

	void OnTriggerExit2D(Collider2D c){
		if(c.gameObject.tag == "destroyarea"){
			allstatics.enelimit -= 3;
		}

	}

}
