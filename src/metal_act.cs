/*
 * A coin that gets a random push on enable and then moves toward the player at 3 units per second
 * while it overlaps a magfield-tagged collider.
 */
using UnityEngine;

public class metal_act : MonoBehaviour {
    public Transform player;
    private float yokopow;
    private float uepow;
    public int hippari;
    private void OnEnable()
    {
        // These are the int overloads, so yokopow is -2..1 and uepow is 2..29. That gives a force
        // of -60..30 sideways and 20..290 upward.
        yokopow = Random.Range(-2, 2);
        uepow = Random.Range(2, 30);
        GetComponent<Rigidbody2D>().AddForce(new Vector2(yokopow*30,uepow*10));
        player = GameObject.FindGameObjectWithTag("Player").transform;
        hippari = 0;
    }
    void Update ()
    {
		if(hippari >= 1)
        {
            //プレイヤーの座標からこのエネミーの座標を引き算します。

            Vector3 vectorToTarget = player.position - transform.position;
            vectorToTarget = vectorToTarget.normalized;

            transform.position += vectorToTarget * 3f * Time.deltaTime;
        }
    }
    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.gameObject.tag == "magfield")
        {
            hippari = 1;
        }
    }
    void OnTriggerStay2D(Collider2D c)
    {
        if (c.gameObject.tag == "magfield")
        {
            // Stay sets the flag again on every physics step, so after leaving one field while
            // still inside another, the pull resumes on the next step.
            hippari = 1;
        }
    }
    void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.tag == "magfield")
        {
            hippari = 0;
        }
    }
}
