/*
 * On start, finds the ButtonHandler and EventTrigger on the assigned button object, copies
 * nodeact.kasanum into zan, and calls SetUpState on the handler with the name buy0.
 */
using UnityEngine;
using UnityEngine.UI;

public class buynmer : MonoBehaviour {

	public UnitySampleAssets.CrossPlatformInput.ButtonHandler bu ;

	public GameObject but;

	private UnityEngine.EventSystems.EventTrigger eve ;

	private GameObject buto;
	private int zan;

	// Use this for initialization
	void Start () {


		bu = but.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();

		eve = but.GetComponent<UnityEngine.EventSystems.EventTrigger> ();

		zan = nodeact.kasanum;

		bu.SetUpState ("buy" + 0);
	}
	
	// Update is called once per frame
	void Update () {

	}


}
