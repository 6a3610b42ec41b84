/*
 * Pooled projectile that flies along its negative up axis at speed, then on AnimationFinish fans
 * out three pooled bullets and releases itself.
 */
using UnityEngine;

public class billet_3way : MonoBehaviour
{
    public GameObject bullet;

    public float znum;

    public float speed;
    // Use this for initialization
    void OnEnable ()
    {
        GetComponent<Rigidbody2D>().velocity = transform.up.normalized * -speed;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Cached every frame so AnimationFinish can offset from the heading even after it rewrites
        // the rotation.
        znum = transform.localEulerAngles.z;


	}

    void AnimationFinish()
    {
       
        ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);

        // Example: at znum 10 the three bullets get 10, 70 and 310 degrees, that is straight ahead
        // and 60 degrees to either side.
        transform.rotation = Quaternion.Euler(0f, 0f, znum + 60f);
        ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);

        transform.rotation = Quaternion.Euler(0f, 0f, znum + 300f);
        ObjectPool.instance.GetGameObject(bullet, transform.position, transform.rotation);

       

        ObjectPool.instance.ReleaseGameObject(this.gameObject);
    }
}
