/*
 * Mirrors shared game state into an Animator every frame: "limitbreak" is on while allstatics.LB
 * is 1 or more, "caution" while allstatics.timegage is above 0 and at most 20, and "dead" once
 * timegage is 0 or less.
 */
using UnityEngine;
using UnityEngine.UI;

public class aleart_sys : MonoBehaviour
{
    private Animator animator;

    void Start()
    {
        animator = GetComponent(typeof(Animator)) as Animator;
    }


    // Update is called once per frame
    void Update()
    {
        if (allstatics.LB >= 1)
        {
            animator.SetBool("limitbreak", true);
        }
        else if (allstatics.LB < 1)
        {
            animator.SetBool("limitbreak", false);
        }


        if(allstatics.timegage > 0 && allstatics.timegage <= 20)
        {
            animator.SetBool("caution", true);
        }
        else if(allstatics.timegage <= 0)
        {
            // Nothing here clears "dead", and "caution" keeps its last value once the gauge is
            // empty.
            animator.SetBool("dead" , true);
        }
        else
        {
            animator.SetBool("caution", false);
        }


    }

    void LBfinish() {
        animator.SetBool("limitbreak", false);
    }
}
