using UnityEngine;

public class destroy_effect : MonoBehaviour {

	// Use this for initialization
	public destroy_effect ()
	{
		
	}

	void AnimationFinish()
	{
		// Destroys outright, unlike breaking.AnimationFinish, which returns to the pool.
		Destroy (gameObject);
	}
}
