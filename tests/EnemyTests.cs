// Enemies and hazards: turrets with enemy's counter window and kill count, their shots, and the
// hazards of the climb, met by the umbrella as the engine's part delivers the contacts.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : EngineTest
{
    /// <summary>
    /// Made anew for each fact: the player and umbrella in the scene, and the shot, breaking,
    /// critical and shard prefabs the enemies are given.
    /// </summary>
    readonly GameObject player, umbrella, shot, breaking, critical, shard;

    public EnemyTests()
    {
        // Filled through locals because a readonly field can be assigned only in the constructor
        // itself, not inside the lambda that Engine.Build runs.
        GameObject p = null, u = null;
        Engine.Build(() =>
        {
            // The run's set-up (equipment 0: LBefic 0.15, time 100) and the kill counts sized by recode_save.
            Make("system", typeof(kasa_ste), typeof(static_reset), typeof(recode_save)).GetComponent<recode_save>().characternum = 25;
            // The player and the umbrella are both at the origin, so turrets placed above are
            // measured against one point.
            p = Arena.Thing("Player", typeof(Rigidbody2D));
            u = Arena.Thing("kasa");
        });
        (player, umbrella) = (p, u);
        // Speed 3 gives the shot a motion that can be measured. Turrets with a bullet field get
        // this prefab, so Arena.Copies(shot) counts their fire.
        shot = Arena.Prefab("shot", "enemybullet", typeof(Rigidbody2D), typeof(enemybullet));
        shot.GetComponent<enemybullet>().speed = 3;
        breaking = Arena.Prefab("breaking", "Untagged", typeof(breaking));
        critical = Arena.Prefab("critical", "Untagged", typeof(destroy_effect));
        shard = Arena.Prefab("shard", "Untagged", typeof(Rigidbody2D), typeof(hahen_move));
    }

    /// <summary>A prefab of an enemy: its scripts on a body with enemy, the counter cue hidden.</summary>
    GameObject Enemy(params Type[] scripts)
    {
        // Named after its first script and tagged enemy, with Rigidbody2D and enemy placed before
        // the scripts asked for.
        GameObject prefab = Arena.Prefab(scripts[0].Name, "enemy", scripts.Prepend(typeof(enemy)).Prepend(typeof(Rigidbody2D)).ToArray());
        // The enemy script's fields are set by name: the counter cue as an inactive attack child,
        // plus the effect prefabs it takes from the pool.
        Arena.Set(prefab.GetComponent<enemy>(), ("attack", Arena.Child(prefab, "attack", false)), ("breaking", breaking), ("critical", critical));
        return prefab;
    }

    /// <summary>A turret as the spawner takes it from the pool, speed 1, range 2, waits 0.5 s; pinned ones in a unit.</summary>
    GameObject Turret(Type type, float x, float y) => Arena.Spawn(TurretPrefab(type), x, y).GetComponentInChildren<enemy>().gameObject;

    GameObject TurretPrefab(Type type)
    {
        // root starts as the turret itself and changes only for the pinned types.
        GameObject prefab = Enemy(type, typeof(SpriteRenderer)), root = prefab;
        Component script = prefab.transform.GetComponent(type);
        var fields = new (string, object)[] {
            ("bullet", type == typeof(kyusyutalet) ? Arena.Child(prefab, "beam", false) : shot), ("speed", 1f), ("hani", 2f),
            ("waittime", 0.5f), ("bang", 1f), ("charger", Arena.Child(prefab, "charge", false)), ("Wind", Arena.Child(prefab, "wind")),
            ("part", Arena.Child(prefab, "part")), ("spr", new Sprite[4]), ("rend", prefab.GetComponent<SpriteRenderer>()) };
        // GetField returns null for a field the type lacks, so ?. skips it and each type takes
        // only the fields it declares; kyusyutalet fires an inactive beam child instead of the
        // shot.
        foreach (var (field, value) in fields) type.GetField(field)?.SetValue(script, value);
        // These three are pinned: the turret becomes a child of a unit root, which is returned as
        // the prefab and set as moto.
        if (type == typeof(bt_yoko) || type == typeof(beamtalet) || type == typeof(bt_re))
        {
            root = Engine.Prefab("unit");
            prefab.transform.parent = root.transform;
            type.GetField("moto")?.SetValue(script, root);
        }
        return root;
    }

    /// <summary>
    /// Reads whether the first child named attack is active. For a pinned turret the inner body is
    /// passed, since Turret returns the object that holds enemy.
    /// </summary>
    static bool Cue(GameObject turret) => turret.transform.Cast<Transform>().First(t => t.name == "attack").gameObject.activeInHierarchy;

    [Fact]
    public void TaletChasesFiresOnItsTimerAndACounterHitScoresAddsTimeShowsTheCriticalAndCountsTheKill()
    {
        // A turret at (0, 5), with speed 1 and a wait of 0.5 s.
        GameObject talet = Turret(typeof(talet), 0, 5);
        // At 0.5 s the cue shows and no shot has been made. By 0.7 s the cue is gone, one shot is
        // live, and the turret has closed to about y 4.3, that is 5 − 1 × 0.7.
        Engine.Run(0.5f);
        Assert.True(Cue(talet) && Arena.Copies(shot).Length == 0);
        Engine.Run(0.2f);
        Assert.False(Cue(talet));
        Assert.Single(Arena.Live(shot));
        Assert.Equal(4.3f, talet.transform.position.y, 1);

        Engine.Run(2.6f);
        Assert.True(Cue(talet));
        // At 3.3 s the cue is up again. An umbrella hit then gives score 100, time 100 + LBefic
        // 0.15 = 100.15, speed gauge 0.05, one critical and one kill in slot 0.
        Arena.Touch(talet, umbrella);
        Assert.Equal((100f, 0f, 100.15f, 0.05f), Arena.Tally);
        Assert.Equal((1, 1), (Arena.Live(critical).Length, allstatics.geki[0]));
        // A second later there is still one shot copy, so the hit turret has not fired again, and
        // it is over 10 away.
        Engine.Run(1f);
        Assert.Single(Arena.Copies(shot));
        Assert.True(Arena.Distance(talet, umbrella) > 10);
    }

    [Fact]
    public void TheCounterBonusGrowsWithComboAndLimitBreakAShotOnlyGivesTimeAndOutsideTheWindowAHitOnlyCounts()
    {
        // A bolt tagged kasabullet, the tag of the umbrella's shot.
        GameObject bolt = Arena.Thing("kasabullet");
        // Five turrets along x -4 to 4, so each hit lands on a fresh one.
        GameObject[] talets = Enumerable.Range(0, 5).Select(i => Turret(typeof(talet), i * 2 - 4, 5)).ToArray();
        // At 0.3 s all five are inside the counter window.
        Engine.Run(0.3f);
        (allstatics.combo, allstatics.LB) = (25, 1);
        // Combo 25 with LB 1 gives score 600, time 102.15 and a speed gauge still at 0. Combo 50
        // with LB 0 then adds another 600 score, 5.15 time and 0.15 gauge.
        Arena.Touch(talets[0], umbrella);
        Assert.Equal((600f, 25f, 102.15f, 0f), Arena.Tally);
        (allstatics.combo, allstatics.LB) = (50, 0);
        Arena.Touch(talets[1], umbrella);
        Assert.Equal((1200f, 50f, 107.3f, 0.15f), Arena.Tally);
        allstatics.combo = 10;
        // The bolt hit adds no score and leaves combo at the 10 set before it, yet adds 0.115 time
        // and 0.05 gauge and still shows a critical, three in all.
        Arena.Touch(talets[2], bolt);
        Assert.Equal((1200f, 10f, 107.415f, 0.2f), Arena.Tally);
        Assert.Equal(3, Arena.Live(critical).Length);

        // At 0.7 s the window is shut. Neither hit changes the tally or makes a critical, but each
        // turret breaks and its kill is counted, five in all.
        Engine.Run(0.4f);
        Arena.Touch(talets[3], umbrella);
        Arena.Touch(talets[4], bolt);
        Assert.Equal((1200f, 10f, 107.415f, 0.2f), Arena.Tally);
        Assert.Equal((3, 5, 5), (Arena.Copies(critical).Length, Arena.Live(breaking).Length, allstatics.geki[0]));
        // Over three more seconds the pool never needs more than two shot copies at once.
        Engine.Run(3f);
        Assert.Equal(2, Arena.Copies(shot).Length);
    }

    /// <summary>
    /// Each turret from 4 above the player: its cue shows before its first volley, which comes from
    /// the pool on its timer; in 5 s it has closed in or keeps its range (distance -1: not checked);
    /// touching the player counts nothing, an umbrella hit then counts its kill.
    /// </summary>
    [Theory]
    [InlineData(typeof(talet), 0.6f, 1, 0f)]
    [InlineData(typeof(oldtalet), 0.6f, 1, 0f)]
    [InlineData(typeof(cutalet), 0.9f, 1, -1f)]
    [InlineData(typeof(tritalet), 0.6f, 1, 2.5f)]
    [InlineData(typeof(guntalet), 0.6f, 1, 0f)]
    [InlineData(typeof(goldtalet), 2.4f, 1, 2f)]
    [InlineData(typeof(firetalet), 0.6f, 1, 2f)]
    [InlineData(typeof(eyetalet), 0.6f, 7, 2f)]
    [InlineData(typeof(eiseitalet), 0.6f, 1, 2f)]
    [InlineData(typeof(ringtalet), 0.6f, 7, 2f)]
    [InlineData(typeof(wayman), 0.6f, 4, 2f)]
    [InlineData(typeof(taletair), 0.6f, 3, -1f)]
    [InlineData(typeof(twintalet), 0.9f, 2, -1f)]
    [InlineData(typeof(ancient), 0.8f, 1, -1f)]
    [InlineData(typeof(holebug), 0f, 0, 0f)]
    [InlineData(typeof(cristalmikan), 0.6f, 1, 0f)]
    [InlineData(typeof(foresttalet), 0.4f, 1, 0f)]
    [InlineData(typeof(originmikan), 0.9f, 1, 0f)]
    [InlineData(typeof(factsys), 0.75f, 1, 0f)]
    [InlineData(typeof(lazorkun), 0.4f, 1, 2f)]
    [InlineData(typeof(moontalet), 1.3f, 1, -1f)]
    [InlineData(typeof(moondifender), 1.75f, 1, -1f)]
    [InlineData(typeof(kyusyutalet), 0.6f, 1, 2f)]
    [InlineData(typeof(winder), 0f, 0, 4f)]
    [InlineData(typeof(beamtalet), 0.5f, 1, 4f)]
    [InlineData(typeof(bt_re), 0.5f, 1, 4f)]
    [InlineData(typeof(bt_yoko), 0.5f, 1, 4f)]
    public void EveryTurretShowsItsCueThenFiresThroughThePoolOnItsTimer(Type type, float firstShot, int volley, float distance)
    {
        // A turret at (0, 4) above the player; the loop runs frame by frame until 5 s of game
        // time.
        GameObject turret = Turret(type, 0, 4);
        (float firedAt, bool cueBeforeShot) = (0, false);
        while (Time.time < 5)
        {
            // The cue is read before the frame, so it shows whether the cue was up just before the
            // first shot.
            bool cue = Cue(turret);
            Engine.Frame();
            // Fire counts shot copies plus active beam children, the latter coming from
            // kyusyutalet.
            int fired = Arena.Copies(shot).Length + turret.transform.Cast<Transform>().Count(t => t.name == "beam" && t.gameObject.activeInHierarchy);
            // Only the first frame with any fire is recorded, and its count is taken from the
            // expected volley, so 0 afterwards means the whole volley came in that frame. holebug
            // and winder fire nothing, so firedAt and volley stay 0.
            if (firedAt == 0 && fired > 0) (firedAt, cueBeforeShot, volley) = (Time.time, cue, volley - fired);
        }
        Assert.Equal(firstShot, firedAt, 0.1f);
        Assert.Equal(0, volley);
        // A cue before the first shot is expected exactly for the turrets that fire.
        Assert.Equal(firstShot > 0, cueBeforeShot);
        // A distance of -1 skips the check; otherwise the turret should have closed to, or kept,
        // that distance within 0.15.
        if (distance >= 0) Assert.Equal(distance, Arena.Distance(turret, player), 0.15f);
        // The player's contact comes first, so the single kill counted afterwards shows that the
        // contact counted nothing.
        Arena.Send(turret, "OnTriggerEnter2D", player);
        Arena.Touch(turret, umbrella);
        Assert.Equal(1, allstatics.geki[0]);
    }

    /// <summary>
    /// A turret hit inside its counter window, released and taken again from the pool, starts with
    /// the window closed: no cue, and a hit before the window opens again gives no bonus.
    /// </summary>
    [Theory]
    [InlineData(typeof(goldtalet), 2f)]
    [InlineData(typeof(originmikan), 0.7f)]
    public void AReusedTurretStartsWithItsCounterWindowClosed(Type type, float inWindow)
    {
        // The prefab is kept so the same object can be asked for again after its release.
        GameObject prefab = TurretPrefab(type), turret = Arena.Spawn(prefab, 0, 4);
        // inWindow is a time inside this type's counter window, so the first hit pays a bonus.
        Engine.Run(inWindow);
        Arena.Touch(turret, umbrella);
        var bonus = Arena.Tally;
        Assert.True(bonus.score > 0);
        ObjectPool.instance.ReleaseGameObject(turret);
        // The pool hands back the released object, not a new one.
        Assert.Same(turret, Arena.Spawn(prefab, 0, 4));
        // 0.2 s after reuse, earlier than inWindow for both types, the cue must still be hidden. A
        // hit then leaves the tally as it was and counts a second kill.
        Engine.Run(0.2f);
        Assert.False(Cue(turret));
        Arena.Touch(turret, umbrella);
        Assert.Equal((bonus, 2), (Arena.Tally, allstatics.geki[0]));
    }

    /// <summary>Turrets that stand still from their wind-up through their last volley do so from their first one.</summary>
    [Theory]
    [InlineData(typeof(eyetalet))]
    [InlineData(typeof(firetalet))]
    public void ATurretStandsStillThroughItsFirstVolley(Type type)
    {
        // After 1.5 s, past its first volley, the turret is still exactly where it was spawned.
        GameObject turret = Turret(type, 0, 4);
        Engine.Run(1.5f);
        Assert.Equal(new Vector3(0, 4), turret.transform.position);
        Assert.NotEmpty(Arena.Copies(shot));
    }

    /// <summary>
    /// Each enemy shot from the pool in its flying state, unturned (down): it moves its way (x, y)
    /// and goes back to the pool on the umbrella or when its animation ends.
    /// </summary>
    [Theory]
    [InlineData(typeof(enemybullet), 0f, -1f, "kasa")]
    [InlineData(typeof(trackbullet), 0f, -1f, "AnimationFinish")]
    [InlineData(typeof(originbullet), 0f, -1f, "kasa")]
    [InlineData(typeof(lazor), 0f, -1f, null)]
    [InlineData(typeof(lazor_curve), 0f, -1f, "kasa")]
    [InlineData(typeof(katsulazer), 0f, -1f, null)]
    [InlineData(typeof(billet_3way), 0f, -1f, "AnimationFinish")]
    [InlineData(typeof(shieldbullet), 0f, -1f, "kasa")]
    [InlineData(typeof(palsbeam), 0f, -1f, "AnimationFinish")]
    [InlineData(typeof(bariabeam), 0f, -1f, "AnimationFinish")]
    [InlineData(typeof(mooncuter), 0f, -1f, null)]
    [InlineData(typeof(cloud_pow), -1f, 0f, null)]
    public void EveryEnemyShotFliesItsWayAndGoesBackToThePool(Type type, float x, float y, string end)
    {
        // Each shot type is on its own prefab tagged enemybullet and plays hassya, the flying
        // state.
        GameObject prefab = Arena.Prefab(type.Name, "enemybullet", typeof(Rigidbody2D), typeof(Animator), type);
        prefab.GetComponent<Animator>().Play("hassya");
        Component script = prefab.transform.GetComponent(type);
        // A speed field left at 0 is raised to 3, so the shot moves far enough in 0.5 s for its
        // direction to be read.
        if (type.GetField("speed") is var speed && speed?.GetValue(script) is 0f) speed.SetValue(script, 3f);
        // Types that spawn further shots get the shot prefab; billet_3way is expected to leave
        // three of them live.
        type.GetField("bullet")?.SetValue(script, shot);
        GameObject bullet = Arena.Spawn(prefab, 0, 5);
        Engine.Run(0.5f);
        // The normalised path from the spawn point. A dot product above 0.9 with (x, y) means
        // within about 26 degrees of that way: unturned shots go down, and cloud_pow goes left.
        Vector3 way = (bullet.transform.position - new Vector3(0, 5)).normalized;
        Assert.True(way.x * x + way.y * y > 0.9f, type.Name + " went " + way);
        // kasa means an umbrella contact and any other name a message sent directly. Null means no
        // ending, so the shot is then expected to stay active.
        if (end == "kasa") Arena.Touch(bullet, umbrella);
        else if (end != null) bullet.SendMessage(end);
        Assert.Equal(end == null, bullet.activeInHierarchy);
        Assert.Equal(type == typeof(billet_3way) ? 3 : 0, Arena.Live(shot).Length);
    }

    [Fact]
    public void BombsAndSpikesInLimitBreakBurstIntoShardsTheBlastLightsAFireAndRubbleFallsAndBursts()
    {
        // The fire the blast lights, tagged enemy.
        GameObject fire = Arena.Prefab("fire", "enemy", typeof(Animator), typeof(fire_on));
        GameObject blast = Arena.Prefab("blast", "Untagged", typeof(exploder), typeof(destroy_effect)), spot = Arena.Child(blast, "spot");
        // The spot sits 1 above the blast, and the fire is expected to appear there.
        spot.transform.localPosition = new Vector3(0, 1);
        Arena.Set(blast.GetComponent<exploder>(), ("fire", fire), ("dore", spot));
        GameObject bombs = Arena.Prefab("bomb", "enemy", typeof(Rigidbody2D), typeof(bomberman)), spikes = Enemy(typeof(togeact), typeof(Animator));
        Arena.Set(bombs.GetComponent<bomberman>(), ("speed", 1f), ("hahen1", shard), ("bakuhatsu", blast));
        Arena.Set(spikes.GetComponent<togeact>(), ("hahen1", shard), ("hahen2", shard), ("hahen3", shard));
        // The bomb is at (0, 5), the spike at (2, 2) and the rubble at (-2, 5).
        GameObject bomb = Arena.Spawn(bombs, 0, 5), spike = Arena.Spawn(spikes, 2, 2), rubble = Arena.Spawn(Enemy(typeof(gareki)), -2, 5);
        // After 1 s the bomb has fallen to 4 at speed 1, the spike has risen, and the rubble has
        // fallen by between about 1 and 2.
        Engine.Run(1f);
        Assert.Equal(4f, bomb.transform.position.y, 1);
        Assert.True(spike.transform.position.y > 2);
        Assert.InRange(rubble.transform.position.y, 2.95f, 4.05f);

        // An umbrella hit releases the bomb and counts it in slot 25 rather than slot 0. It also
        // scatters three to five shards and makes one blast.
        Arena.Touch(bomb, umbrella);
        Assert.Equal((false, 1), (bomb.activeInHierarchy, allstatics.geki[25]));
        Assert.InRange(Arena.Live(shard).Length, 3, 5);
        GameObject explosion = Arena.Live(blast).Single();
        // Hassei lights the fire at the spot, y 5, which is the bomb's 4 plus the spot's 1, and
        // enelimit then reads 1. AnimationFinish destroys the blast, which is null after a frame.
        explosion.SendMessage("Hassei");
        explosion.SendMessage("AnimationFinish");
        Engine.Frame();
        Assert.True(explosion == null);
        Assert.Equal((5f, 1), (MathF.Round(Arena.Live(fire).Single().transform.position.y, 1), allstatics.enelimit));

        // Without limit break the spike neither bursts nor counts. With LB 1 both the spike and
        // the rubble count, and the spike's animator has burst set.
        Arena.Touch(spike, umbrella);
        Assert.Equal((false, 0), (spike.GetComponent<Animator>().GetBool("burst"), allstatics.geki[0]));
        allstatics.LB = 1;
        Arena.Touch(spike, umbrella);
        Arena.Touch(rubble, umbrella);
        Assert.Equal((true, 2), (spike.GetComponent<Animator>().GetBool("burst"), allstatics.geki[0]));
        // BreakingEfe scatters the spike's shards, so six to ten are live with the bomb's. Half a
        // second later both the spike and the rubble are over 5 from the umbrella.
        spike.SendMessage("BreakingEfe");
        Assert.InRange(Arena.Live(shard).Length, 6, 10);
        Engine.Run(0.5f);
        Assert.True(Arena.Distance(spike, umbrella) > 5 && Arena.Distance(rubble, umbrella) > 5);
    }

    [Fact]
    public void AFireBurstsInItsNormalStateAndShattersOnTheGroundOnceTurnedAndTheBossFireLeavingEndsTheBoss()
    {
        // A plain fire and a boss fire share the shard prefab and start in the normal state.
        GameObject fire = Arena.Prefab("fire", "enemy", typeof(Animator), typeof(fire_on)), bossFire = Arena.Prefab("bossfire", "enemy", typeof(Animator), typeof(fire_on_boss));
        foreach (GameObject prefab in new[] { fire, bossFire })
        {
            prefab.GetComponent<Animator>().Play("normal");
            // Each prefab has only one of the two scripts, so ?? picks whichever is there.
            Arena.Set(prefab.GetComponent<fire_on>() ?? (Component)prefab.GetComponent<fire_on_boss>(), ("hahen1", shard));
        }
        Engine.Frame();
        GameObject hit = Arena.Spawn(fire), shotDown = Arena.Spawn(fire);
        // Two fires taken from the pool leave enelimit at 2.
        Assert.Equal(2, allstatics.enelimit);
        // The umbrella makes the first fire burst and turns its collider into a trigger. A
        // kasabullet hit releases the second, after which enelimit is 0 and three to five shards
        // are live.
        Arena.Touch(hit, umbrella);
        Assert.True(hit.GetComponent<Animator>().GetBool("burst") && hit.GetComponent<Collider2D>().isTrigger);
        Arena.Touch(shotDown, Arena.Thing("kasabullet"));
        Assert.Equal((false, 0), (shotDown.activeInHierarchy, allstatics.enelimit));
        int shards = Arena.Live(shard).Length;
        Assert.InRange(shards, 3, 5);

        // A fire in its talet state that stays on ground tagged zimen is released and adds more
        // shards.
        GameObject turned = Arena.Spawn(fire);
        turned.GetComponent<Animator>().Play("talet");
        Arena.Send(turned, "OnTriggerStay2D", Arena.Thing("zimen"));
        Assert.False(turned.activeInHierarchy);
        Assert.True(Arena.Live(shard).Length > shards);

        // With bosshp 6, the boss fire leaving a destroyarea is released and bosshp drops to 0.
        allstatics.bosshp = 6;
        GameObject leaving = Arena.Spawn(bossFire);
        Arena.Send(leaving, "OnTriggerExit2D", Arena.Thing("destroyarea"));
        Assert.Equal((false, 0f), (leaving.activeInHierarchy, allstatics.bosshp));
    }

    [Fact]
    public void AChestPaysGoldOnceWindBlowsToTheMiddleAndTheDrainCeilingAndGroundActOnTheirContacts()
    {
        // The gold pieces the chest pays out, tagged metal_g.
        GameObject gold = Arena.Prefab("gold", "metal_g", typeof(Rigidbody2D), typeof(metal_act));
        GameObject prefab = Arena.Prefab("chest", "Untagged", typeof(SpriteRenderer), typeof(AudioSource), typeof(takarabako));
        Sprite open = new Sprite();
        Arena.Set(prefab.GetComponent<takarabako>(), ("metal_g", gold), ("aun", open), ("openSE", prefab.GetComponent<AudioSource>()));
        GameObject chest = Arena.Spawn(prefab);
        // Two umbrella touches pay out only once: three to nine gold, the open sprite and one
        // played sound.
        Arena.Touch(chest, umbrella);
        Arena.Touch(chest, umbrella);
        Assert.InRange(Arena.Live(gold).Length, 3, 9);
        Assert.Equal((open, 1), (chest.GetComponent<SpriteRenderer>().sprite, chest.GetComponent<AudioSource>().played.Count));
        // Back from the pool the chest opens and pays again.
        int paid = Arena.Live(gold).Length;
        ObjectPool.instance.ReleaseGameObject(chest);
        Assert.Same(chest, Arena.Spawn(prefab));
        Arena.Touch(chest, umbrella);
        Assert.True(Arena.Live(gold).Length > paid);
        Assert.Equal(2, chest.GetComponent<AudioSource>().played.Count);

        GameObject wind = null, drain = null, ceiling = null, ground = null;
        Engine.Build(() =>
        {
            // The wind at x 2 uses its own object for both hontai and gen.
            wind = Arena.Thing("Untagged", typeof(windsys), typeof(ParticleSystem));
            wind.transform.position = new Vector3(2, 0);
            Arena.Set(wind.GetComponent<windsys>(), ("hontai", wind), ("gen", wind), ("part", wind.GetComponent<ParticleSystem>()));
            drain = Arena.Thing("Untagged", typeof(kyusyuarea));
            ceiling = Arena.Thing("tenjyo", typeof(SpriteRenderer), typeof(tenjyo_act), typeof(tenjyo_destroy));
            ground = Arena.Thing("zimen", typeof(Rigidbody2D), typeof(move_zimen));
            Arena.Set(ground.GetComponent<move_zimen>(), ("num1", new GameObject("1")), ("num2", new GameObject("2")), ("num3", new GameObject("3")));
        });
        Engine.Frame();
        // The player stays in each area once, and in the ceiling three times.
        foreach (var area in new[] { wind, drain, ceiling, ceiling, ceiling }) Arena.Send(area, "OnTriggerStay2D", player);
        // After two steps of a 60th of a second, the player moves toward negative x, time reads
        // 99.917 from its start of 100, and the ceiling is at alpha 0.5.
        Engine.Run(2 / 60f);
        Assert.True(player.GetComponent<Rigidbody2D>().velocity.x < 0);
        Assert.Equal((99.917f, 0.5f), (Arena.Tally.time, ceiling.GetComponent<SpriteRenderer>().color.a));
        // Once the player has left, an enemy shot touching the ceiling is released, and a second
        // later the ceiling is fully opaque again.
        Arena.Send(ceiling, "OnTriggerExit2D", player);
        GameObject bullet = Arena.Spawn(shot);
        Arena.Touch(bullet, ceiling);
        Engine.Run(1f);
        Assert.Equal((1f, false), (ceiling.GetComponent<SpriteRenderer>().color.a, bullet.activeInHierarchy));
        // The moving ground has gone right of the origin.
        Assert.True(ground.transform.position.x > 0);
        // enelimit 5 drops to 2 when the ground leaves the destroy area.
        allstatics.enelimit = 5;
        Arena.Send(ground, "OnTriggerExit2D", Arena.Thing("destroyarea"));
        Assert.Equal(2, allstatics.enelimit);
    }
}
