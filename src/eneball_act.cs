/*
 * Pooled ball that gets a random upward kick when enabled. While it overlaps a "magfield" trigger,
 * it moves straight toward the player at 3 units per second.
 */
using UnityEngine;

public class eneball_act : MonoBehaviour {
    public Transform player;
    private float yokopow;
    private float uepow;

    public int hippari;

	// Use this for initialization
	void OnEnable () {
        // The integer Random.Range excludes its maximum: yokopow is -2 to 1 and uepow is 15 to 24,
        // so the force is -40 to 20 sideways and 150 to 240 up.
        yokopow = Random.Range(-2, 2);
        uepow = Random.Range(15, 25);
        GetComponent<Rigidbody2D>().AddForce(new Vector2(yokopow * 20, uepow * 10));

        player = GameObject.FindGameObjectWithTag("Player").transform;

        hippari = 0;
    }
	
	// Update is called once per frame
	void Update () {

        // hippari is 1 only between entering and leaving a magfield; the enter and stay callbacks
        // set it, and exit clears it.
        if(hippari >= 1)
        {
            var playerPos = player.position;
            var direction = playerPos - transform.position;//方向=プレイヤーの位置-enemyの位置
            direction = direction.normalized;//方向＝方向を正規化
            transform.position = transform.position + direction * 3 * Time.deltaTime;
        }

    }

    void OnTriggerEnter2D (Collider2D c)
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
