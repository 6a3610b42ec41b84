/*
 * Tests player2 by forcing animator states with Play and setting allstatics fields directly, then
 * running frames and checking velocities, gauges, flags and pooled effects. The constructor
 * registers a game scene with the system object, the camera and the player. LoadPlayer loads that
 * scene and caches the player's components. Touch sends trigger messages by hand, Pull holds Jump
 * with set axes and then releases it, and Active counts live copies in ObjectPool. A state must be
 * forced with Play before the frame that reads it.
 */
using System.Linq;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>player2 driven from its animator state, with the run set-up and the camera of the game scene.</summary>
public class PlayerTests : EngineTest
{
    /// <summary>
    /// The scene builder reassigns these on every load, so LoadPlayer reads the components again
    /// after each load.
    /// </summary>
    GameObject player, deathEffect, aura, energyEffect;
    Animator animator;
    Rigidbody2D body;
    AudioSource sound;

    public PlayerTests()
    {
        // The prefabs exist once per test; the pool names their copies prefab name plus "(Clone)",
        // which is what Active counts.
        deathEffect = Engine.Prefab("player_delete");
        aura = Engine.Prefab("LBbaria");
        energyEffect = Engine.Prefab("elec");
        Engine.Scene("game", () =>
        {
            Make("system", typeof(static_reset), typeof(kasa_ste), typeof(allstatics));
            var camera = Make("Main Camera", typeof(Camera), typeof(camerasys));
            camera.tag = "MainCamera";
            player = Make("player", typeof(Animator), typeof(Rigidbody2D), typeof(AudioSource), typeof(player2));
            camera.GetComponent<camerasys>().player = player;
            var script = player.GetComponent<player2>();
            // All four sounds share one AudioSource, so sound.played counts every sound the player
            // makes: 5 after the five pickups in the coin test.
            script.coinSE = script.eneSE = script.pokanSE = script.butukariSE = player.GetComponent<AudioSource>();
            script.coss = new RuntimeAnimatorController[5];
            script.deleter = deathEffect;
            script.Lbaria = aura;
            script.elecefect = energyEffect;
            script.kokokara = new Vector3(0, 2, 0);
        });
    }

    /// <summary>Loads the game scene with equipment eq_num and runs its first frame, the player standing.</summary>
    void LoadPlayer(int equipment)
    {
        // eq_num is set before the load, because the fling strength depends on the equipment:
        // jetpow is 0.2 for 1 and 1 for 4.
        allstatics.eq_num = equipment;
        // The menu's framerate script set this before the game scene was loaded.
        Application.targetFrameRate = 60;
        Application.LoadLevel("game");
        animator = player.GetComponent<Animator>();
        body = player.GetComponent<Rigidbody2D>();
        sound = player.GetComponent<AudioSource>();
        // The player starts each test in "stand".
        animator.Play("stand");
        Engine.Frame();
    }

    /// <summary>A tagged object touching the player: message is the trigger message the engine sends.</summary>
    GameObject Touch(string tag, string message)
    {
        var other = Make(tag, typeof(Collider2D));
        other.tag = tag;
        // The message goes straight to the player instead of through physics; the collider's
        // object carries the tag that the player checks.
        player.SendMessage(message, other.GetComponent<Collider2D>());
        return other;
    }

    /// <summary>Copies of a prefab that the pool holds active.</summary>
    static int Active(GameObject prefab) =>
        ObjectPool.instance.transform.Cast<Transform>().Count(t => t.name == prefab.name + "(Clone)" && t.gameObject.activeInHierarchy);

    /// <summary>Holds Jump in "jumpset" dragging by (x, y) for a few frames of dt, then lets go.</summary>
    void Pull(float x, float y, float dt = 1f / 60f)
    {
        CrossPlatformInputManager.SetButtonDown("Jump");
        CrossPlatformInputManager.SetAxis("horizontal", x);
        CrossPlatformInputManager.SetAxis("vertical", y);
        // The drag runs for 0.1 s in steps of dt; the two fling tests pass only if the result is
        // the same at 1/60 s and at 1/30 s.
        Engine.Run(0.1f, dt);
        Release("Jump");
    }

    [Fact]
    public void PullingDownAndLettingGoFlingsThePlayerUpAgainstThePull()
    {
        LoadPlayer(1);
        CrossPlatformInputManager.SetButtonDown("Jump");
        Engine.Frame();
        Assert.True(animator.GetBool("jumpset"));

        animator.Play("jumpset");
        Pull(0.5f, -1f);
        Assert.True(animator.GetBool("jumpnow"));
        // Worked: x = -0.5/60*200*0.8*1.2 = -1.6 and y = 2/60*200*0.96 - 0.1962 = 6.4 - 0.1962 =
        // 6.2038.
        Engine.Frame(0.02f);
        // The pull is the drag per 1/60 s: (0.5, -1) / 60; speed 200, 0.8 outside limit break, 1 + jetpow 0.2;
        // then one fixed step of gravity.
        Assert.Equal(-0.5f / 60 * 200 * 0.8f * 1.2f, body.velocity.x, 4);
        Assert.Equal(2f / 60 * 200 * 0.8f * 1.2f - 9.81f * 0.02f, body.velocity.y, 4);
        // The same pull at 30 frames a second flings the same.
        animator.Play("jumpset");
        Pull(0.5f, -1f, 1 / 30f);
        Engine.Frame(0.02f);
        Assert.Equal(2f / 60 * 200 * 0.8f * 1.2f - 9.81f * 0.02f, body.velocity.y, 4);

        animator.Play("jump");
        Engine.Run(1f);
        Assert.True(player.transform.position.y > 4);
        // After a second of flight the gauge reads 113, within 0.1.
        Assert.Equal(115f - 2f, allstatics.timegage, 1);
        // Charging refills the gauge up to elcpoint, then stops and the gauge drains again.
        allstatics.charging = true;
        // Within a second, charging clears itself and leaves the gauge between 113.4 and 115.
        Engine.Run(1f);
        Assert.False(allstatics.charging);
        Assert.InRange(allstatics.timegage, 113.4f, 115f);
    }

    [Fact]
    public void AFullGaugeGivesTenSecondsOfLimitBreakThenATenthOfTheCombo()
    {
        LoadPlayer(0);
        animator.Play("jump");
        // A full hpspeed of 1 with combo 45 starts limit break in one frame, with one aura live.
        allstatics.hpspeed = 1;
        allstatics.combo = 45;
        Engine.Frame();
        Assert.Equal(1, allstatics.LB);
        Assert.Equal(1, Active(aura));
        float time = allstatics.timegage;
        Engine.Run(9.9f);
        Assert.Equal(1, allstatics.LB);
        Assert.Equal(1, Active(aura));
        // The time gauge is frozen during limit break; by 10.1 s it has ended and the combo is cut
        // to a tenth, 45 to 4.5.
        Assert.Equal(time, allstatics.timegage);
        Engine.Run(0.2f);
        Assert.Equal(0, allstatics.LB);
        Assert.Equal(4.5f, allstatics.combo);
    }

    [Fact]
    public void InLimitBreakTheFlingIsStrongerAndAnUpwardPullIsDropped()
    {
        LoadPlayer(4);
        allstatics.hpspeed = 1;
        animator.Play("jumpset");
        Pull(-0.3f, -0.6f);
        Engine.Frame(0.02f);
        // 1.5 in limit break, 1 + jetpow 1 for this equipment.
        Assert.Equal(0.3f / 60 * 200 * 1.5f * 2, body.velocity.x, 4);
        Assert.Equal(1.2f / 60 * 200 * 1.5f * 2 - 9.81f * 0.02f, body.velocity.y, 4);

        body.velocity = Vector2.zero;
        Pull(0.4f, 0.5f);
        Engine.Frame(0.02f);
        // An upward pull gives no fling: only one step of gravity, -0.1962, and both jump flags
        // are cleared.
        Assert.Equal(0f, body.velocity.x);
        Assert.Equal(-9.81f * 0.02f, body.velocity.y, 4);
        Assert.False(animator.GetBool("jumpset") || animator.GetBool("jumpnow"));
    }

    [Fact]
    public void AHitCostsGaugeAndComboOnlyOutsideLimitBreakAndDash()
    {
        LoadPlayer(0);
        allstatics.hpspeed = 1;
        allstatics.combo = 12;
        animator.Play("jump");
        Engine.Frame();
        GameObject bullet = Touch("enemybullet", "OnTriggerEnter2D");
        // At hpspeed 1, in limit break, the bullet stays active and causes no damage.
        Assert.True(bullet.activeInHierarchy);
        Assert.False(animator.GetBool("damage"));

        allstatics.hpspeed = 0;
        Engine.Frame();
        Assert.Equal(0, allstatics.LB);
        allstatics.hpspeed = 0.5f;
        GameObject dashItem = Touch("item_dash", "OnTriggerEnter2D");
        Assert.True(animator.GetBool("dash") && !dashItem.activeInHierarchy);
        animator.Play("dash");
        // During dash the same bullet causes no damage.
        player.SendMessage("OnTriggerEnter2D", bullet.GetComponent<Collider2D>());
        Assert.False(animator.GetBool("damage"));

        Touch("zimen", "OnTriggerEnter2D");
        // Touching "zimen" raises jumpreset.
        Assert.True(animator.GetBool("jumpreset"));
        animator.Play("jump");
        allstatics.combo = 12;
        float gauge = allstatics.hpspeed;
        player.SendMessage("OnTriggerEnter2D", bullet.GetComponent<Collider2D>());
        // Outside both, a hit takes 0.32 from hpspeed (0.5 to 0.18), zeroes the combo, deactivates
        // the bullet and plays one sound.
        Assert.Equal(gauge - 0.32f, allstatics.hpspeed, 4);
        Assert.True(animator.GetBool("damage"));
        Assert.Equal(0f, allstatics.combo);
        Assert.False(bullet.activeInHierarchy);
        Assert.Single(sound.played);
    }

    [Fact]
    public void CoinsGiveCoinsTimeOrGaugeByEquipmentAndAnEnergyBallRefillsTime()
    {
        LoadPlayer(0);
        allstatics.xcoin = true;
        GameObject coin = Touch("metal_g", "OnTriggerStay2D");
        // With xcoin a gold coin gives 10 coins and is deactivated.
        Assert.Equal(10, allstatics.coin);
        Assert.False(coin.activeInHierarchy);

        allstatics.xcoin = false;
        allstatics.denchi = true;
        allstatics.timegage = 50;
        Touch("metal_s", "OnTriggerStay2D");
        // With denchi a silver coin adds 2 to the time gauge, 50 to 52, and gives no coins.
        Assert.Equal((52f, 10), (allstatics.timegage, allstatics.coin));

        allstatics.denchi = false;
        allstatics.charger = true;
        allstatics.hpspeed = 0.5f;
        Touch("metal_b", "OnTriggerStay2D");
        // With charger a bronze coin adds 0.03 to hpspeed; in limit break a gold coin gives 5
        // coins and no gauge.
        Assert.Equal((0.53f, 10), (allstatics.hpspeed, allstatics.coin));
        allstatics.LB = 1;
        Touch("metal_g", "OnTriggerStay2D");
        Assert.Equal((0.53f, 15), (allstatics.hpspeed, allstatics.coin));

        GameObject ball = Touch("eneball", "OnTriggerStay2D");
        // An energy ball refills the time gauge to 100 and shows one elec effect.
        Assert.Equal(100f, allstatics.timegage);
        Assert.False(ball.activeInHierarchy);
        Assert.Equal(1, Active(energyEffect));
        Assert.Equal(5, sound.played.Count);
    }

    [Fact]
    public void TheRunEndsWhenThePlayerLeavesTheAreaOrTheTimeRunsOut()
    {
        LoadPlayer(0);
        Touch("destroyarea", "OnTriggerExit2D");
        // Leaving the destroy area zeroes both gauges and shows the death effect; the player is
        // inactive by the next frame.
        Assert.Equal((0f, 0f), (allstatics.timegage, allstatics.hpspeed));
        Assert.Equal(1, Active(deathEffect));
        Engine.Frame();
        Assert.False(player.activeInHierarchy);

        LoadPlayer(0);
        animator.Play("fall");
        // In "fall", a gauge of 0.03 runs out within one frame and ends at exactly 0.
        allstatics.timegage = 0.03f;
        Engine.Frame();
        Assert.Equal(0f, allstatics.timegage);
        Assert.False(player.activeInHierarchy);
        Assert.Equal(1, Active(deathEffect));
    }

    [Fact]
    public void TheOlderPlayerRunsItsJumpToo()
    {
        // The older player script is built directly, with no game scene, so only a camera and its
        // limiter are needed.
        Engine.Build(() =>
        {
            Make("Main Camera", typeof(Camera)).tag = "MainCamera";
            player = Make("old player", typeof(Animator), typeof(Rigidbody2D), typeof(player));
            player.GetComponent<player>().limiter = new GameObject("limiter");
        });
        player.GetComponent<Animator>().Play("jumpset");
        allstatics.hpspeed = 0.5f;
        Pull(0f, -1f);
        Engine.Frame(0.02f);
        float fling = player.GetComponent<Rigidbody2D>().velocity.y;
        // The fling only has to exceed 6, but the second pull at 30 frames a second must match it
        // to four places.
        Assert.True(fling > 6);
        // The same pull at 30 frames a second flings the same.
        Pull(0f, -1f, 1 / 30f);
        Engine.Frame(0.02f);
        Assert.Equal(fling, player.GetComponent<Rigidbody2D>().velocity.y, 4);
    }
}
