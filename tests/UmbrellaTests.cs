// Umbrella combat and pickups: what the umbrella, the barriers and the dash do on their contacts,
// the coins they drop, and the pickups drawn to the player.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit creates one instance per test, so the prefabs made in the constructor are new for each
/// test.
/// </summary>
public class UmbrellaTests : EngineTest
{
    readonly GameObject shot, breaking, ball;
    readonly GameObject[] coins;
    GameObject player, umbrella, enemy;

    public UmbrellaTests()
    {
        shot = Arena.Prefab("shot", "enemybullet", typeof(Rigidbody2D), typeof(enemybullet));
        breaking = Arena.Prefab("breaking", "Untagged", typeof(breaking));
        ball = Arena.Prefab("ball", "eneball", typeof(Rigidbody2D), typeof(eneball_act));
        // One coin prefab per tag: index 0 is metal_b, 1 is metal_s and 2 is metal_g. Each
        // prefab's name equals its tag.
        coins = new[] { "metal_b", "metal_s", "metal_g" }.Select(tag => Arena.Prefab(tag, tag, typeof(Rigidbody2D), typeof(metal_act))).ToArray();
    }

    /// <summary>The run set up for the equipment (static_reset, allstatics), the player and its umbrella.</summary>
    void Scene(int equipment)
    {
        allstatics.eq_num = equipment;
        Engine.Build(() =>
        {
            Make("system", typeof(kasa_ste), typeof(static_reset), typeof(allstatics));
            player = Arena.Thing("Player");
            // The umbrella carries both kasasys and itemAct, each wired to the prefabs above.
            umbrella = Arena.Thing("kasa", typeof(kasasys), typeof(itemAct));
            Arena.Set(umbrella.GetComponent<kasasys>(), ("breaking", breaking));
            Arena.Set(umbrella.GetComponent<itemAct>(), ("metal_b", coins[0]), ("metal_s", coins[1]), ("metal_g", coins[2]), ("eneball", ball));
            enemy = Arena.Thing("enemy");
        });
        Engine.Frame();
    }

    GameObject Shot() => Arena.Spawn(shot, 0, 1);

    [Fact]
    public void TheUmbrellaBlocksABulletHitsAnEnemyForScoreAndCoinsAndTheComboEndsWhenItsTimerRunsOut()
    {
        Scene(0);
        GameObject bullet = Shot();
        // Blocking a bullet deactivates it, shows one breaking effect, sets combo to 0.1 and adds
        // 0.015 time to 100, with the fourth tally value at 0.01.
        Arena.Touch(umbrella, bullet);
        Assert.Equal((false, 1), (bullet.activeInHierarchy, Arena.Live(breaking).Length));
        Assert.Equal((0f, 0.1f, 100.015f, 0.01f), Arena.Tally);
        // An enemy hit then gives score 101, combo 1.1 (plus 1), time 100.165 (plus 0.15) and
        // fourth value 0.06, and it drops three metal_b coins.
        Arena.Touch(umbrella, enemy);
        Assert.Equal((101f, 1.1f, 100.165f, 0.06f), Arena.Tally);
        Assert.Equal(3, Arena.Live(coins[0]).Length);
        // The combo holds through 4.9 s and is 0 by 5.1 s.
        Engine.Run(4.9f);
        Assert.Equal(1.1f, Arena.Tally.combo);
        Engine.Run(0.2f);
        Assert.Equal(0f, allstatics.combo);
    }

    [Fact]
    public void WithTheAdapterABlockGivesItsTimeAndTheUmbrellaRechargesOnlyWhileTheGaugeLasts()
    {
        // With equipment 9, the block sets time to 180.01. A second later time has risen by 0.5,
        // to 180.51, while the fourth value fell from 0.01 to 0.
        Scene(9);
        Arena.Touch(umbrella, Shot());
        Assert.Equal((0f, 0.1f, 180.01f, 0.01f), Arena.Tally);
        Engine.Run(1f);
        Assert.Equal((0f, 0.1f, 180.51f, 0f), Arena.Tally);
    }

    [Fact]
    public void AnEnemyHitScoresByComboAndLimitBreakAndItsTimeBonusUsesTheRaisedCombo()
    {
        Scene(0);
        (allstatics.combo, allstatics.LB) = (14, 1);
        Arena.Touch(umbrella, enemy);
        Assert.Equal((380f, 15f, 102.15f, 0.05f), Arena.Tally);
        Engine.Frame();
        // One frame after the hit, the umbrella's collider is disabled.
        Assert.False(umbrella.GetComponent<Collider2D>().enabled);
        // A full gauge doubles the combo once, not on every frame it stays full.
        allstatics.hpspeed = 1.2f;
        Engine.Run(1f);
        Assert.Equal(30f, allstatics.combo);
    }

    [Fact]
    public void EnemyCoinsFollowTheHeightAndARareHitDropsAnEnergyBall()
    {
        Scene(0);
        // Hits at heights on each side of 1800 and 2800; together the four drop 3 metal_b, 6
        // metal_s and 3 metal_g.
        foreach (float height in new[] { 1800f, 1801f, 2800f, 2801f })
        {
            allstatics.takasa = height;
            Arena.Send(umbrella, "OnTriggerEnter2D", enemy);
        }
        Assert.Equal(new[] { 3, 6, 3 }, coins.Select(c => Arena.Live(c).Length));
        allstatics.takasa = 0;
        // 400 hits at height 0, releasing the coins after each. Ball drops vary between runs, so
        // the test accepts 1 to 5 balls.
        for (int i = 0; i < 400; i++)
        {
            Arena.Touch(umbrella, enemy);
            foreach (var coin in Arena.Live(coins[0])) ObjectPool.instance.ReleaseGameObject(coin);
        }
        Assert.InRange(Arena.Live(ball).Length, 1, 5);
    }

    [Fact]
    public void TheLimitBreakBarrierFollowsThePlayerPaysCoinsByComboAndGoesWhenLimitBreakEnds()
    {
        Scene(0);
        GameObject prefab = Arena.Prefab("barrier", "Untagged", typeof(LBbaria));
        Arena.Set(prefab.GetComponent<LBbaria>(), ("breaking", breaking), ("metal_b", coins[0]), ("metal_s", coins[1]), ("metal_g", coins[2]));
        (allstatics.LB, allstatics.combo, allstatics.ctime) = (1, 25, 5);
        GameObject barrier = Arena.Spawn(prefab);
        player.transform.position = new Vector3(1, 2);
        Engine.Frame();
        // After one frame the barrier has taken the player's y of 2.
        Assert.Equal(2f, barrier.transform.position.y);
        Arena.Touch(barrier, enemy);
        // An enemy hit at combo 25 gives score 600, combo 26 and time 102.15, and it drops five
        // metal_b coins.
        Assert.Equal((600f, 26f, 102.15f, 0f), Arena.Tally);
        Assert.Equal(5, Arena.Live(coins[0]).Length);
        // A blocked bullet adds 0.2 combo here (26 to 26.2), twice the umbrella's 0.1.
        Arena.Touch(barrier, Shot());
        Assert.Equal(26.2f, Arena.Tally.combo);
        // Setting allstatics.LB back to 0 deactivates the barrier within a frame.
        allstatics.LB = 0;
        Engine.Frame();
        Assert.False(barrier.activeInHierarchy);
    }

    [Fact]
    public void TheSubBarrierFadesAndGoesAfterFiveBulletsAndDashKillsPayThreeCoinsOnlyUpTo300()
    {
        Scene(0);
        GameObject prefab = Arena.Prefab("subbarrier", "Untagged", typeof(SpriteRenderer), typeof(barias));
        Arena.Set(prefab.GetComponent<barias>(), ("breaking", breaking));
        GameObject barrier = Arena.Spawn(prefab);
        // The barrier dims with each bullet (blue at 0.6 after the second) and goes on the fifth.
        // Five blocks at 0.2 each leave combo at 1.
        for (int hit = 1; hit <= 5; hit++)
        {
            Arena.Touch(barrier, Shot());
            Engine.Frame();
            Assert.Equal(hit < 5, barrier.activeInHierarchy);
            if (hit == 2) Assert.Equal(0.6f, barrier.GetComponent<SpriteRenderer>().color.b, 3);
        }
        Assert.Equal(1f, Arena.Tally.combo);

        GameObject dash = Arena.Thing("Untagged", typeof(AudioSource), typeof(dash_effect));
        Arena.Set(dash.GetComponent<dash_effect>(), ("breaking", breaking), ("metal_b", coins[0]), ("metal_s", coins[1]), ("metal_g", coins[2]), ("burstSE", dash.GetComponent<AudioSource>()));
        // A dash kill at height 150 gives score 110, raises combo by 1 to 2 and drops three
        // metal_s.
        allstatics.takasa = 150;
        Arena.Touch(dash, enemy);
        Assert.Equal((110f, 2f, 3), (Arena.Tally.score, Arena.Tally.combo, Arena.Live(coins[1]).Length));
        // At 301 the dash drops no more coins: the three active metal coins in the pool are those
        // from 150, yet both kills play the burst sound.
        allstatics.takasa = 301;
        Arena.Touch(dash, enemy);
        Assert.Equal(3, ObjectPool.instance.transform.Cast<Transform>().Count(t => t.tag.StartsWith("metal") && t.gameObject.activeInHierarchy));
        Assert.Equal(2, dash.GetComponent<AudioSource>().played.Count);
    }

    [Fact]
    public void PickupsAreDrawnWhileInTheMagnetFieldAndTheDestroyAreaReleasesAllButFourTags()
    {
        Scene(0);
        GameObject field = Arena.Thing("magfield", typeof(magfield));
        GameObject coin = Arena.Spawn(coins[0], 3), energy = Arena.Spawn(ball, -3), gold = Arena.Spawn(coins[2], 0, 3);
        // Kinematic bodies, so gravity leaves them alone and just the magnet code moves them.
        coin.GetComponent<Rigidbody2D>().isKinematic = energy.GetComponent<Rigidbody2D>().isKinematic = gold.GetComponent<Rigidbody2D>().isKinematic = true;
        Engine.Frame();
        Arena.Touch(coin, field);
        Arena.Send(energy, "OnTriggerStay2D", field);
        // The field's own stay pulls a coin 10 units a second toward the player (1/6 in this frame) and stays put.
        Arena.Send(field, "OnTriggerStay2D", coin);
        Arena.Send(field, "OnTriggerStay2D", gold);
        Engine.Run(0.5f);
        // The coin goes from 3, minus 1/6 from the field's stay, minus 1.5 from half a second of
        // being drawn, to 1.33. The energy ball, drawn alone, moves 1.5 to -1.5. The gold coin,
        // pulled just by the field's stay, loses 1/6 to 2.83.
        Assert.Equal((1.33f, -1.5f), (MathF.Round(coin.transform.position.x, 2), MathF.Round(energy.transform.position.x, 2)));
        Assert.Equal((Vector3.zero, 2.83f), (field.transform.position, MathF.Round(gold.transform.position.y, 2)));
        Arena.Send(coin, "OnTriggerExit2D", field);
        // After the exit the coin is no longer drawn and stays at 1.33.
        Engine.Run(0.5f);
        Assert.Equal(1.33f, coin.transform.position.x, 2);

        GameObject area = Arena.Thing("destroyarea", typeof(destroyarea));
        GameObject[] leaving = { coin, energy, field, umbrella, enemy, Arena.Thing("background") };
        foreach (GameObject go in leaving) Arena.Send(area, "OnTriggerExit2D", go);
        // The destroy area deactivates the coin and the energy ball, while the magnet field,
        // umbrella, enemy and background stay active.
        Assert.Equal(new[] { false, false, true, true, true, true }, leaving.Select(go => go.activeInHierarchy));
    }
}
