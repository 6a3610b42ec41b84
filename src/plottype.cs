/*
 * Charges beamp at 0.07 per second, about 14.3 seconds from empty. On a beam release with a full
 * gauge, it empties the gauge and spawns scaner at this object's position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class plottype : MonoBehaviour {
    public GameObject scaner;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        allstatics.beamp += Time.deltaTime * 0.07f;

        if (Input.GetKeyUp (KeyCode.Z) || UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("beam"))
        {
            if(allstatics.beamp >= 1)
            {
                StartCoroutine ("beamAct");
                allstatics.beamp = 0;
            }
        }

        if (allstatics.beamp >= 1)
        {
            allstatics.beamp = 1;
        }
        else if(allstatics.beamp < 0)
        {
            allstatics.beamp = 0;
        }
        else if(allstatics.LB == 1)
        {
            // This is reached only while beamp is in [0, 1). With LB exactly 1 the gauge is held
            // full, so every release fires.
            allstatics.beamp = 1;
        }
    }
    IEnumerator beamAct() 
    {
        for (int i = 1; i < 2; i++) 
        {
            yield return new WaitForSeconds(0);

            ObjectPool.instance.GetGameObject (scaner, transform.position, transform.rotation);
            StopCoroutine ("beamAct");
        }
    }
}
