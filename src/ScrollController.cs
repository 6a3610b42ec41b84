using UnityEngine;
using UnityEngine.UI;

public class ScrollController : MonoBehaviour {
	[SerializeField]
	private string name ;
	public GameObject[] buyn ;
	[SerializeField]
	private RectTransform prefab;

	// Use this for initialization
	void Start () {
		// Builds 22 labelled rows; each row takes its index from nodeact.kasanum as it is made.
		for (int i = 0; i < 22; i++) {
			nodeact.kasanum = i;
			RectTransform obj = Instantiate(prefab);
			obj.SetParent (transform, false);
			
			Text text = obj.GetComponentInChildren<Text> ();
			text.text = "item:"+i.ToString();
			
		}
		
	}
	public void SetUpState()
	{
		UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.SetButtonUp (name);
	}


}
