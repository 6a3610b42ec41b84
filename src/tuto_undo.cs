/*
 * Shows the tutorial panel on first play, based on the saved "tuto" value, and records that it was
 * closed so later launches skip it.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class tuto_undo : MonoBehaviour {
    public GameObject tuton;
    public GameObject canvasObject;
		bool dasu = true;

	void Start () {
		// GetInt returns 0 for a missing key, so a fresh install reads 0 and spawns the panel.
		allstatics.tuto = PlayerPrefs.GetInt("tuto");
		if(allstatics.tuto == 0 && dasu){
					for (int i = 1; i <= 1; i++) { 
						GameObject obj = Instantiate(tuton);
	    					// Passing false keeps the prefab's local UI layout instead of its
	    					// world position.
	    					obj.transform.SetParent(canvasObject.transform, false);
							dasu = false;
					}
		}else{
				// Once the tutorial has been seen, this object removes itself, so its Update does
				// not go on running.
				Destroy(gameObject);	// オブジェクトを破棄
		}
	}

	void Update () {
			if(CrossPlatformInputManager.GetButtonUp("close_tuto")){
				allstatics.tuto = 1;
			PlayerPrefs.SetInt("tuto", allstatics.tuto);
			PlayerPrefs.Save();
				}
	}
}
