/*
 * Drives the drag-to-launch player for a timed mode. Update reads the Animator state and the jump
 * input, samples drag power and raises one-shot flags. FixedUpdate sets gravity for the current
 * state and turns each flag into one Rigidbody2D velocity change. Two shared gauges steer play:
 * timegage drains while rising or falling and the player dies when it reaches zero, while hpspeed
 * at 1 or more starts a limit break that lasts at most ten seconds, during which damage is
 * ignored. Start picks the Animator controller from allstatics.eq_num, and triggers handle ground,
 * damage, dash items, coins, energy balls and the destroy area.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class player2 : MonoBehaviour
{
    public float speed;                //移動速度
    Animator animator;               //animatorのインスタンスをSC内で使用する事を理解
    public Vector2 pow;   //タラチン用動作検知用の変数
    public Vector2 pow_tate;   //タラチン用動作検知用の変数
    public float taka;          //１周目での敵ジャンプ着地判定用
    /// <summary>
    /// Extra gravity for the damage states. Each hit adds 0.04, charging resets it, and Update uses
    /// 1 + dame as the gravity scale there.
    /// </summary>
    float dame;                  //ダメージ用の変数
    public AudioSource coinSE;
    public AudioSource eneSE;
    public AudioSource pokanSE;
    public AudioSource butukariSE;
    public float hitact;
    public float dashpow;
    public int itemact;
    Rigidbody2D rigid2d;//剛体
    bool jump, dash, limitbreak, lbjump;             //Jump更新にまたがらない処理にいつでも実行できるように処理を見張る変数
    public float pastspeeed;
    public GameObject deleter;
    public GameObject flails;
    public GameObject elecefect;
    public GameObject haikas;
    public GameObject Lbaria;
    /// <summary>
    /// Indexed 0 to 4 by Start, so it needs at least five controllers.
    /// </summary>
    public RuntimeAnimatorController[] coss;
    AnimatorStateInfo stateInfo;
    public Vector3 kokokara;
    public GameObject serihu;
    /// <summary>
    /// Seconds spent in the stand state since the last serihu spawn or jump start.
    /// </summary>
    float zikanu;
    /// <summary>
    /// Allows one Lbaria spawn per limit break. It is cleared when Lbaria spawns and set again
    /// whenever LB is below 1 or the gauge reaches zero.
    /// </summary>
    bool seter = true;
    /* ↓ここから↓アニメーション制作途中にJumpSpeedの変動処理が悲鳴を上げたので
     * 処理をFixedUpdateにまたがらないようにjumpをtrueにしておき
     * 処理が安定しない関数をFixedUpdateの中に入れることによって処理を再現し
     * その後、falseに戻す処理は解放する*/

    /*------------------------------------------------------------------*/
    // Use this for initialization
    void Start()
    {
        dame = 0;
        // Places the player at kokokara on start, whatever its position in the scene.
        transform.position = kokokara;
        seter = true;
        animator = GetComponent(typeof(Animator)) as Animator;
        rigid2d = GetComponent<Rigidbody2D>();
        speed = 200.0f;
        hitact = 0;
        // Costume selection maps eq_num 16, 17, 21 and 7 to controllers 1 to 4 in that order, and
        // anything else to 0. A value of 21 also spawns haikas at the player.
        if (allstatics.eq_num == 16)
        {
            animator.runtimeAnimatorController = coss[1];
        }
        else if (allstatics.eq_num == 17)
        {
            animator.runtimeAnimatorController = coss[2];
        }
        else if (allstatics.eq_num == 21)
        {
            animator.runtimeAnimatorController = coss[3];
            Instantiate(haikas, transform.position, transform.rotation);
        }
        else if (allstatics.eq_num == 7)
        {
            animator.runtimeAnimatorController = coss[4];
        }
        else
        {
            animator.runtimeAnimatorController = coss[0];
        }
        if (allstatics.flail)
        {
            flails.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 1)
        {
            //アニメーションのデータを１フレームごとにからインスタンス
            stateInfo = animator.GetCurrentAnimatorStateInfo(0);


            /*------------------------------------------------------------------*/
            //ここから丸ごとアニメーション制作中にVelocityの数値を動的に扱いたくなったので実装した処理


            /*TITE３段ジャンプの移行*/
            //タッチしてから実行
            if (stateInfo.IsName("Base Layer.stand"))
            {
                // Counts only while standing. After 10 seconds a serihu object is spawned and the
                // count restarts, and a jump start also restarts it.
                zikanu += 1 * Time.deltaTime;
                if (zikanu >= 10)
                {
                    for (int i = 0; i < 1; i++)
                    {
                        Instantiate(serihu, transform.position, transform.rotation);
                        zikanu = 0;
                    }
                }
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonDown("Jump"))
                {
                    zikanu = 0;
                    animator.SetBool("jumpset", true);
                }
            }

            //jump用のクラウチングの移行
            if (stateInfo.IsName("Base Layer.jumpset"))
            {
                //タッチしている間実行
                if (Input.GetKey(KeyCode.Space) || CrossPlatformInputManager.GetButton("Jump"))
                {
                    JumpPower();
                }

                //処理終了時に実行
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonUp("Jump"))
                {
                    animator.SetBool("jumpnow", true);
                    jump = true;
                }

            }
            //ジャンプモーションカル
            if (stateInfo.IsName("Base Layer.jump_now"))
            {
                //ジャンプ中にもう一度タッチ
                if (Input.GetKey(KeyCode.Space) || CrossPlatformInputManager.GetButton("Jump"))
                {
                    animator.SetBool("jumpstop", true);
                }
            }
            //上昇中のアニメーション移行
            if (stateInfo.IsName("Base Layer.jump") || stateInfo.IsName("Base Layer.damage"))
            {
                // The damage state shares the rise handling. Outside limit break, the time gauge
                // drains through GageMortion2.
                if (allstatics.LB <= 0)
                {
                    GageMortion2();
                }
                if (Input.GetKeyDown(KeyCode.Space) || CrossPlatformInputManager.GetButtonDown("Jump"))
                {
                    animator.SetBool("fall", true);
                }
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonUp("Jump"))
                {
                    animator.SetBool("fall", false);
                }
            }
            //落下中のアニメーション移行
            if (stateInfo.IsName("Base Layer.fall"))
            {
                // Set here as well as in FixedUpdate, so falling uses normal gravity from the
                // first frame in this state.
                rigid2d.gravityScale = 1;
                if (allstatics.LB <= 0)
                {
                    GageMortion2();
                }

                if (Input.GetKey(KeyCode.Space) || CrossPlatformInputManager.GetButton("Jump"))
                {
                    JumpPower();
                }
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonUp("Jump"))
                {
                    animator.SetBool("fall", false);
                    jump = true;
                }
            }

            //ダッシュ中のアニメーション移行
            if (stateInfo.IsName("Base Layer.dash"))
            {
                if (Input.GetKeyDown(KeyCode.Space) || CrossPlatformInputManager.GetButtonDown("Jump"))
                {
                    animator.SetBool("fall", true);
                }
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonUp("Jump"))
                {
                    animator.SetBool("fall", false);
                }
                dash = true;
            }

            // Damage gravity grows with hits: after three hits dame is 0.12 and the scale is 1.12.
            // FixedUpdate leaves these states alone, so this value holds.
            if (stateInfo.IsName("Base Layer.damage") || stateInfo.IsName("Base Layer.damage2"))
            {
                rigid2d.gravityScale = 1 + dame;
            }





            Movelimit();

        }
        else if (Time.timeScale == 0)
        {
            // When timeScale is exactly 0, the fall bool is cleared and no other input is read.
            animator.SetBool("fall", false);
        }
        //ゲージがマックスならば実行
        if (allstatics.hpspeed >= 1)
        { //リミットブレイク状態へ
            allstatics.LB = 1;
            // seter keeps Lbaria from spawning on every frame the gauge stays at 1 or more.
            if (seter)
            {
                for (int i = 0; i < 1; i++)
                {
                    seter = false;
                    ObjectPool.instance.GetGameObject(Lbaria, transform.position, transform.rotation);
                }
            }
        }
        else if (allstatics.hpspeed <= 0)
        {//死の淵へ
            seter = true;
            allstatics.LB = 0;
        }
        //限界突破であれば実行
        if (allstatics.LB >= 1)
        {
            // Runs at every timeScale, but with timeScale 0 Time.deltaTime is 0, so nothing drains
            // while paused. The drain is 0.1 per second, so from 1.0 the gauge reaches 0 and
            // pastspeeed reaches 10 at about the same moment, around ten seconds later.
            LimitBreak();//限界突破状態の減少処理
        }
        //そうでなければ実行
        else
        {
            seter = true;
            // Outside limit break the timer stays at zero, so each break starts counting from
            // zero.
            pastspeeed = 0;
        }
        //制限時間過ぎれば実行
        if (pastspeeed >= 10)
        {
            LBfinish();
        }

        // Out of time. The death effect is taken from the pool at the current position before the
        // player returns itself to the pool, and timegage is clamped so it does not stay negative.
        if (allstatics.timegage <= 0)
        {
            allstatics.timegage = 0;
            allstatics.LB = 0;
            ObjectPool.instance.GetGameObject(deleter, transform.position, transform.rotation);
            ObjectPool.instance.ReleaseGameObject(gameObject);
        }


    }

    void FixedUpdate()
    {
        if (Time.timeScale == 1)
        {
            stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            //水平状態に移行中ならば実行
            if (stateInfo.IsName("Base Layer.jump"))
            {
                // Low gravity while rising makes the climb float; the damage states keep the gravity
                // Update gives them, every other state uses normal gravity.
                rigid2d.gravityScale = 0.2f;
            }
            else if (!stateInfo.IsName("Base Layer.damage") && !stateInfo.IsName("Base Layer.damage2"))
            {
                rigid2d.gravityScale = 1;
            }



            // Each flag raised by Update is used once here and then cleared.
            if (jump)
            {

                Jump();
                jump = false;
            }
            //ダッシュ処理の実行
            if (dash)
            {
                DashMove();
                dash = false;
            }
            //地震処理の実行
            if (limitbreak)
            {

                LimitBreak();
                limitbreak = false;

            }
            if (lbjump)
            {

                LBJump();
                lbjump = false;

            }
        }
    }


    void JumpPower()//指のドラッグの値にあわせて移動用の値を取得
    {
        float x = CrossPlatformInputManager.GetAxis("horizontal");
        float y = CrossPlatformInputManager.GetAxis("vertical");
        // The stored power is the drag per 1/60 s, whatever the frame rate and its target.
        pow = Vector2.right * x / 60;
        pow_tate = Vector2.up * y / 60;
    }

    /// <summary>
    /// Launches with -(pow + 2 * pow_tate) * speed, times 1.5 in limit break or 0.8 otherwise, then
    /// times 1 + jetpow. For example pow = (-1, 0), pow_tate = (0, -2), speed 200 and jetpow 0.25
    /// give (200, 800) * 0.8 * 1.25 = (200, 800) outside limit break, and (375, 1500) in it.
    /// </summary>
    void Jump()
    {
        //下がった角度を常に０にすることにより途中でとまらない問題回避
        if (pow_tate.y >= 0)
        {
            // An upward or level drag zeroes the only components JumpPower sets, so the result is
            // a stop with the jump bools cleared.
            pow.x = 0f;
            pow_tate.y = 0f;
            animator.SetBool("jumpreset", false);
            animator.SetBool("jumpset", false);
            animator.SetBool("jumpnow", false);
            animator.SetBool("jumpstop", false);
        }
        //上空へ飛んでいく処理
        if (allstatics.LB >= 1)
        {
            rigid2d.velocity = ((pow + pow_tate * 2) * speed * -1 * 1.5f) * (1 + allstatics.jetpow);
        }
        else
        {
            rigid2d.velocity = ((pow + pow_tate * 2) * speed * -1 * 0.8f) * (1 + allstatics.jetpow);
        }
    }

    /// <summary>
    /// x uses the power from the previous step times -70, and y is dashpow times 1 + jetpow. The
    /// stick is then sampled again with the fixed step as Time.deltaTime, so with a 0.02 s step an
    /// axis of 50 gives pow.x = 1 and a next x velocity of -70.
    /// </summary>
    void DashMove()//左右の移動のみ実行
    {
        rigid2d.velocity = new Vector2((pow.x + pow_tate.x) * -70, dashpow * (1 + allstatics.jetpow));
        float x = CrossPlatformInputManager.GetAxis("horizontal");
        float y = CrossPlatformInputManager.GetAxis("vertical");

        pow = Vector2.right * x * Time.deltaTime;
        pow_tate = Vector2.up * y * Time.deltaTime;
        if (CrossPlatformInputManager.GetButtonDown("Jump"))
        {
            animator.SetBool("fall", true);
        }
        else if (CrossPlatformInputManager.GetButtonUp("Jump"))
        {
            animator.SetBool("fall", false);
        }
    }


    void Hober()
    {
        rigid2d.velocity = (pow * 10 + pow_tate) * speed * -0.01f;
    }

    /// <summary>
    /// A fixed push of -80 times the drag power, times 1 + jetpow. With jetpow 0, a drag power of
    /// (-1, -4) gives (80, 320).
    /// </summary>
    void Hober2()
    {
        rigid2d.velocity = ((pow + pow_tate * 2) * -80) * (1 + allstatics.jetpow);
    }
    //限界突破の処理
    void LimitBreak()
    {
        // Called from Update here, so Time.deltaTime is the frame time and the gauge loses 0.1 per
        // second.
        allstatics.hpspeed -= Time.deltaTime * 0.1f;
        pastspeeed += Time.deltaTime;
    }
    //限界突破中のジャンプ
    void LBJump()
    {
        //下がった角度を常に０にすることにより途中でとまらない問題回避
        if (pow_tate.y >= 0)
        {
            pow.x = 0f;
            pow_tate.y = 0f;
            animator.SetBool("jumpreset", false);
            animator.SetBool("jumpset", false);
            animator.SetBool("jumpnow", false);
            animator.SetBool("jumpstop", false);
        }
        //上空へ飛んでいく処理
        rigid2d.velocity = ((pow + pow_tate * 2) * speed * -1 * 1.5f);
    }
    //限界突破の終了時
    void LBfinish()
    {
        animator.SetBool("limitbreak", false);
        allstatics.LB = 0;
        // Divides the shared combo by ten, and clears the timer so Update does not call this again
        // on the next frame.
        allstatics.combo /= 10;
        pastspeeed = 0;
    }
    //コインの取得時の処理
    void CoinAct(Collider2D c)
    {
        // Returns the coin to the pool and plays the sound. The caller then applies the coin's
        // value.
        ObjectPool.instance.ReleaseGameObject(c.gameObject);
        coinSE.PlayOneShot(coinSE.clip);
    }


    void OnCollisionEnter2D(Collision2D c)
    {
        if (c.gameObject.tag == "enemy")
        {
            butukariSE.PlayOneShot(butukariSE.clip);

        }
    }


    /*
     *      !!!コリジョンでは出来ない処理!!!
     * もし下記の処理をコリジョンで行なおうとしてしまうと
     * 死ぬ直前まで踏みつけを検知してダメージが判定されてしまう
     */
    void OnTriggerEnter2D(Collider2D c)
    {
        // Read before the ground flags change, so the damage checks use the state at the moment of
        // contact.
        AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        //設置物を検知してジャンプ状態の解除
        if (c.gameObject.tag == "zimen")
        {
            animator.SetBool("jumpreset", true);
            animator.SetBool("jumpset", false);
            animator.SetBool("jumpnow", false);
            animator.SetBool("jumpstop", false);
            animator.SetBool("fall", false);
        }
        
        // The player can be hit in the stand, jumpset, jump_now, jump and fall states. The dash
        // and damage states are not listed, so hits there are ignored.
        if (stateInfo.IsName("Base Layer.fall") 
            || stateInfo.IsName("Base Layer.jump") 
            || stateInfo.IsName("Base Layer.jump")
            || stateInfo.IsName("Base Layer.jumpset")
            || stateInfo.IsName("Base Layer.jump_now")
            || stateInfo.IsName("Base Layer.stand"))
        {
            //検知対象がエネミー弾ならばエネミーは弾を破壊しつつ、このオブジェクトにダメージモーション
            if (hitact <= 0&&allstatics.LB<1)
            {
                // Reached only with hitact at 0 or less and LB below 1. A hit sets hitact to 1 and
                // blocks further damage until hitact is brought back down, and limit break makes
                // the player immune.
                if (c.gameObject.tag == "enemybullet")
                {
                    dame += 0.04f;
                    allstatics.camshake++;
                    // Each hit costs 0.32 of hpspeed. From 0.5 one hit leaves 0.18, and a second
                    // hit gives -0.14, which makes Update reset LB and seter.
                    allstatics.hpspeed -= 0.32f;
                    animator.SetBool("fall", false);
                    animator.SetBool("damage", true);
                    pokanSE.PlayOneShot(pokanSE.clip);
                    allstatics.combo = 0;
                    allstatics.ctime = 0;
                    hitact = 1;
                    ObjectPool.instance.ReleaseGameObject(c.gameObject);
                }
                else if (c.gameObject.tag == "notgard")
                {
                    // notgard applies the same damage, but the object is not released to the pool,
                    // so it stays in play.
                    dame += 0.04f;
                    allstatics.camshake++;
                    allstatics.hpspeed -= 0.32f;
                    animator.SetBool("fall", false);
                    animator.SetBool("damage", true);
                    pokanSE.PlayOneShot(pokanSE.clip);
                    allstatics.combo = 0;
                    allstatics.ctime = 0;
                    hitact = 1;
                }
                else if (c.gameObject.tag == "enemy")
                {
                    butukariSE.PlayOneShot(butukariSE.clip);

                }
            }
        }
        //ダッシュアイテムを取得ならばダッシュ状態に移行
        if (c.gameObject.tag == "item_dash")
        {
            animator.SetBool("dash", true);
            animator.SetBool("fall", false);
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
        }
        
    }
      
    

    void OnTriggerStay2D(Collider2D c)
    {
        // Pickups for metal_b, metal_s and metal_g follow one table. With denchi, timegage gains
        // 1, 2 or 3 and coins come only with xcoin. Otherwise, with charger outside limit break,
        // hpspeed gains 0.03, 0.05 or 0.07, again with coins only with xcoin. In all other cases
        // coins are 1, 3 or 5, doubled by xcoin.
        AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        //各カテゴリによって取得量が代わり、アイテムによって変動倍率が掛かる
        if (c.gameObject.tag == "metal_b")
        {
            CoinAct(c);
            // denchi takes priority over charger when both are set.
            if (allstatics.denchi)
            {
                allstatics.timegage += 1;
                if (allstatics.xcoin)
                {
                    allstatics.coin += 1;
                }
            }
            else if (allstatics.charger && allstatics.LB <= 0)
            {
                allstatics.hpspeed += 0.03f;
                if (allstatics.xcoin)
                {
                    allstatics.coin += 1;
                }
            }
            else
            {
                if (allstatics.xcoin)
                {
                    allstatics.coin += 2;
                }
                else
                {
                    allstatics.coin += 1;
                }
            }
        }
        else if (c.gameObject.tag == "metal_s")
        {
            CoinAct(c);
            if (allstatics.denchi)
            {
                allstatics.timegage += 2;
                if (allstatics.xcoin)
                {
                    allstatics.coin += 3;
                }
            }
            else if (allstatics.charger && allstatics.LB <= 0)
            {
                allstatics.hpspeed += 0.05f;
                if (allstatics.xcoin)
                {
                    allstatics.coin += 3;
                }
            }
            else
            {
                if (allstatics.xcoin)
                {
                    allstatics.coin += 6;
                }
                else
                {
                    allstatics.coin += 3;
                }
            }
        }
        else if (c.gameObject.tag == "metal_g")
        {
            CoinAct(c);
            if (allstatics.denchi)
            {
                allstatics.timegage += 3;
                if (allstatics.xcoin)
                {
                    allstatics.coin += 5;
                }
            }
            else if (allstatics.charger && allstatics.LB <= 0)
            {
                allstatics.hpspeed += 0.07f;
                if (allstatics.xcoin)
                {
                    allstatics.coin += 5;
                }
            }
            else
            {
                if (allstatics.xcoin)
                {
                    allstatics.coin += 10;
                }
                else
                {
                    allstatics.coin += 5;
                }
            }
        }
        //検知物が特定のエネミー弾ならば実行
        if (c.gameObject.tag == "eneball")
        {
            // An eneball sets timegage to elcpoint rather than adding to it, so the gauge lands on
            // that level whether it was above or below.
            eneSE.PlayOneShot(eneSE.clip);
            allstatics.timegage = allstatics.elcpoint;
            ObjectPool.instance.GetGameObject(elecefect, transform.position, transform.rotation);
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
        }
    }


    /// <summary>
    /// Uses Exit so death happens when the character leaves the destroy area; the pooled object is
    /// released here at once, so the timegage check in Update does not spawn a second death effect.
    /// </summary>
    void OnTriggerExit2D(Collider2D c)
    {
        //デリーとに接触で死亡
        if (c.gameObject.tag == "destroyarea")
        {
            allstatics.hpspeed = 0;
            allstatics.timegage = 0;
            allstatics.LB = 0;
            ObjectPool.instance.GetGameObject(deleter, transform.position, transform.rotation);
            ObjectPool.instance.ReleaseGameObject(gameObject);
        }
    }

    void AnimationReset()
    {
        animator.SetBool("jumpreset", false);
    }
    void DashStoper()
    {
        animator.SetBool("dash", false);
        Hober2();
    }
    void JumpStoper()
    {
        animator.SetBool("jumpstop", true);
        Hober2();
    }

    void DamageBreak()
    {
        animator.SetBool("damage", false);
        allstatics.camshake = 0;
    }

    void CamShakeStoper()
    {
        allstatics.camshake = 0;
    }

    //プレイヤーの移動の制限
    void Movelimit()
    {
        // Same clamp as in player: the full width, the top edge, and one screen height below the
        // bottom.
        Vector2 min = Camera.main.ViewportToWorldPoint(new Vector2(0, -1));
        Vector2 max = Camera.main.ViewportToWorldPoint(new Vector2(1, 1));
        Vector2 pos = transform.position;          //プレイヤーの座標取得

        pos.x = Mathf.Clamp(pos.x, min.x, max.x);   //2次元データからx情報取得
        pos.y = Mathf.Clamp(pos.y, min.y, max.y);

        transform.position = pos;
    }
    //アップサイド用のゲージの動きの処理（徐々に上がっていく）
    void GageMortion()
    {
        if (allstatics.hpspeed > 0 && allstatics.hpspeed < 0.303f)
        {
            allstatics.hpspeed += 0.0002f;
        }
        else if (allstatics.hpspeed > 0.632f)
        {
            allstatics.hpspeed -= 0.001f;
        }
        else if (allstatics.hpspeed <= 0)
        {
            allstatics.hpspeed = 0;
        }
    }
    //ダウンサイド用のゲージの動きの処理（徐々に下がっていく）
    void GageMortion2()
    {
        // Called each Update in the jump, damage and fall states outside limit break. Normally
        // timegage drops 2 per second, so 20 lasts ten seconds. While charging, it rises 20 per
        // second instead and dame is reset.
        if (allstatics.LB <= 0 && !allstatics.charging)
        {
            allstatics.timegage -= 2 * Time.deltaTime;
        }
        else if (allstatics.charging)
        {
            // Charging stops once timegage reaches or passes elcpoint.
            if (allstatics.timegage >= allstatics.elcpoint)
            {
                allstatics.charging = false;
            }
            dame = 0;
            allstatics.timegage += 20 * Time.deltaTime;
        }
    }
}
