/*
 * A beam launcher that charges beamp at 0.16 per second and spends 0.3 per shot on each beam
 * release, so a full gauge holds three shots. When LB is exactly 1, a release refills the gauge
 * and fires for free.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class starlod : MonoBehaviour {
    public GameObject beam;
	// Use this for initialization
	void Start () 
    {
        allstatics.beamp = 0;
    }
	// Update is called once per frame 
	void Update () 
	{
        allstatics.beamp += Time.deltaTime * 0.16f;

        if (Input.GetKeyUp (KeyCode.Z) || CrossPlatformInputManager.GetButtonUp("beam"))
        {
            // For example, beamp 0.65 fires and drops to 0.35, and another release fires again and
            // drops to 0.05. After that, releases do nothing until the gauge climbs back to 0.3,
            // about 1.6 seconds later.
            if(allstatics.beamp >= 0.3f && allstatics.LB != 1)
            {
                StartCoroutine ("beamAct");
                allstatics.beamp -= 0.3f;
            }
            else if((Input.GetKeyUp (KeyCode.Z) || CrossPlatformInputManager.GetButtonUp("beam")) && allstatics.beamp < 0.3f && allstatics.LB != 1)
            {
                //何もしない
            }
            else if (Input.GetKeyUp (KeyCode.Z) || CrossPlatformInputManager.GetButtonUp("beam"))
            {
                // This is reached only when LB is exactly 1, since every other LB value takes one
                // of the two branches above.
                if(allstatics.LB >= 1)
                {
                    allstatics.beamp = 1;
                    StartCoroutine ("beamAct");
                }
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
    }
    IEnumerator beamAct() 
    {
        for (int i = 1; i < 2; i++) 
        {
            yield return new WaitForSeconds(0);

            ObjectPool.instance.GetGameObject(beam, transform.position, transform.rotation);
            StopCoroutine ("beamAct");
        }
    }
}
