/*
 * Builds 22 rows from a prefab, each showing the matching sprite from sss, and gives each row's
 * button a click handler that calls that row's own ButtonHandler with zukan plus the row index.
 */
using UnityEngine;
using UnityEngine.UI;

public class zukancontroller : MonoBehaviour {
	private string name ;
	public GameObject[] buyn ;
	[SerializeField]
	private RectTransform prefab;

	public Sprite[] sss;
	UnitySampleAssets.CrossPlatformInput.ButtonHandler boon;

	// Use this for initialization
	void Start () {

		for(int t = 0; t < 22;t++){
			
			RectTransform obj = Instantiate(prefab);
			obj.SetParent (transform, false);

			UnitySampleAssets.CrossPlatformInput.ButtonHandler boon = obj.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();
			Image img = obj.GetComponentInChildren<Image> ();
			Button btn = obj.GetComponent<Button> ();

			// sss must hold at least 22 sprites.
			img.sprite = sss[t];
			// Copying t gives each handler its own index; a lambda capturing t directly would see
			// 22 in every handler.
			int index = t;
			
			btn.onClick.AddListener (
				() => {
					boon.SetUpState("zukan" + index.ToString());
					Debug.Log ("Clicked.");
				});

		}
		
	}

	


}
