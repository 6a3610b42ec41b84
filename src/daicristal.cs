/*
 * Boss that, on each enable, sets allstatics.bosshp to 6, flags bossappear and starts "fire",
 * which every 5 seconds runs one of three attack coroutines at random. Update keeps the boss near
 * hani from the player while move is true. Once bosshp reaches 0, it stops firing, calls
 * boss.Deleter once and clears bossappear. Burst runs on each physics step, and kasa or kasabullet
 * triggers go to BurstTrriger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class daicristal : MonoBehaviour
{
    public Transform player;//プレイヤーの位置情報を入手

    public GameObject bullet;//stratge球生成

    public GameObject beam;//stratgeレーザー生成

    public GameObject laser;//新しいlaser生成

    public float speed;
    private boss boss;
    private float kyori;
    public float hani;

    private bool move;

    public int dore;

    private bool act;

    // Use this for initialization
    void Start()
    {
        boss = this.GetComponent<boss>();

        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void OnEnable()
    {
        // OnEnable runs before Start on first activation, so the boss component is fetched here as
        // well; player is only found in Start.
        boss = this.GetComponent<boss>();
        boss.CounterStopAct();
        StartCoroutine("fire");
        allstatics.bosshp = 6;
        allstatics.bossappear = true;
        move = true;
        act = false;
    }

    // Update is called once per frame
    void Update()
    {
        var playerPos = player.position;
        var direction = playerPos - transform.position;//方向=プレイヤーの位置-enemyの位置

        direction = direction.normalized;//方向＝方向を正規化

       

        kyori = Vector3.Distance(playerPos, transform.position);

        if (move)
        {
            // Inside hani the boss backs off, and outside it closes in, so it hovers at about that
            // distance.
            if (kyori <= hani)
            {
                //離れる
                transform.position = transform.position - direction * speed * Time.deltaTime;
            }
            else if (kyori > hani)
            {
                //近づく
                transform.position = transform.position - direction * -speed * Time.deltaTime;
            }
        }

        // act makes the defeat steps run only once, even though bosshp stays at 0 on later frames.
        if (allstatics.bosshp <= 0 && !act)
        {
            StopCoroutine ("fire");
            boss.Deleter();
            move = false;
            act = true;
            allstatics.bossappear = false;
        }
    }

    void FixedUpdate()
    {
        boss.Burst();
    }

  

    IEnumerator fire()
    {
        while (true)
        {
            // The integer Random.Range excludes its maximum, so dore is 1, 2 or 3, one per attack.
            dore = Random.Range(1, 4 );
            if (dore == 1)
            {
                StartCoroutine ("BulletAct");
            }
            else if (dore == 2)
            {
                StartCoroutine ("LaserAct");
            }

            else if (dore == 3)
            {
                StartCoroutine ("Circlebullet");
            }

            yield return new WaitForSeconds(5);
        }
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.gameObject.tag == "kasa")
        {

            boss.BurstTrriger(c);

        }

        else if (c.gameObject.tag == "kasabullet")
        {

            boss.BurstTrriger(c);

        }

    }

    IEnumerator BulletAct()
    {
        // Each attack follows the same order: start the counter window, wait 0.6 seconds, freeze
        // movement, close the window, fire, then restore move.
        boss.CounterStartAct();

        yield return new WaitForSeconds (0.6F);

        move = false;

        boss.CounterStopAct();

        int m = -3;

        // Seven bullets at x offsets -3 to 3, 0.2 seconds apart, so the attack lasts about 2
        // seconds, well inside the 5-second cycle.
        while (m <=3)
        {
            ObjectPool.instance.GetGameObject(bullet, transform.position + new Vector3(m, 0f, 0f), transform.rotation);

            yield return new WaitForSeconds(0.2F);
            m++;
        }

        move = true;

        StopCoroutine("BulletAct");  
    }

    IEnumerator LaserAct()
    {
        boss.CounterStartAct();

        yield return new WaitForSeconds (0.6F);

        move = false;

        boss.CounterStopAct();

        int m = -3;
        
        // Spawns the same bullet prefab as BulletAct, but the subtraction sweeps it from x +3 down
        // to -3.
        while(m <=3)
        {
            ObjectPool.instance.GetGameObject(bullet, transform.position - new Vector3(m, 0f, 0f), transform.rotation);
            yield return new WaitForSeconds(0.2F);
            m++;
        }

        move = true;
        
        StopCoroutine ("LaserAct");
    }

    IEnumerator Circlebullet()
    {
        boss.CounterStartAct();

        yield return new WaitForSeconds(0.6F);

        move = false;

        boss.CounterStopAct();

        int kai = 1;

        // Six rings of 17 beams. Each ring's angles run from -30 to 450 in 30-degree steps and are
        // shifted by 10 degrees more per ring, so ring 6 starts at 20.
        while (kai <= 6)
        {
            int num = 0;

            while (num <= 16)
            {
                int czahyou = num * 30 - 30 + (kai * 10 - 10);

                ObjectPool.instance.GetGameObject(beam, transform.position, Quaternion.Euler(0f, 0f, czahyou));

                num++;
            }

            yield return new WaitForSeconds (0.2F);

            kai ++;
        }

        move = true;

        StopCoroutine("Circlebullet");
    }




}
