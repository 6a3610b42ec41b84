/*
 * Returns to ObjectPool every collider that leaves this trigger, except those tagged magfield,
 * background, kasa or enemy.
 */
using UnityEngine;

public class destroyarea : MonoBehaviour {


    void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.tag != "magfield" && c.gameObject.tag != "background" && c.gameObject.tag != "kasa" && c.gameObject.tag != "enemy")
        {
            ObjectPool.instance.ReleaseGameObject (c.gameObject);

        }       
     
    }

}
