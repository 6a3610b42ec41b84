/*
 * Pooled laser that falls toward the player, halts about 2 units above them, then gets one
 * sideways push toward the player's side once the player is within 1 unit. It is released when it
 * touches a "kasa".
 */
using UnityEngine;

public class lazor_curve : MonoBehaviour
{
    public GameObject player;
    /// <summary>
    /// curnum tracks the phase: 0 while falling, 1 while halted, 2 after the push. OnEnable resets
    /// it for reuse.
    /// </summary>
    private int curnum;

    private Animator animator;

    // Use this for initialization
    void  OnEnable ()
    {
        curnum = 0;
        animator = GetComponent(typeof(Animator)) as Animator;
    }

    // Update is called once per frame
    void Update ()
    {
        GameObject player = GameObject.FindWithTag("Player");

        // Phase 0 ends once the laser is no more than 2 units above the player; it does not move
        // in that frame.
        if (transform.position.y <= player.transform.position.y + 2 && curnum <= 0)
        {
            curnum = 1;
            animator.SetBool("stop", true);
        }
        else
        {
            // The push is 180 to the right when the player is at or right of the laser, and -180
            // otherwise. It is applied only once, because curnum moves to 2.
            if (transform.position.x <= player.transform.position.x)
            {
                if (transform.position.y <= player.transform.position.y + 1 && curnum == 1)
                {
                    GetComponent<Rigidbody2D>().AddForce(new Vector2(180, 0));
                    animator.SetBool("start", true);
                    curnum = 2;
                }

            }
            else if (transform.position.x > player.transform.position.x)
            {
                if (transform.position.y <= player.transform.position.y + 1 && curnum == 1)
                {
                    GetComponent<Rigidbody2D>().AddForce(new Vector2(-180, 0));
                    animator.SetBool("start", true);
                    curnum = 2;
                }

            }

            // The fall is 0.1 per frame, not scaled by time, so it is about 6 units per second at
            // 60 frames per second.
            if (curnum <= 0)
            transform.position += transform.up.normalized * -0.1f;
        }



  
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.gameObject.tag == "kasa")
        {
            animator.SetBool("start", false);
            animator.SetBool("stop", false);
            ObjectPool.instance.ReleaseGameObject (this.gameObject);
        }
    }

 
}
