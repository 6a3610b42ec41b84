/*
 * Runs the settings panel. Start loads volume, quality and hand-side values from PlayerPrefs into
 * allstatics, the sliders and the icon. Update copies the sliders into allstatics every frame and
 * handles the panel buttons, and close_set writes everything back and saves. animator and anni
 * both come from GetComponent on this object, so they are the same Animator. Its culling mode
 * switches to always animate on close or animation start and back to culling on animation finish.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class sound_config : MonoBehaviour
{
	public GameObject tuton;
	public GameObject cre;

	public GameObject canvasObject;
	public Slider BGMer;
	public Slider SEer;
	public Slider QUAer;
	public AudioSource sideSE;
	public AudioSource closeSE;
	Animator animator;
	public Animator anni;
	public GameObject mIcon;
	/// <summary>
	/// An x scale of -1 mirrors the icon horizontally for sayu 1.
	/// </summary>
	private Vector3 migi = new Vector3 (-1, 1, 1);
	private Vector3 hidari = new Vector3 (1, 1, 1);

	// Use this for initialization
	void Start ()
	{
		// GetFloat and GetInt return 0 for missing keys, so a first run starts with sliders at 0
		// and sayu 0.
		allstatics.bgmmax = PlayerPrefs.GetFloat ("BGMmax");
		allstatics.semax = PlayerPrefs.GetFloat ("SEmax");
		allstatics.qua = PlayerPrefs.GetFloat ("Quamax");
		allstatics.sayu = PlayerPrefs.GetInt ("motite");
		animator = GetComponent (typeof(Animator)) as Animator;
        anni = GetComponent<Animator>();

		QUAer.value = allstatics.qua;
		BGMer.value = allstatics.bgmmax;
		SEer.value = allstatics.semax;
		if (allstatics.sayu == 0) {
		
			mIcon.transform.localScale = hidari;
			
		} else {
			mIcon.transform.localScale = migi;

		}
			
	}

	// Update is called once per frame
	void Update ()
	{
		allstatics.bgmmax = BGMer.value;
		allstatics.semax = SEer.value;
		allstatics.qua = QUAer.value;
		if (CrossPlatformInputManager.GetButtonUp ("setting")) {
			animator.SetBool ("open", true);
			sideSE.PlayOneShot (sideSE.clip);
		}
		if (CrossPlatformInputManager.GetButtonUp ("moti")) {
			sideSE.PlayOneShot (sideSE.clip);
			
			// Toggles between 0 and 1; any other stored value is left unchanged.
			if (allstatics.sayu == 0) {
				allstatics.sayu = 1;
				mIcon.transform.localScale = migi;
			
			} else if (allstatics.sayu == 1) {
				allstatics.sayu = 0;
				mIcon.transform.localScale = hidari;

			}
			
			
			
		}
		if (CrossPlatformInputManager.GetButtonUp ("tuto")) {
			sideSE.PlayOneShot (sideSE.clip);
		
			GameObject tuto = Instantiate (tuton);
			// worldPositionStays false keeps the prefab's own layout values relative to the
			// canvas.
			tuto.transform.SetParent (canvasObject.transform, false);
		
		}
		
		if (CrossPlatformInputManager.GetButtonUp ("close_set")) {
			PlayerPrefs.SetFloat ("BGMmax", allstatics.bgmmax);
			PlayerPrefs.SetFloat ("SEmax", allstatics.semax);
			PlayerPrefs.SetFloat ("Quamax", allstatics.qua);
			PlayerPrefs.SetInt ("motite", allstatics.sayu);
			PlayerPrefs.Save ();
			Debug.Log ("kirokusaretazoi");
			animator.SetBool ("open", false);
			closeSE.PlayOneShot (closeSE.clip);
			anni.cullingMode =AnimatorCullingMode. AlwaysAnimate;
		}
		if (CrossPlatformInputManager.GetButtonDown ("seer") || CrossPlatformInputManager.GetButtonUp ("seer")) {
			sideSE.PlayOneShot (sideSE.clip);
		}
		if (CrossPlatformInputManager.GetButtonUp ("credit")) {
			sideSE.PlayOneShot (sideSE.clip);
		
			GameObject credit = Instantiate (cre);
			credit.transform.SetParent (canvasObject.transform, false);
			
		
		}

	
	}
	void AnimationFinish(){
		anni.cullingMode = AnimatorCullingMode. CullUpdateTransforms;
	}
	void AnimationStart(){
		anni.cullingMode = AnimatorCullingMode. AlwaysAnimate;
	}
	

}
