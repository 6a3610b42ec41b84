/*
 * Drives a drag-to-launch player. Update reads the current Animator state and the jump input,
 * moves the animator bools on, samples drag power and raises one-shot flags. FixedUpdate then uses
 * each flag once to set the Rigidbody2D velocity. Launch strength scales with the shared
 * allstatics.hpspeed gauge. While airborne the gauge drifts toward a middle band, and at 1 or more
 * it switches the animator into limit break, where it drains. Trigger callbacks reset the jump
 * state on ground contact, apply bullet damage that cuts the gauge and the combo, start dashes
 * from items and add coins.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class player : MonoBehaviour
{
    public float speed;                //移動速度
    Animator animator;               //animatorのインスタンスをSC内で使用する事を理解
    public Vector2 pow;   //タラチン用動作検知用の変数
    public Vector2 pow_tate;   //タラチン用動作検知用の変数
    public float taka;          //１周目での敵ジャンプ着地判定用
    public AudioSource coinSE;
    public AudioSource pokanSE;
    public AudioSource butukariSE;
    public float hitact;
    public float dashpow;
    public int itemact;
    Rigidbody2D rigid2d;//剛体
    /// <summary>
    /// Update sets these flags and FixedUpdate clears each one after its physics call runs. Input
    /// seen in a frame therefore becomes one velocity change in the next physics step, and several
    /// Update frames before one step still give a single call. A flag set while timeScale is not 1
    /// stays pending until normal speed returns.
    /// </summary>
    bool jump, dash, limitbreak, lbjump;             //Jump更新にまたがらない処理にいつでも実行できるように処理を見張る変数
    float pastspeeed;
    public GameObject limiter;
    /* ↓ここから↓アニメーション制作途中にJumpSpeedの変動処理が悲鳴を上げたので
     * 処理をFixedUpdateにまたがらないようにjumpをtrueにしておき
     * 処理が安定しない関数をFixedUpdateの中に入れることによって処理を再現し
     * その後、falseに戻す処理は解放する*/

    /*------------------------------------------------------------------*/
    // Use this for initialization
    void Start()
    {
        animator = GetComponent(typeof(Animator)) as Animator;
        rigid2d = GetComponent<Rigidbody2D>();
        // Overrides any inspector value. Jump and LBJump use it as the launch scale.
        speed = 200.0f;
        hitact = 0;
        limiter.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Reactivated every frame, so anything that turns limiter off only holds until the next
        // Update.
        limiter.SetActive(true);
        // Input and gauge logic run only at normal speed. At any other timeScale, such as 0, the
        // whole block is skipped, and FixedUpdate skips its flags as well.
        if (Time.timeScale == 1)
        {
            // Publishes a whole-number height. For example y = -2.1 gives Floor(2.2) = 2.
            allstatics.takasa = Mathf.Floor(transform.position.y + 4.3f);
            //アニメーションのデータを１フレームごとにからインスタンス
            AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);



            /*------------------------------------------------------------------*/
            //ここから丸ごとアニメーション制作中にVelocityの数値を動的に扱いたくなったので実装した処理



            /*TITE３段ジャンプの移行*/
            //タッチしてから実行
            if (stateInfo.IsName("Base Layer.stand"))
            {
                // The stand state starts the crouch when Space is released or the Jump button is
                // pressed.
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonDown("Jump"))
                {
                    animator.SetBool("jumpset", true);
                }
            }

            //jump用のクラウチングの移行
            if (stateInfo.IsName("Base Layer.jumpset"))
            {
                //タッチしている間実行
                if (Input.GetKey(KeyCode.Space) || CrossPlatformInputManager.GetButton("Jump"))
                {
                    // Resampled every frame while the button is held, so the power used is the
                    // sample from the last held frame.
                    JumpPower();
                }

                //処理終了時に実行
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonUp("Jump"))
                {
                    animator.SetBool("jumpnow", true);
                    // Only raises a flag. The launch itself happens in the next FixedUpdate
                    // through Jump.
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
            if (stateInfo.IsName("Base Layer.jump"))
            {
                // Gauge drift runs once per Update frame while in the jump or fall state, so its
                // rate depends on the frame rate.
                GageMortion();
                if (Input.GetKeyDown(KeyCode.Space) || CrossPlatformInputManager.GetButtonDown("Jump"))
                {
                    // Pressing during the rise sets fall and releasing clears it, so fall follows
                    // the button while in this state.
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
                GageMortion();

                if (Input.GetKey(KeyCode.Space) || CrossPlatformInputManager.GetButton("Jump"))
                {
                    // A held button in the fall state aims again, and releasing it launches again
                    // through Jump, which allows repeated mid-air launches.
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
                // Set every frame in the dash state, so DashMove runs on each physics step that
                // follows an Update in this state.
                dash = true;
            }




            // Clamps the position every frame at normal speed, after the state handlers and
            // whatever the state.
            Movelimit();

            //リミットブレイク
            if (stateInfo.IsName("Base Layer.limitbreak"))
            {
                limitbreak = true;
                if (Input.GetKeyDown(KeyCode.Space) || CrossPlatformInputManager.GetButton("Jump"))
                {
                    animator.SetBool("fall", true);
                    // Drag is sampled here and the release sets lbjump, so limit-break launches
                    // use the fixed doubling in LBJump instead of the gauge scale.
                    JumpPower();
                }
                if (Input.GetKeyUp(KeyCode.Space) || CrossPlatformInputManager.GetButtonUp("Jump"))
                {
                    animator.SetBool("fall", false);
                    lbjump = true;
                }
            }

            // Checked every frame, so while hpspeed stays at 1 or more, pastspeeed keeps being
            // reset and limitbreak stays set. Once LimitBreak drains the gauge below 1, the reset
            // stops and pastspeeed can grow.
            if (allstatics.hpspeed >= 1)
            {
                allstatics.LB = 1;
                pastspeeed = 0;
                animator.SetBool("limitbreak", true);
            }

        }

    }

    void FixedUpdate()
    {
        if (Time.timeScale == 1)
        {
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

        // The stored power is the drag per 1/60 s, as in player2, so it depends only on how far the
        // finger moved and not on the frame time.
        pow = Vector2.right * x / 60;
        pow_tate = Vector2.up * y / 60;
    }

    /// <summary>
    /// Launches opposite to the drag, with velocity = -(pow + 2 * pow_tate) * speed * hpspeed /
    /// 0.5. For example pow = (-1, 0), pow_tate = (0, -2), speed 200 and hpspeed 0.5 give (-1, -4)
    /// * -200 = (200, 800), so a down-left drag flings the player up-right. An hpspeed of 0.25
    /// halves that.
    /// </summary>
    void Jump()
    {
        //下がった角度を常に０にすることにより途中でとまらない問題回避
        if (pow_tate.y >= 0)
        {
            // An upward or level drag zeroes the only components JumpPower and DashMove ever set.
            // The velocity below then becomes zero and the jump bools are cleared instead of a
            // launch happening.
            pow.x = 0f;
            pow_tate.y = 0f;
            animator.SetBool("jumpreset", false);
            animator.SetBool("jumpset", false);
            animator.SetBool("jumpnow", false);
            animator.SetBool("jumpstop", false);
        }
        //上空へ飛んでいく処理
        rigid2d.velocity = ((pow + pow_tate * 2) * speed * -1) * (allstatics.hpspeed / 0.5f);
    }

    /// <summary>
    /// Applies the power sampled on the previous step to x (times -70) and a fixed vertical dashpow
    /// scaled by hpspeed / 0.5, then samples the stick again for the next step. Inside FixedUpdate,
    /// Time.deltaTime is the fixed step, so with a 0.02 s step an axis of 50 gives pow.x = 1 and a
    /// next x velocity of -70.
    /// </summary>
    void DashMove()//左右の移動のみ実行
    {
        rigid2d.velocity = new Vector2((pow.x + pow_tate.x) * -70 , dashpow * (allstatics.hpspeed / 0.5f));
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
        rigid2d.velocity = (pow * 10 + pow_tate) * speed * -0.01f * (allstatics.hpspeed / 0.5f);
    }

    /// <summary>
    /// A fixed push of -80 times the drag power, with no speed or gauge scaling. A drag power of
    /// (-1, -4) gives (80, 320).
    /// </summary>
    void Hober2()
    {
        rigid2d.velocity = ((pow + pow_tate * 2) * -80) ;
    }

    /// <summary>
    /// Called from FixedUpdate, where Time.deltaTime is the fixed step. The gauge loses 0.03 per
    /// second of game time, and pastspeeed counts those seconds.
    /// </summary>
    void LimitBreak()
    {
        allstatics.hpspeed -= Time.deltaTime * 0.03f;
        pastspeeed += Time.deltaTime;
    }

    /// <summary>
    /// Same aim and upward-drag reset as Jump, but scaled by a fixed 2 instead of hpspeed / 0.5. A
    /// drag power of (-1, -4) with speed 200 gives (400, 1600).
    /// </summary>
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
        rigid2d.velocity = ((pow + pow_tate * 2) * speed * -1)*2;
    }

    /// <summary>
    /// Ends limit break by clearing the animator bool and LB, and divides the shared combo by
    /// three.
    /// </summary>
    void LBfinish()
    {
        animator.SetBool("limitbreak", false);
        allstatics.LB = 0;
        allstatics.combo /= 3;
    }


    /// <summary>
    /// Plays the bump sound on solid contact with enemies. Damage comes only through triggers.
    /// </summary>
    void OnCollisionEnter2D(Collision2D c)
    {
        if (c.gameObject.tag == "enemy")
        {
            butukariSE.PlayOneShot(butukariSE.clip);

        }
    }



    void OnTriggerEnter2D(Collider2D c)
    {
        // Read before the ground flags below are set, so the damage check uses the state the
        // animator was in when the contact began.
        AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        //設置物を検知してジャンプ状態の解除
        if (c.gameObject.tag == "zimen")
        {
            // Sets jumpreset and clears every other jump bool. AnimationReset clears jumpreset
            // again.
            animator.SetBool("jumpreset", true);
            animator.SetBool("jumpset", false);
            animator.SetBool("jumpnow", false);
            animator.SetBool("jumpstop", false);
            animator.SetBool("fall", false);
        }
        // Bullets only hurt in the jump and fall states, and only while hitact is zero or less. A
        // hit sets hitact to 1, so further hits are ignored until hitact is brought back down.
        if (stateInfo.IsName("Base Layer.fall") || stateInfo.IsName("Base Layer.jump"))
        {
            //検知対象がエネミー弾ならばエネミーは弾を破壊しつつ、このオブジェクトにダメージモーション
            if (hitact <= 0)
            {
                if (c.gameObject.tag == "enemybullet")
                {
                    allstatics.camshake++;
                    // One bullet removes 0.1 from the gauge and zeroes combo and ctime. For
                    // example hpspeed 0.45 becomes 0.35, which lowers the next Jump to 0.7 times
                    // its strength at 0.5.
                    allstatics.hpspeed -= 0.1f;
                    animator.SetBool("fall", false);
                    animator.SetBool("damage", true);
                    pokanSE.PlayOneShot(pokanSE.clip);
                    allstatics.combo = 0;
                    allstatics.ctime = 0;
                    hitact = 1;
                    // The bullet goes back to the shared pool instead of being destroyed.
                    ObjectPool.instance.ReleaseGameObject(c.gameObject);
                }
                else if (c.gameObject.tag == "enemy")
                {
                    butukariSE.PlayOneShot(butukariSE.clip);

                }
            }
        }

        // Dash items work in any state and switch the animator to dash.
        if (c.gameObject.tag == "item_dash")
        {
            animator.SetBool("dash", true);
            animator.SetBool("fall", false);
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
        }
    }


    /// <summary>
    /// Coins are collected while overlapping, and each tag adds a fixed amount of 1, 5 or 10.
    /// </summary>
    void OnTriggerStay2D(Collider2D c)
    {
        AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        if (c.gameObject.tag == "metal_b")
        {
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
            allstatics.coin += 1;
            coinSE.PlayOneShot(coinSE.clip);
        }
        else if (c.gameObject.tag == "metal_s")
        {
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
            allstatics.coin += 5;
            coinSE.PlayOneShot(coinSE.clip);
        }
        else if (c.gameObject.tag == "metal_g")
        {
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
            allstatics.coin += 10;
            coinSE.PlayOneShot(coinSE.clip);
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


    void Movelimit()
    {
        // Viewport y -1 lies one screen height below the bottom edge. The player is kept within
        // the screen width and under the top edge, but may drop a full screen below the bottom.
        // For an orthographic view spanning y -5 to 5, the lower limit is -15.
        Vector2 min = Camera.main.ViewportToWorldPoint(new Vector2(0, -1));
        Vector2 max = Camera.main.ViewportToWorldPoint(new Vector2(1, 1));
        Vector2 pos = transform.position;          //プレイヤーの座標取得

        pos.x = Mathf.Clamp(pos.x, min.x, max.x);   //2次元データからx情報取得
        pos.y = Mathf.Clamp(pos.y, min.y, max.y);

        transform.position = pos;
    }

    /// <summary>
    /// Pulls the gauge toward the band 0.303 to 0.632 by a fixed step per Update frame, falling
    /// five times faster than it rises. From 0.7 it takes 68 frames at -0.001 to reach 0.632 or
    /// below.
    /// </summary>
    void GageMortion()
    {
        if (allstatics.hpspeed < 0.303f)
        {
            allstatics.hpspeed += 0.0002f;
        }
        else if(allstatics.hpspeed > 0.632f)
        {
            allstatics.hpspeed -= 0.001f;
        }
    }
}
