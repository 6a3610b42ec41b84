/*
 * Moves itself onto any enemy-tagged collider it overlaps, on every physics step the overlap
 * lasts.
 */
using UnityEngine;

public class scanmarker_positioner : MonoBehaviour {
    // Use this for initialization
    void OnEnable ()
    {
    }
	
    void OnTriggerStay2D (Collider2D c)
    {
        // 衝突したオブジェクトがEnemyだったら
        if (c.gameObject.tag == "enemy") {

            transform.position = c.transform.position;
        }
    }
}
