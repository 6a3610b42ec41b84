/*
 * Shows icons only for boosts active this run, removing the whole object if none are, then clears
 * the one-run boosts; xcoin is left set.
 */
using UnityEngine;

public class statusact : MonoBehaviour {
	public GameObject[] status;

	// Use this for initialization
	void Start () {
		if (!allstatics.xcoin&&!allstatics.speeder&&!allstatics.ecan&&!allstatics.subbaria&&allstatics.subtimegage<=0) {
		
			Destroy (gameObject);
		
		}
		
		if (!allstatics.xcoin) {
		
			Destroy(status[0]);
		
		}
        if (!allstatics.speeder)
        {

            Destroy(status[1]);

        }
        if (!allstatics.subbaria)
        {

            Destroy(status[2]);

        }
        if (!allstatics.ecan)
        {

            Destroy(status[3]);

        }
        if (allstatics.subtimegage<=0)
        {

            Destroy(status[4]);

        }
		// These are cleared only after the icons above are chosen, since those checks read the
		// flags.
		allstatics.speeder = false;
		allstatics.subbaria = false;
		allstatics.ecan = false;
		allstatics.subtimegage = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
