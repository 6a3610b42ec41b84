/*
 * Boss body with 6 hp. It loses one hp per kasa or kasabullet trigger entry, but only while its
 * Animator is in "normal". While sekkin is true, Update moves it to hold about hani from the
 * player. EnemyShokan spawns a random pooled enemy near the origin.
 */
using UnityEngine;

public class lastboss : MonoBehaviour
{

    private Animator animator;//アニメーター

    //目玉のhp
    private int hp;

    public GameObject[] enemys;//敵のためのgameObject

    public GameObject laser;

    public GameObject beam;

    public GameObject bullet;

    public GameObject yudou;//誘導弾

    public GameObject field;

    public GameObject player;

    public GameObject kasa;

    private int ugoki;//移動

    private int dore;//どれ

    private float x;
    private float y;

    private float znum;//回転のための数値

    public float speed;//敵の移動スピード

    private Vector3 playerPos;//プレイヤーの位置
    private Vector3 direction;//方向

    /// <summary>
    /// sekkin starts false in Start; Update's movement runs only while it is true.
    /// </summary>
    private bool sekkin;//プレイヤーが近付いて来たか

    private float kyori;//enemyとの距離

    public float hani;//プレイヤーに最も近い位置

    public float randx;
    public float randy;



    // Use this for initialization
    void Start()
    {
        hp = 6;

        sekkin = false;

        animator = GetComponent(typeof(Animator)) as Animator;

        player = GameObject.FindGameObjectWithTag("Player");
        kasa = GameObject.FindGameObjectWithTag("kasa");
    }

    // Update is called once per frame
    void Update()
    {
        if (sekkin)
        {
            playerPos = player.transform.position;

            direction = playerPos - transform.position;//方向=プレイヤーの位置-enemyの位置

            direction = direction.normalized;//方向＝方向を正規化

            // This first step always moves toward the player; the branch below then either cancels
            // it or doubles it.
            transform.position = transform.position + direction * speed * Time.deltaTime;//移動

            kyori = Vector3.Distance(playerPos, transform.position);

            // Example: with speed 2 and a 0.02-second frame, the net move is 0 inside hani and
            // 0.08 toward the player outside it.
            if (kyori <= hani)
            {
                //離れる
                transform.position = transform.position - direction * speed * Time.deltaTime;
            }
            else
            {
                //近づく
                transform.position = transform.position + direction * speed * Time.deltaTime;
            }
        }
        }

    void OnTriggerEnter2D(Collider2D c)
    {
        // Hits during any other animation state cost no hp.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.normal"))
        {
            if (c.gameObject.tag == "kasa")
            {
                hp--;
            }
            else if (c.gameObject.tag == "kasabullet")
            {

                hp--;
            }
        }
    }

    void PositionKakutei()
    {
       

    }

    void EnemyShokan()
    {
        // dore is 1 to 4, so enemys[0] is never picked and the array needs at least five entries.
        dore = Random.Range(1, 5);

        // Integer ranges: x is -2 to 1, and y is always -2. These are world coordinates, not
        // offsets from the boss.
        x = Random.Range(-2, 2);
        y = Random.Range(-2, -1);

        ObjectPool.instance.GetGameObject(enemys[dore], new Vector2(x, y), transform.rotation);
    }
}
