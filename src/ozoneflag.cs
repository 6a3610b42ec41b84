using UnityEngine;

public class ozoneflag : MonoBehaviour {
	private Animator animator;
	public static bool ozoner;
	public float hige;

	// Use this for initialization
	void Start () {
		animator = GetComponent (typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {

		// Once height reaches hige, the stop flag is set. AnimationFinish then destroys the
		// object.
		if (allstatics.takasa >= hige) {

			animator.SetBool ("stop", true);
		}
	}
	void AnimationFinish()
	{
		Destroy (gameObject); 
	}
}
