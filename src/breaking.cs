/*
 * Lets animation events end an effect either by returning it to the pool or by destroying it.
 */
using UnityEngine;

public class breaking : MonoBehaviour {


	public breaking ()
	{
		
	}

	void AnimationFinish()
	{
		ObjectPool.instance.ReleaseGameObject(gameObject);
	}

	void AnimationDestroy(){

		Destroy (gameObject);
	}

}
