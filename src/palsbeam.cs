/*
 * On enable it resets to scale 4 and flies along -up at 6, with a random sideways speed of -2 to
 * 2. It grows by 0.05 per frame unless paused, and AnimationFinish returns it to ObjectPool.
 */
using UnityEngine;

public class palsbeam : MonoBehaviour {

    public float pow;

    void OnEnable()
    {
        transform.localScale = new Vector3(4f, 4f, 0f);
        pow = Random.Range(-2F, 2F);
        GetComponent<Rigidbody2D> ().velocity = transform.up.normalized * -6F + transform.right.normalized * pow;
    }

    // Update is called once per frame
    void Update ()
    {
        if (Time.timeScale >0)
        {
            transform.localScale += new Vector3(0.05f, 0.05f,0f);
        }

    }


    void AnimationFinish()
    {

        ObjectPool.instance.ReleaseGameObject(this.gameObject);

      
    }

}
