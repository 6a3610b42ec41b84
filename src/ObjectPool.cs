/*
 * Reuses GameObjects per prefab instead of instantiating each time. The static instance property
 * finds a pool in the scene, or creates one, on first access. GetGameObject reactivates the first
 * inactive copy of a prefab at the given pose, or instantiates a new copy as a child of the pool.
 * ReleaseGameObject only deactivates an object, so a later request can reuse it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour
{    
    static ObjectPool _instance;

    /// <summary>
    /// Keyed by the prefab's instance ID; each list keeps every copy ever made from that prefab,
    /// active or not.
    /// </summary>
    Dictionary<int, List<GameObject>> pooledGameObjects = new Dictionary<int, List<GameObject>>();

    public static ObjectPool instance {
        get{
            if( _instance == null ){
                // get instance from scene...
                _instance = GameObject.FindObjectOfType(typeof(ObjectPool)) as ObjectPool;
                if( _instance == null )
                {
                    // create
                    GameObject go = new GameObject("ObjectPool");
                    _instance = go.AddComponent<ObjectPool>();
                }
            }

            return _instance;
        }
    }

    public GameObject GetGameObject(GameObject prefab, Vector2 position, Quaternion rotation)
    {
         int key = prefab.GetInstanceID();

         if(!pooledGameObjects.ContainsKey(key))
         {
             pooledGameObjects.Add(key, new List<GameObject>());
         }

         List<GameObject> gos = pooledGameObjects[key];

         GameObject go = null;

         for (int i = 0; i < gos.Count; i++) {

             // if its inactive, return it and reset it
             go = gos[i];

             // A copy whose parent is inactive also counts as free here.
             if(!go.activeInHierarchy)
             {
                 // reset position and rotation
                 go.transform.position = position;
                 go.transform.rotation = rotation;
                 go.SetActive(true);
                 return go;
             }
         }

         // This means we could not find an inactive gameobject, so need to instantiate new instance

         go = GameObject.Instantiate(prefab,position,rotation) as GameObject;

         go.transform.parent = transform;

         gos.Add (go);

         return go;
        
    }

    public void ReleaseGameObject( GameObject go )
    {


        go.SetActive( false );


    }
    
}
