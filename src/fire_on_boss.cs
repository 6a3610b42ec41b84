/*
 * Pooled enemy whose Animator state decides how hits are handled. In "normal", a kasa hit sets
 * "burst", and a kasabullet hit also scatters fragments. In "talet", touching a tenjyo or zimen
 * trigger marks it as breaking, and the next trigger or collision callback releases it with
 * fragments. Leaving the destroyarea releases it and zeroes allstatics.bosshp.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class fire_on_boss : MonoBehaviour
{
    private Animator animator;
    private AnimatorStateInfo stateInfo;

    public GameObject hahen1;

    public GameObject hahen2;

    public GameObject hahen3;


    private int dore;

    private int hahennum;

    private bool breaking;
    private Collider2D col;


    // Use this for initialization
    void OnEnable()
    {
        col = GetComponent<Collider2D>();

        // Pooled objects are reused, so breaking and "burst" are reset on every enable.
        breaking = false;

        animator = GetComponent(typeof(Animator)) as Animator;

        // stateInfo is refreshed here and at each trigger and collision callback.
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);

        animator.SetBool("burst", false); 
    }


    void OnTriggerEnter2D(Collider2D c)
    {
        // breaking is set before the state is read, so a ground or ceiling hit in "talet" releases
        // the object in this same callback.
        if(c.gameObject.tag == "tenjyo" || c.gameObject.tag == "zimen")
        {
            breaking = true;
        }
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.IsName("Base Layer.normal"))
        {
            if (c.gameObject.tag == "kasa")
            {
                animator.SetBool("burst", true);
            }
            else if (c.gameObject.tag == "kasabullet")
            {
                animator.SetBool("burst", true);
                BreakingEfe();
            }
        }
        // Entering the destroyarea only clears "burst"; the release happens on exit.
        if (c.gameObject.tag == "destroyarea")
        {
            animator.SetBool("burst", false);
        }
        
        if (stateInfo.IsName("Base Layer.talet") && breaking)
        {
            ObjectPool.instance.ReleaseGameObject(this.gameObject);
            BreakingEfe();
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        if(c.gameObject.tag == "destroyarea")
        {
            animator.SetBool("burst", false);
            if(stateInfo.IsName("Base Layer.normal"))
            {
                // enelimit drops only when the object leaves while still "normal", meaning it
                // never burst.
                allstatics.enelimit--;
            }
            // daicristal ends its fight once bosshp is 0 or less, so this exit also defeats it.
            allstatics.bosshp = 0f;
            ObjectPool.instance.ReleaseGameObject (this.gameObject);
        }

        if (stateInfo.IsName("Base Layer.talet") && breaking)
        {
            ObjectPool.instance.ReleaseGameObject(this.gameObject);
            BreakingEfe();
        }
    }


    void OnTriggerStay2D(Collider2D c)
    {
        if(c.gameObject.tag == "tenjyo" || c.gameObject.tag == "zimen")
        {
            breaking = true;
        }

        stateInfo = animator.GetCurrentAnimatorStateInfo (0);
        if (breaking && stateInfo.IsName("Base Layer.talet"))
        {
            ObjectPool.instance.ReleaseGameObject (this.gameObject);
            BreakingEfe();
        }

    }

    void OnCollisionEnter2D(Collision2D c)
    {
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.IsName ("Base Layer.talet") && breaking)
        {
            ObjectPool.instance.ReleaseGameObject (this.gameObject);
           BreakingEfe();


        }

        if (stateInfo.IsName("Base Layer.talet") && c.gameObject.tag == "Player")
        {
            
          

        }
    }

    void BreakingEfe()
    {
        // The integer Random.Range excludes its maximum, so 3 to 5 hahen1 fragments spawn at this
        // position.
        hahennum = Random.Range(3, 6);

        for (int i = 1; i <= hahennum; i++)
        {
            dore = Random.Range(1, 3);
            if (dore == 1)
            {
                ObjectPool.instance.GetGameObject(hahen1, transform.position, transform.rotation);
            }

            else if (dore == 2)
            {
                ObjectPool.instance.GetGameObject(hahen1, transform.position, transform.rotation);
            }

            else if (dore == 3)
            {
                ObjectPool.instance.GetGameObject(hahen1, transform.position, transform.rotation);
            }
        }
    }
}
