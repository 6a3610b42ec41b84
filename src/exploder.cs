/*
 * Hassei spawns the pooled fire prefab at dore's position, with this object's rotation.
 */
using UnityEngine;

public class exploder : MonoBehaviour {

    public GameObject fire;

    public GameObject dore;

    void Hassei()
    {

        ObjectPool.instance.GetGameObject(fire, dore.transform.position, transform.rotation);
    }
}
