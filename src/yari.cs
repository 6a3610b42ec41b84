/*
 * Charges beamp at 0.07 per second and, on each beam release while the gauge is full, spawns a
 * shield at this object's position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class yari : MonoBehaviour {
    public GameObject shield;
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
            // beamp is not spent here, so every release while the gauge stays at 1 spawns another
            // shield.
            if(allstatics.beamp >= 1)
            {
                StartCoroutine ("beamAct");
            }
        }

        if (allstatics.beamp >= 1)
        {
            allstatics.beamp = 1;
        }
        else if(allstatics.beamp < 0)
        {
            allstatics.beamp = 0;
            shield.SetActive(false);
        }
    }

    IEnumerator beamAct() 
    {
        for (int i = 1; i < 2; i++) 
        {
            // The zero-second wait moves the spawn to a later frame, and the loop body runs only
            // once.
            yield return new WaitForSeconds(0);

            ObjectPool.instance.GetGameObject (shield, transform.position, transform.rotation);
            StopCoroutine ("beamAct");
        }
    }
}
