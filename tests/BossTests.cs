/*
 * Drives the crystal boss and the last boss through the scene and the pool. CrystalBoss builds the
 * scene, fills the shared umbrella, shot, prefab and attack fields, and takes one copy of the boss
 * from the pool. Each fact then sends trigger messages and runs engine time. It checks the shared
 * statics for hp, score, gauges and appearance, and counts live pool copies by clone name.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The bosses, taken from the pool as a spawner would and hit by the umbrella's trigger messages.</summary>
public class BossTests : EngineTest
{
    /// <summary>
    /// Colliders tagged kasa and kasabullet, passed as the other collider in trigger messages. The
    /// umbrella sits at y 1, below the boss, which is taken at y 4.
    /// </summary>
    Collider2D umbrella, shot;
    /// <summary>
    /// The crystal prefab is kept so the pool can be asked for it again. The attack cue belongs to
    /// the pool copy and is that copy's only child.
    /// </summary>
    GameObject prefab, attack;

    /// <summary>The player, its umbrella and an umbrella shot in the scene, and the crystal boss prefab with its attack cue.</summary>
    GameObject CrystalBoss()
    {
        // The player, umbrella and shot are made inside Engine.Build, while the boss prefab is set
        // up afterwards and only enters play through the pool.
        Engine.Build(() =>
        {
            new GameObject("player").tag = "Player";
            umbrella = new GameObject("umbrella").AddComponent<Collider2D>();
            umbrella.tag = "kasa";
            umbrella.transform.position = new Vector3(0, 1, 0);
            shot = new GameObject("umbrella shot").AddComponent<Collider2D>();
            shot.tag = "kasabullet";
        });
        prefab = Engine.Prefab("crystal");
        prefab.AddComponent<Rigidbody2D>().gravityScale = 0;
        prefab.AddComponent<Collider2D>();
        var boss = prefab.AddComponent<boss>();
        // The attack cue is parented to the prefab so the pool copy carries its own cue, later
        // found as the copy's single child.
        boss.attack = Engine.Prefab("attack");
        boss.attack.transform.parent = prefab.transform;
        boss.breaking = Engine.Prefab("breaking");
        boss.critical = Engine.Prefab("critical");
        boss.kibaku = Engine.Prefab("explosion");
        boss.hahen1 = Engine.Prefab("fragment");
        var crystal = prefab.AddComponent<daicristal>();
        crystal.bullet = Engine.Prefab("bullet");
        crystal.beam = Engine.Prefab("beam");
        crystal.hani = 3;
        // Taken from the pool at (0, 4) as a spawner would; the facts expect this to set bosshp to
        // 6 and bossappear to true.
        GameObject made = ObjectPool.instance.GetGameObject(prefab, new Vector2(0, 4), Quaternion.identity);
        attack = made.transform.Cast<Transform>().Single().gameObject;
        return made;
    }

    static int Live(string name) => ObjectPool.instance.transform.Cast<Transform>().Count(t => t.name == name + "(Clone)" && t.gameObject.activeInHierarchy);

    [Fact]
    public void SixUmbrellaHitsBringTheCrystalDownAndItIsReleased()
    {
        // Zeroed first, so the 6 seen after the spawn shows that taking the boss set it.
        allstatics.bosshp = 0;
        GameObject crystal = CrystalBoss();
        Assert.Equal(6, allstatics.bosshp);
        Assert.True(allstatics.bossappear);

        // Six hits spaced 0.2 s apart, the time in which the knockback fact sees the boss's
        // velocity return to zero.
        for (int i = 0; i < 6; i++)
        {
            crystal.SendMessage("OnTriggerEnter2D", umbrella);
            Engine.Run(0.2f);
        }
        Assert.Equal(0, allstatics.bosshp);
        Assert.False(allstatics.bossappear);
        Assert.True(crystal.activeInHierarchy);
        // Still active straight after the last hit; 1.5 s later it is back in the pool, with one
        // explosion and three to five fragments in play.
        Engine.Run(1.5f);
        Assert.False(crystal.activeInHierarchy);
        Assert.Equal(1, Live("explosion"));
        Assert.InRange(Live("fragment"), 3, 5);
    }

    [Fact]
    public void HitsKnockTheCrystalBackAndScoreOnlyInsideTheCounterWindow()
    {
        // With combo 10, LBefic 1 and timegage 10, a shot and an umbrella hit inside the window
        // take hp from 6 to 4 and give score 200, timegage 12.2, hpspeed 0.1 and two criticals.
        allstatics.combo = 10; allstatics.LBefic = 1; allstatics.timegage = 10;
        GameObject crystal = CrystalBoss();
        // One frame starts the boss, which shows its attack cue, the counter window.
        Engine.Frame();
        Assert.True(attack.activeInHierarchy);
        crystal.SendMessage("OnTriggerEnter2D", shot);
        crystal.SendMessage("OnTriggerEnter2D", umbrella);
        Assert.Equal(4, allstatics.bosshp);
        Assert.Equal(200, allstatics.score, 3);
        Assert.Equal(12.2f, allstatics.timegage, 3);
        Assert.Equal(0.1f, allstatics.hpspeed, 3);
        Assert.Equal(2, Live("critical"));
        Engine.Frame();
        // After one frame the boss, hit from the umbrella below it, moves up faster than 20; 0.2 s
        // later it has stopped.
        Assert.True(crystal.GetComponent<Rigidbody2D>().velocity.y > 20);
        Engine.Run(0.2f);
        Assert.Equal(Vector2.zero, crystal.GetComponent<Rigidbody2D>().velocity);

        // 0.7 s after the spawn the cue is gone. A shot now does nothing and an umbrella hit still
        // takes one hp, but score and criticals stay as they were.
        Engine.Run(0.5f);
        Assert.False(attack.activeInHierarchy);
        crystal.SendMessage("OnTriggerEnter2D", shot);
        Assert.Equal(4, allstatics.bosshp);
        crystal.SendMessage("OnTriggerEnter2D", umbrella);
        Assert.Equal(3, allstatics.bosshp);
        Assert.Equal(200, allstatics.score, 3);
        Assert.Equal(2, Live("critical"));
    }

    [Fact]
    public void CrystalStartsAPatternEveryFiveSecondsAndComesBackWholeFromThePool()
    {
        // After 2.5 s one of two patterns has fired, either 7 bullets or 6 × 17 beams, so the
        // assert accepts either; by 5.1 s the cue is back.
        GameObject crystal = CrystalBoss();
        Engine.Run(2.5f);
        Assert.False(attack.activeInHierarchy);
        Assert.True(Live("bullet") == 7 || Live("beam") == 6 * 17);
        Engine.Run(2.6f);
        Assert.True(attack.activeInHierarchy);

        // With hp forced to 0 the boss leaves within 2 s. Asking the pool again returns the same
        // object, with hp 6 and bossappear set once more.
        allstatics.bosshp = 0;
        Engine.Run(2f);
        Assert.False(crystal.activeInHierarchy);
        Assert.False(allstatics.bossappear);
        Assert.Same(crystal, ObjectPool.instance.GetGameObject(prefab, Vector2.zero, Quaternion.identity));
        Assert.Equal(6, allstatics.bosshp);
        Assert.True(allstatics.bossappear);
    }

    [Fact]
    public void LastBossLosesHpOnlyInTheNormalStateAndSummonsFromItsList()
    {
        // The last boss is made directly in the scene, not taken from the pool, and gets five
        // enemy prefabs to summon from.
        lastboss last = null;
        Engine.Build(() =>
        {
            new GameObject("player").tag = "Player";
            umbrella = new GameObject("umbrella").AddComponent<Collider2D>();
            umbrella.tag = "kasa";
            shot = new GameObject("umbrella shot").AddComponent<Collider2D>();
            shot.tag = "kasabullet";
            last = Make("last boss", typeof(Animator), typeof(lastboss)).GetComponent<lastboss>();
            last.enemys = Enumerable.Range(0, 5).Select(i => Engine.Prefab("enemy" + i)).ToArray();
        });
        Engine.Frame();
        // hp is a private field read by reflection. From 6, an umbrella hit in the attack state
        // leaves it there, while in the normal state an umbrella hit and a shot each take one,
        // giving 4.
        FieldInfo hp = typeof(lastboss).GetField("hp", BindingFlags.Instance | BindingFlags.NonPublic);
        Animator animator = last.GetComponent<Animator>();
        animator.Play("attack");
        last.SendMessage("OnTriggerEnter2D", umbrella);
        Assert.Equal(6, hp.GetValue(last));
        animator.Play("normal");
        last.SendMessage("OnTriggerEnter2D", umbrella);
        last.SendMessage("OnTriggerEnter2D", shot);
        Assert.Equal(4, hp.GetValue(last));

        // EnemyShokan is sent by name; the pool then holds exactly one object, a clone of one of
        // the five listed enemies, placed at y -2.
        last.SendMessage("EnemyShokan");
        Transform summoned = ObjectPool.instance.transform.Cast<Transform>().Single();
        Assert.Contains(summoned.name, last.enemys.Select(e => e.name + "(Clone)"));
        Assert.Equal(-2, summoned.position.y);
    }
}
