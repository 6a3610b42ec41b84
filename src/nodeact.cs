using UnityEngine;
using UnityEngine.UI;

public class nodeact : MonoBehaviour {
	
	public  UnitySampleAssets.CrossPlatformInput.ButtonHandler bu;
	public  UnitySampleAssets.CrossPlatformInput.ButtonHandler eq;
	public  UnitySampleAssets.CrossPlatformInput.ButtonHandler ed;
	
	public GameObject but;
	public GameObject eqn;
	public GameObject end;
	
	public UnityEngine.EventSystems.EventTrigger eve ;
	
	private GameObject buto;
	private int zan;

	public string name;
	/// <summary>
	/// Static and shared by all nodes. Each node copies the value set just before it was made.
	/// </summary>
	public static int kasanum;
	
	public UnityEngine.EventSystems.PointerEventData even;
	
	void Awake () {
		zan = kasanum;
	}

	// Use this for initialization
	void Start () {

		bu = but.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();
		eq = eqn.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();
		ed = end.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();
		
		eve = but.GetComponentInChildren<UnityEngine.EventSystems.EventTrigger> ();
		
		// With zan 5, the buttons become equip5 and equiped5, while the buy button is always buy0.
		name = "buy0";
		bu.SetUpState(name);
		eq.SetUpState ("equip" + zan);
		ed.SetUpState ("equiped" + zan);
		
		
		
		
	}
	

	// Update is called once per frame
	void Update () {
		
	}

	
}
