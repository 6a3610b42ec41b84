/*
 * Pushes the object down with a constant force of speed on every physics step; AnimationFinish
 * returns it to ObjectPool.
 */
using UnityEngine;

public class bariabeam : MonoBehaviour
{
    public float speed;

    void OnEnable()
    {
    }
    // Update is called once per frame
    void FixedUpdate ()
    {
        GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -speed) );
 
    }


    void AnimationFinish()
    {
        ObjectPool.instance.ReleaseGameObject(this.gameObject);
    }
}
