/*
 * A marker that stays inert for 0.4 seconds, then arms its collider for one second before
 * returning hontai to the pool. An enemy entering it while armed triggers BeamEnemyInfo on its
 * p_beamAct and returns hontai at once, and so does leaving a destroyarea-tagged collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class scanmarker : MonoBehaviour {
	private Rigidbody2D rigid2d;
    private Collider2D col;
    private p_beamAct acti;

    public GameObject hontai;

    void OnEnable () 
    {
        acti = GetComponent<p_beamAct> ();
		rigid2d = GetComponent<Rigidbody2D>();
        col = GetComponent<Collider2D> ();
        col.enabled = false;
        StartCoroutine ("Breaking");
	}
    void OnTriggerEnter2D (Collider2D c)
    {
        // 衝突したオブジェクトがEnemyだったら
        if (c.gameObject.tag == "enemy") {

            // 敵を倒す処理
            acti.BeamEnemyInfo();
            // Breaking is stopped first so its timeout does not also release hontai.
            StopCoroutine ("Breaking");
            ObjectPool.instance.ReleaseGameObject (hontai);
        }
    }
    void OnTriggerExit2D (Collider2D c)
    {
        if (c.gameObject.tag == "destroyarea") {

            StopCoroutine ("Breaking");
            ObjectPool.instance.ReleaseGameObject (hontai);
        }
    }
    IEnumerator Breaking ()
    {
        while (true) 
        {
            yield return new WaitForSeconds (0.4f);
            col.enabled = true;
            yield return new WaitForSeconds (1f);
            ObjectPool.instance.ReleaseGameObject (hontai);
            StopCoroutine ("Breaking");
        }
    }
}
