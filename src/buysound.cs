/*
 * Plays one of three sound effects when a cross-platform button is released: a confirm sound, a
 * cancel sound, or an equip sound. Because of the else-if chain, at most one sound plays per
 * frame, and the first matching group wins.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class buysound : MonoBehaviour
{
    private int Zensoubi;

    public AudioSource bSE;//音
    public AudioSource cancelSE;//音2
    public AudioSource eqSE;//音3

	// Use this for initialization
	void Start ()
    {
        Zensoubi = 21;
	}
	
	// Update is called once per frame
	void Update ()
    {
       if (CrossPlatformInputManager.GetButtonUp("dateb") || CrossPlatformInputManager.GetButtonUp("logok") || CrossPlatformInputManager.GetButtonUp("kyotu"))
        {
            bSE.PlayOneShot(bSE.clip);
        }
        else if (CrossPlatformInputManager.GetButtonUp("buyquit") || CrossPlatformInputManager.GetButtonUp("quit")||CrossPlatformInputManager.GetButtonUp("close_cre") || CrossPlatformInputManager.GetButtonUp("canseler"))
        {
            cancelSE.PlayOneShot(cancelSE.clip);
        }
        else if (CrossPlatformInputManager.GetButtonUp("buying")&&allstatics.allcoin >= allstatics.nedan || CrossPlatformInputManager.GetButtonUp("equip"))
        {
            eqSE.PlayOneShot(eqSE.clip);
        }


    }
}
