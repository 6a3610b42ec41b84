/*
 * Charges the shared beamp gauge at 0.05 per second, 20 seconds from empty, and on a beam release
 * with a full gauge spawns one shield at the Player-tagged object. The spawn sets deru to false
 * and only Start sets it true, so this component fires at most once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class peach : MonoBehaviour {
    public GameObject shield;
    private bool deru;
    public GameObject kasako;
	// Use this for initialization
	void Start () 
	{
        kasako = GameObject.FindWithTag("Player");
        deru = true;
        momofunnel.rmomo = false;
        momofunnel.lmomo = false;
    }

	// Update is called once per frame
	void Update () 
	{
        allstatics.beamp += Time.deltaTime * 0.05f;

        if (Input.GetKeyUp (KeyCode.Z) || UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("beam"))
        {
            if(allstatics.beamp >= 1 && deru)
            {
                StartCoroutine ("beamAct");
                allstatics.beamp = 0;
            }
        }

        // The clamp runs after the fire check, so a gauge that passed 1 this frame still fires
        // before it is cut back.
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
            // The zero wait moves the spawn to a frame after the button release.
            yield return new WaitForSeconds(0);
            deru = false;
            
            ObjectPool.instance.GetGameObject (shield, kasako.transform.position, transform.rotation);
            StopCoroutine ("beamAct");
        }
    }
}
