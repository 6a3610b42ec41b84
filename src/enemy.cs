/*
 * Holds the state and effects that every enemy script shares. Its counter flag is true only
 * between CounterStartAct and CounterStopAct, and the attack object is shown during that time.
 * BurstTrriger scores a hit, spawns effects and raises a flag. The owner's FixedUpdate then calls
 * Burst, which acts on the flag once and clears it.
 */
using UnityEngine;

public class enemy : MonoBehaviour {

	public GameObject kasa;
	public GameObject tama;

	public GameObject breaking;
	public GameObject critical;

	private bool dest;
	private bool tamadest;

	private bool counter;

	public GameObject attack;

	public int gekinum;

	public void Burst(){


		if (dest) {

			GameObject kasa1 = GameObject.FindGameObjectWithTag ("kasa");

			// Pushes away from the kasa object, with force growing with distance. For example, a
			// kasa 2 units to the right gives a force of (-2000, 0).
			GetComponent<Rigidbody2D>().AddForce ((kasa1.transform.position - transform.position) * -1000);


			dest = false;

		} else if (tamadest) {

			GameObject tama1 = GameObject.FindGameObjectWithTag ("kasabullet");


			tamadest = false;
		} 

	}

	public void BurstTrriger (Collider2D c) {



		if(c.gameObject.tag == "kasa") {
			//カウンター成功判定
			if (counter) {
				// For example, combo 5 with LB 0 adds 100 + 100 × 5 × 1 × 0.1 = 150.
				allstatics.score = allstatics.score + 100 + (100* (allstatics.combo * (1 + allstatics.LB)) * 0.1f);
				// With combo 12 the combo term is Mathf.Round(1.2) = 1, so the gauge gains LBefic
				// + 1.
				allstatics.timegage = allstatics.timegage + (1 * allstatics.LBefic) + (1 * Mathf.Round (allstatics.combo * 0.1f));

				ObjectPool.instance.GetGameObject(critical, transform.position, Quaternion.Euler(0,0,0));

				if (allstatics.LB <= 0) {
					// With combo 12, Mathf.Round(0.36) = 0, so hpspeed rises by 0.05.
					allstatics.hpspeed = allstatics.hpspeed + 0.05f + (0.05f* Mathf.Round (allstatics.combo * 0.03f));
				}
			}

			StopCoroutine ("fire");
			// Sets the flag for the next Burst call rather than pushing here, so the force is
			// applied in FixedUpdate.
			dest = true;

			ObjectPool.instance.GetGameObject(breaking, transform.position, transform.rotation);
		}

		if (c.gameObject.tag == "kasabullet") {



			// A kasabullet hit always spawns the breaking effect, but the gauge, hpspeed and
			// tamadest change only inside the counter window.
			ObjectPool.instance.GetGameObject(breaking, transform.position, transform.rotation);

			if (counter) {
				ObjectPool.instance.GetGameObject(critical, transform.position, Quaternion.Euler(0,0,0));

				allstatics.timegage = allstatics.timegage + (0.1f  * allstatics.LBefic) + (0.1f * Mathf.Round (allstatics.combo * 0.1f));

				if (allstatics.LB <= 0) {
					allstatics.hpspeed = allstatics.hpspeed + 0.05f + (0.05f* Mathf.Round (allstatics.combo * 0.03f));
				}

				StopCoroutine ("fire");
				tamadest = true;
			}

		}


		// Counts every hit of either tag, counter or not, in the tally at index gekinum.
		allstatics.geki [gekinum] ++;

	}

	public void CounterStartAct(){
		attack.SetActive (true);
		counter = true;

	}
	public void CounterStopAct(){
		attack.SetActive (false);
		counter = false;

	}



}
