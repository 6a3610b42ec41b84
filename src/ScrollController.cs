using UnityEngine;
using UnityEngine.UI;

public class ScrollController : MonoBehaviour {
	private string name ;
	public GameObject[] buyn ;
	[SerializeField]
	private RectTransform prefab;

	// Use this for initialization
	void Start () {
		// Builds 22 labelled rows. nodeact.kasanum is left at 21, the last index written.
		for (int i = 0; i < 22; i++) {
			RectTransform obj = Instantiate(prefab);
			obj.SetParent (transform, false);
			
			Text text = obj.GetComponentInChildren<Text> ();
			text.text = "item:"+i.ToString();
			nodeact.kasanum = i;
			
		}
		
	}
	public void SetUpState()
	{
		UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.SetButtonUp (name);
	}


}
