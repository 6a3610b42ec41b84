/*
 * Drains allstatics.timegage by 5 per second while the Player stays in this trigger.
 */
using UnityEngine;

public class kyusyuarea : MonoBehaviour
{       
    void OnTriggerStay2D(Collider2D c)
    {
       if(c.gameObject.tag == "Player")
        allstatics.timegage -= 5 * Time.deltaTime;          
        
    }
}
