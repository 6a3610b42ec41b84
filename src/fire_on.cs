/*
 * Handles a breakable object that a two-state Animator ("normal", then "talet") drives. It counts
 * the object in allstatics.enelimit while active and takes it off again when the object bursts or
 * leaves through "destroyarea". A "kasa" hit in the normal state starts the burst animation and
 * makes the collider a trigger. Touching "tenjyo" or "zimen" sets breaking. Once the animator is
 * in talet, any contact callback then releases the object to the pool and scatters shards. A
 * "kasabullet" hit shatters it at once.
 */
using UnityEngine;

public class fire_on : MonoBehaviour {

	private Animator animator;

	private AnimatorStateInfo stateInfo;

	public GameObject hahen1;
	public GameObject hahen2;
	public GameObject hahen3;

	private int dore;
	private int hahennum;

	private bool breaking;
	private bool counted;

	private Collider2D col;
	void OnEnable(){
		col = GetComponent<Collider2D>();
		breaking = false;
		// Resets the collider to solid because a pooled instance may come back still set to
		// trigger from its last burst.
		col.isTrigger = false;



		animator = GetComponent(typeof(Animator)) as Animator;
		stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		animator.SetBool ("burst", false);

		// Counts toward the live enemy limit only when LB is zero or below, and only then do hits
		// below decrement it.
		counted = allstatics.LB <= 0;
		if (counted) {
			allstatics.enelimit ++;
		}

	}

	void OnTriggerEnter2D (Collider2D c) {

		if (c.gameObject.tag == "tenjyo" || c.gameObject.tag == "zimen") {

			// Set before the state checks, so the same contact can shatter an object already in
			// talet within this call.
			breaking = true;
		}
		//アニメーションのステイトを取得
		stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.IsName ("Base Layer.normal")) {


			if (c.gameObject.tag == "kasa") {
				animator.SetBool ("burst", true);
				if (counted) allstatics.enelimit --;
				// Becoming a trigger lets it pass through solid geometry while the burst animation
				// plays.
				col.isTrigger = true;
			} else if(c.gameObject.tag == "kasabullet") {
				animator.SetBool ("burst", true);
				if (counted) allstatics.enelimit --;

				// Releases and shatters at once, with no wait for the talet state.
				ObjectPool.instance.ReleaseGameObject (gameObject);
				BreakingEfe ();
			}
		}


		//ゲームオーバー時取得外れ
		if (c.gameObject.tag == "destroyarea") {

			animator.SetBool ("burst", false);

		}

		// This reads stateInfo from before this call's SetBool, so a burst started here takes
		// effect only on a later callback.
		if (stateInfo.IsName ("Base Layer.talet")) {

			if (breaking) {

				ObjectPool.instance.ReleaseGameObject (gameObject);

				BreakingEfe ();
			}

		}
	}

	void OnTriggerExit2D (Collider2D c) {

		stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		if (c.gameObject.tag == "destroyarea") {

			animator.SetBool ("burst", false);
			if (stateInfo.IsName ("Base Layer.normal")) {
				// Removes the count only if the object is still in normal, since a burst already
				// removed it.
				if (counted) allstatics.enelimit --;
			}
			ObjectPool.instance.ReleaseGameObject (gameObject);

		}
		if (stateInfo.IsName ("Base Layer.talet")) {

			if (breaking) {

				ObjectPool.instance.ReleaseGameObject (gameObject);

				BreakingEfe ();
			}

		}
	}


	/// <summary>
	/// Covers a contact that began before the animator reached talet; the object shatters on the
	/// first stay callback after the change.
	/// </summary>
	void OnTriggerStay2D (Collider2D c) {

		if (c.gameObject.tag == "tenjyo" || c.gameObject.tag == "zimen") {

			breaking = true;
		}
		//アニメーションのステイトを取得
		stateInfo = animator.GetCurrentAnimatorStateInfo(0); 
		if (breaking) {

			if (stateInfo.IsName ("Base Layer.talet")) {

				ObjectPool.instance.ReleaseGameObject (gameObject);


				BreakingEfe ();
			}

		}
	}

	/// <summary>
	/// Catches solid collisions, which happen only while col.isTrigger is false.
	/// </summary>
	void OnCollisionEnter2D (Collision2D c) {
		stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.IsName ("Base Layer.talet")) {

			if (breaking) {
				ObjectPool.instance.ReleaseGameObject (gameObject);


				BreakingEfe ();

			}

		}

	}

	void BreakingEfe(){

		// The int overload excludes 6, so 3 to 5 shards spawn, each from hahen1 at this position.
		hahennum = Random.Range (3, 6);

		for (int i = 1; i <= hahennum; i++) {



			dore = Random.Range (1, 3);
			if(dore == 1){
				ObjectPool.instance.GetGameObject(hahen1, transform.position, transform.rotation);
			} else if(dore == 2){
				ObjectPool.instance.GetGameObject(hahen1, transform.position, transform.rotation);
			} else if(dore == 3){
				ObjectPool.instance.GetGameObject(hahen1, transform.position, transform.rotation);
			}

		}

	}
}
