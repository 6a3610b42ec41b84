/*
 * Checks that the hassei and hassei_jyamer spawners, parented to a camerasys camera that follows a
 * rising player, take their pattern prefabs from ObjectPool. BuildClimb creates the player, the
 * camera and the spawners, filling each spawner's GameObject fields with the camera or a prefab
 * named after the field. Climb gives the player an upward speed and runs the engine. Pooled and
 * TakeBack read and release the pool between phases, so each phase's assertions see what that
 * phase spawned.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>hassei and hassei_jyamer riding with the camera and taking their patterns from the pool.</summary>
public class SpawnTests : EngineTest
{
    GameObject player;

    /// <summary>
    /// A player at height, the camera following it and the spawners riding with the camera; every
    /// pattern is a plain prefab named after its field.
    /// </summary>
    void BuildClimb(float height, params System.Type[] spawners)
    {
        Engine.Build(() =>
        {
            player = Make("player", typeof(Rigidbody2D));
            // No gravity, so the set velocity alone decides how far the player rises.
            player.GetComponent<Rigidbody2D>().gravityScale = 0;
            player.transform.position = new Vector3(0, height, 0);
            var camera = Make("Main Camera", typeof(camerasys));
            camera.GetComponent<camerasys>().player = player;
            foreach (var type in spawners)
            {
                var spawner = Make(type.Name, type);
                spawner.transform.parent = camera.transform;
                foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(GameObject)))
                    field.SetValue(spawner.transform.GetComponent(type), field.Name == "cam" ? camera : Engine.Prefab(field.Name));
            }
        });
    }

    void Climb(float speed, float seconds)
    {
        player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, speed);
        Engine.Run(seconds);
    }

    static Transform[] Pooled() => ObjectPool.instance.transform.Cast<Transform>().ToArray();

    /// <summary>The patterns out of the pool, by name; the pool takes them back.</summary>
    static string[] TakeBack()
    {
        var active = Pooled().Where(t => t.gameObject.activeInHierarchy).ToArray();
        foreach (var t in active) ObjectPool.instance.ReleaseGameObject(t.gameObject);
        // Names without the "(Clone)" suffix, one each and sorted, so they compare directly with
        // the prefab names.
        return active.Select(t => t.name.Replace("(Clone)", "")).Distinct().OrderBy(n => n).ToArray();
    }

    [Fact]
    public void ARisingSpawnerTakesTaletsFromThePoolAndAStillOneTakesNothing()
    {
        BuildClimb(0, typeof(hassei));
        Climb(20, 2);
        // Two seconds at 20 units a second, a climb of 40, spawn at least two talets, and all
        // pooled objects are talets.
        int made = Pooled().Length;
        Assert.True(made >= 2);
        Assert.All(Pooled(), t => Assert.Equal("talet(Clone)", t.name));
        // Standing still for 2 s adds nothing to the pool.
        Climb(0, 2);
        Assert.Equal(made, Pooled().Length);

        TakeBack();
        // After everything is released, a new climb reuses pooled objects: the count stays at made
        // while at least one is active again.
        Climb(20, 0.5f);
        Assert.Equal(made, Pooled().Length);
        Assert.Contains(Pooled(), t => t.gameObject.activeInHierarchy);
    }

    [Fact]
    public void EachHeightHasItsOwnPatternsAndHazardsComeFrom700Up()
    {
        BuildClimb(300, typeof(hassei), typeof(hassei_jyamer));
        Climb(20, 4);
        string[] low = TakeBack();
        Assert.NotEmpty(low);
        Assert.Subset(new[] { "originmikan", "talet", "tritalet" }.ToHashSet(), low.ToHashSet());
        // Jump to 750 and release whatever the jump spawned, so the next climb's patterns belong
        // to that height.
        player.transform.position = new Vector3(0, 750, 0);
        Engine.Frame(0.02f);
        TakeBack();
        Climb(20, 4);
        string[] high = TakeBack();
        Assert.Contains("toge", high);
        Assert.Subset(new[] { "airtalet", "guntalet", "oldtalet", "toge", "tritalet" }.ToHashSet(), high.ToHashSet());
    }

    [Fact]
    public void OutsideLimitBreakTheLimiterAllowsNoEnemyAliveAndInItOneMorePerHundredOfHeight()
    {
        BuildClimb(100, typeof(hassei));
        // enelimit 1 with allstatics.LB unset: two seconds of climbing put nothing in the pool.
        allstatics.enelimit = 1;
        Climb(20, 2);
        Assert.Empty(Pooled());
        allstatics.LB = 1;
        // With LB at 1, enelimit 4 lets talets spawn, while 5 stops them.
        allstatics.enelimit = 4;
        Climb(20, 1);
        Assert.Contains("talet", TakeBack());
        // Between 100 and 200 the limiter is 1 + 3.
        allstatics.enelimit = 5;
        Climb(20, 1);
        Assert.Empty(TakeBack());
    }
}
