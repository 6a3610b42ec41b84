// Umbrella skills: the skill gauge and its HUD, each skill's charge rate and cost on key Z or the
// "beam" button, and its shots scoring through p_beamAct.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test builds its own scene through Scene or Engine.Build. Shot prefabs are wired by
/// reflection, so a field a script lacks is skipped rather than failing.
/// </summary>
public class SkillTests : EngineTest
{
    GameObject player, umbrella, enemy;
    /// <summary>
    /// These are the first three of six HUD texts: percent is beamtext.timetext, state is
    /// enabletext and note is lowtext; texts 3 to 5 become skiltext.
    /// </summary>
    Text percent, state, note;

    /// <summary>A prefab of a shot: the script with p_beamAct, the prefabs it spawns set by the fields it has.</summary>
    static GameObject Shot(Type type)
    {
        // Each shot prefab is tagged "kasabullet" and carries the same Rigidbody2D, Animator,
        // AudioSource and p_beamAct besides its own script.
        GameObject prefab = Arena.Prefab(type.Name, "kasabullet", typeof(Rigidbody2D), typeof(Animator), typeof(AudioSource), typeof(p_beamAct), type);
        Component script = prefab.transform.GetComponent(type);
        // One table serves every shot type, because GetField(...)? skips the fields a script does
        // not declare. hontai receives the prefab itself. bom recurses: moonshot gets a moonbom
        // prefab, which in turn gets a moonkakusan prefab, giving a three-level chain.
        var fields = new (string, object)[] { ("breaking", Engine.Prefab("breaking")), ("baku", Engine.Prefab("blast")), ("hontai", prefab),
            ("marker", Engine.Prefab("marker")), ("sound01", prefab.GetComponent<AudioSource>()), ("momo", Engine.Prefab("drone")),
            ("bom", type == typeof(moonshot) ? Shot(typeof(moonbom)) : type == typeof(moonbom) ? Shot(typeof(moonkakusan)) : null) };
        foreach (var (field, value) in fields) type.GetField(field)?.SetValue(script, value);
        if (type == typeof(scanmarker)) prefab.AddComponent<scanmarker_positioner>();
        return prefab;
    }

    /// <summary>
    /// The run for the equipment with the HUD's gauge and text, and the skill's script (if any) on the
    /// umbrella, each of its prefab fields given shot.
    /// </summary>
    Component Scene(int equipment, Type skill = null, GameObject shot = null)
    {
        // Set before the build so the system components read this equipment number when the scene
        // starts.
        allstatics.eq_num = equipment;
        Component script = null;
        Engine.Build(() =>
        {
            Make("system", typeof(kasa_ste), typeof(static_reset), typeof(allstatics));
            player = Arena.Thing("Player");
            umbrella = Arena.Thing("kasa", typeof(SpriteRenderer));
            enemy = Arena.Thing("enemy");
            enemy.transform.position = new Vector3(0, 3);
            GameObject hud = Make("hud", typeof(Image), typeof(beamgage), typeof(beamtext));
            // sbt is the HUD's own Image, so the gauge fill and the skill sprite live on one
            // object.
            Arena.Set(hud.GetComponent<beamgage>(), ("sbt", hud.GetComponent<Image>()), ("skilImage", new Sprite[7]), ("deleter", new[] { new GameObject("button"), new GameObject("panel") }));
            Text[] texts = Enumerable.Range(0, 6).Select(i => new GameObject("text").AddComponent<Text>()).ToArray();
            (percent, state, note) = (texts[0], texts[1], texts[2]);
            Arena.Set(hud.GetComponent<beamtext>(), ("timetext", percent), ("enabletext", state), ("lowtext", note), ("skiltext", texts[3..]), ("low", new GameObject("low")));
            // With no skill type, the lambda ends here and the method returns null, leaving just
            // the HUD, the player, the umbrella and the enemy.
            if (skill == null) return;
            script = AddComponent(umbrella, skill);
            // Every GameObject field of the skill script gets the given shot. The exception is a
            // field named light, which gets its own object so its activation can be checked apart
            // from the shots.
            foreach (var field in skill.GetFields().Where(f => f.FieldType == typeof(GameObject))) field.SetValue(script, field.Name == "light" ? new GameObject("light") : shot);
            skill.GetField("spr")?.SetValue(script, new Sprite[4]);
            skill.GetField("rend")?.SetValue(script, umbrella.GetComponent<SpriteRenderer>());
        });
        // One frame lets the set-up components run before a test changes any static.
        Engine.Frame();
        return script;
    }

    /// <summary>
    /// A press and release of Z, then 2/60 s of running so the skill can read the key and spawn.
    /// </summary>
    static void PressZ()
    {
        Engine.Key(KeyCode.Z, true);
        Engine.Key(KeyCode.Z, false);
        Engine.Run(2 / 60f);
    }

    [Fact]
    public void TheBeamUmbrellaChargesToReadyFiresOnTheButtonAtItsCostAndItsBeamScores()
    {
        GameObject beam = Shot(typeof(mybeam));
        Scene(14, typeof(kasa_beam), beam);
        Assert.Equal("empty.", state.text);
        // Four seconds at kasa_beam's rate of 0.1 a second (its row in the theory below) give 0.4.
        // That shows as 40% and meets the beam's 0.4 cost, so the state text turns to ready.
        Engine.Run(4f);
        Assert.Equal("ready.", state.text);
        Assert.Equal("40%", percent.text);
        // Fired through the "beam" button instead of Z; the 0.4 is spent, leaving beamp at about
        // 0.
        Release("beam");
        Engine.Run(2 / 60f);
        GameObject shot = Arena.Live(beam).Single();
        Assert.Equal(0f, allstatics.beamp, 0.01f);
        Arena.Touch(shot, enemy);
        // The beam's hit on the enemy gives score 100, combo 1 and time 180.2, with the fourth
        // tally value at 0.
        Assert.Equal((100f, 1f, 180.2f, 0f), Arena.Tally);
        Engine.Run(0.5f);
        Assert.False(shot.activeInHierarchy);
        Assert.Equal("empty.", state.text);
    }

    /// <summary>
    /// Each skill with its shot: from empty it charges its rate in a second; a press just under its
    /// cost does nothing; from full a press fires one shot and leaves the gauge; in limit break an
    /// empty gauge fires for free (free) or not.
    /// </summary>
    [Theory]
    [InlineData(typeof(kasa_beam), 14, typeof(mybeam), 0.1f, 0.4f, 0.6f, true)]
    [InlineData(typeof(negi), 16, typeof(negibullet), 0.07f, 0.3f, 0.7f, true)]
    [InlineData(typeof(starlod), 18, typeof(starbeam), 0.16f, 0.3f, 0.7f, true)]
    [InlineData(typeof(plottype), 19, typeof(scanbar), 0.07f, 1f, 0f, true)]
    [InlineData(typeof(yari), 17, typeof(atfield), 0.07f, 1f, 1f, false)]
    [InlineData(typeof(peach), 7, typeof(mfun_system), 0.05f, 1f, 0f, false)]
    [InlineData(typeof(ibmer), 22, typeof(backcircle), 0f, 1f, 0f, false)]
    public void EachSkillChargesAtItsRateAndFiresAtItsCost(Type skill, int equipment, Type shotType, float rate, float cost, float left, bool free)
    {
        GameObject shot = Shot(shotType);
        Scene(equipment, skill, shot);
        // Starting empty, beamp after one second equals the rate; ibmer's rate of 0 means its
        // gauge does not charge at all.
        allstatics.beamp = 0;
        Engine.Run(1f);
        Assert.Equal(rate, allstatics.beamp, 3);
        // One hundredth under the cost, the press must leave no copy of the shot at all.
        allstatics.beamp = cost - 0.01f;
        PressZ();
        Assert.Empty(Arena.Copies(shot));
        // From full, one press spawns exactly one live shot and leaves 1 minus the cost, e.g.
        // starbeam costs 0.3 and leaves 0.7. yari's row (cost 1, left 1) keeps the gauge full
        // after firing.
        allstatics.beamp = 1;
        PressZ();
        Assert.Single(Arena.Live(shot));
        Assert.Equal(left, allstatics.beamp, 0.01f);
        // With allstatics.LB at 1 and an empty gauge, rows marked free spawn a second copy, while
        // the others stay at one.
        allstatics.LB = 1;
        allstatics.beamp = 0;
        Engine.Frame();
        PressZ();
        Assert.Equal(free ? 2 : 1, Arena.Copies(shot).Length);
    }

    [Fact]
    public void TheCrescentAwakensOnlyFromAFullGaugeBlazesUntilItIsDrainedAndItsShotsBurstIntoSeven()
    {
        // Equipment 11 with no shot prefab, so mikaduki's GameObject fields are null except light.
        GameObject light = ((mikaduki)Scene(11, typeof(mikaduki))).light;
        Assert.Equal("loading...", note.text);
        // 0.99 does not wake the crescent, so the light stays off.
        allstatics.beamp = 0.99f;
        PressZ();
        Assert.False(light.activeInHierarchy);
        allstatics.beamp = 1;
        PressZ();
        Assert.True(light.activeInHierarchy && moonfield.mooner);
        // Once awake, the gauge drains about 0.4 a second: from 1 to 0.6 after one second. At that
        // rate it is empty by 2.5 s, so after 2.6 s in all, both the light and moonfield.mooner
        // are off.
        Engine.Run(1f);
        Assert.Equal(0.6f, allstatics.beamp, 0.02f);
        Assert.Equal("blazing...", note.text);
        Engine.Run(1.6f);
        Assert.False(light.activeInHierarchy || moonfield.mooner);

        // Uses the three-level chain from Shot: the moonshot's hit bursts through moonbom, and the
        // seven live copies counted are of moonbom's bom prefab, the moonkakusan.
        GameObject moonshot = Shot(typeof(moonshot)), shot = Arena.Spawn(moonshot);
        Engine.Frame();
        Arena.Touch(shot, enemy);
        Engine.Run(0.5f);
        Assert.Equal((false, 7), (shot.activeInHierarchy, Arena.Live(moonshot.GetComponent<moonshot>().bom.GetComponent<moonbom>().bom).Length));

        // A crescent whose renderer was not set animates from its first enable.
        Sprite first = new Sprite();
        GameObject moon = null;
        Engine.Build(() =>
        {
            moon = Arena.Thing("Untagged", typeof(SpriteRenderer), typeof(mikaduki));
            // All four spr entries are the same sprite, so the check passes whichever frame is
            // shown first.
            Arena.Set(moon.GetComponent<mikaduki>(), ("spr", new[] { first, first, first, first }), ("light", new GameObject("light")));
        });
        Assert.Equal(first, moon.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void ALeekShotWithNoEnemyAboutFliesOnAlongItsHeading()
    {
        GameObject prefab = Shot(typeof(negibullet));
        // With speed 5, the shot passes through the "originbullet" and "hassya" animator states
        // with no enemy near. It must end with velocity.y of -5, its full speed along y.
        prefab.GetComponent<negibullet>().speed = 5;
        GameObject shot = Arena.Spawn(prefab);
        shot.GetComponent<Animator>().Play("originbullet");
        Engine.Frame();
        shot.GetComponent<Animator>().Play("hassya");
        Engine.Frame();
        Assert.Equal(-5f, shot.GetComponent<Rigidbody2D>().velocity.y, 3);
    }

    /// <summary>
    /// Each shot, field or drone of the skills, armed after 0.45 s and met by an enemy at combo 14:
    /// it scores 240 and raises the combo and time through p_beamAct; those that block take a bullet
    /// for 0.1 combo.
    /// </summary>
    [Theory]
    [InlineData(typeof(starbeam), false)]
    [InlineData(typeof(moonshot), false)]
    [InlineData(typeof(moonkakusan), true)]
    [InlineData(typeof(moonfield), true)]
    [InlineData(typeof(negibullet), false)]
    [InlineData(typeof(scanmarker), false)]
    [InlineData(typeof(momofunnel), true)]
    [InlineData(typeof(haika_fannel), true)]
    [InlineData(typeof(atfield), true)]
    public void EveryShotScoresThroughItsBeamActAndTheFieldsAndDronesBlockBullets(Type type, bool blocks)
    {
        // Equipment 0 adds no skill script, so only the spawned shot, the enemy and the enemy
        // bullet interact.
        Scene(0);
        GameObject shot = Arena.Spawn(Shot(type), 0, 2), bullet = Arena.Spawn(Arena.Prefab("bullet", "enemybullet", typeof(Rigidbody2D), typeof(enemybullet)));
        allstatics.beamp = 1;
        Arena.Send(shot, "OnTriggerStay2D", enemy);
        Engine.Run(0.45f);
        (allstatics.combo, allstatics.ctime) = (14, 0);
        Arena.Touch(shot, enemy);
        Assert.Equal(((240f, 15f, 102.15f), 5f), ((Arena.Tally.score, Arena.Tally.combo, Arena.Tally.time), allstatics.ctime));
        if (!blocks) return;
        // A block adds 0.1 combo (15 to 15.1) and 0.215 time (102.15 to 102.365), and it
        // deactivates the bullet.
        Arena.Touch(shot, bullet);
        Assert.Equal((false, 15.1f, 102.365f), (bullet.activeInHierarchy, Arena.Tally.combo, Arena.Tally.time));
    }

    [Fact]
    public void TheHackFiresOnceFromItsFullGaugeAndWipesTheRunAndTheFlailIsAlwaysReady()
    {
        GameObject effect = Shot(typeof(backcircle)), flail = null;
        Scene(22, typeof(ibmer), effect);
        (allstatics.score, allstatics.coin, allstatics.hpspeed, allstatics.timegage) = (500, 7, 0.5f, 3);
        Assert.Equal("ready.", state.text);
        PressZ();
        Engine.Frame();
        // Score, combo and coin are zeroed and beamp is spent, while the third tally value ends at
        // 510.
        Assert.Equal(((0f, 0f, 510f, 0f), 0, 0f), (Arena.Tally, allstatics.coin, allstatics.beamp));
        Assert.Equal(("hacked", "*`-%"), (note.text, percent.text));
        // A second press from a refilled gauge still leaves exactly one backcircle copy over both
        // presses. After 10 s that copy has shrunk to scale 0.
        allstatics.beamp = 1;
        PressZ();
        GameObject circle = Assert.Single(Arena.Copies(effect));
        Engine.Run(10f);
        Assert.Equal(0f, circle.transform.localScale.x);

        // A Respawn-tagged hahen_move body for the flail to push.
        Engine.Build(() => flail = Arena.Thing("Respawn", typeof(Rigidbody2D), typeof(hahen_move)));
        Scene(10, typeof(flail));
        // The flail's gauge emptied to 0 is back at 1, and its text reads ready, one frame later.
        allstatics.beamp = 0;
        Engine.Frame();
        Assert.Equal(("ready.", 1f), (state.text, allstatics.beamp));
        flail.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        // From rest, one press must set the Respawn body moving.
        PressZ();
        Engine.Frame();
        Assert.NotEqual(0f, flail.GetComponent<Rigidbody2D>().velocity.magnitude);
    }

    [Fact]
    public void PeachDronesTakeTheSlotsBesideThePlayerAFullGaugeReplacesALostOneAndTheMaouDronesFollow()
    {
        GameObject drone = Shot(typeof(momofunnel)), system = Shot(typeof(mfun_system));
        // The system prefab spawns momofunnel drones; every GameObject field of peach gets the
        // system prefab.
        system.GetComponent<mfun_system>().momo = drone;
        Scene(7, typeof(peach), system);
        allstatics.beamp = 1;
        PressZ();
        Engine.Frame();
        GameObject[] drones = Arena.Live(drone);
        // With the player at x 0, the two drones stand at -0.8 and 0.8, and both static slot flags
        // of momofunnel are set.
        Assert.Equal(new[] { -0.8f, 0.8f }, drones.Select(d => d.transform.position.x).OrderBy(x => x));
        Assert.True(momofunnel.rmomo && momofunnel.lmomo);
        // An enemy hit on one drone leaves a single live drone and clears at least one slot flag.
        Arena.Touch(drones[0], enemy);
        Engine.Frame();
        Assert.Single(Arena.Live(drone));
        Assert.False(momofunnel.rmomo && momofunnel.lmomo);
        allstatics.beamp = 1;
        PressZ();
        // A full-gauge press restores two drones with still just one live mfun_system. It spends
        // the gauge to 0, and that system's AudioSource records exactly one play.
        Assert.Equal((2, 1, 0f), (Arena.Live(drone).Length, Arena.Live(system).Length, MathF.Round(allstatics.beamp, 2)));
        Assert.Single(Arena.Live(system)[0].GetComponent<AudioSource>().played);

        // A haika_track follower with offset (0, 1) and a child fannel that scores through
        // p_beamAct.
        GameObject maou = Arena.Prefab("maou", "Untagged", typeof(haika_track)), fannel = Arena.Child(maou, "fannel");
        maou.GetComponent<haika_track>().offset = new Vector3(0, 1);
        fannel.AddComponent<Collider2D>();
        fannel.AddComponent<p_beamAct>();
        fannel.AddComponent<haika_fannel>();
        GameObject follower = UnityEngine.Object.Instantiate(maou);
        player.transform.position = new Vector3(2, 5);
        allstatics.LB = 1;
        Engine.Frame();
        // With the player at (2, 5) and allstatics.LB at 1, one frame puts the follower at player
        // plus offset, (2, 6), with its child's collider disabled.
        Assert.Equal((2f, 6f), (follower.transform.position.x, follower.transform.position.y));
        Assert.False(follower.transform.Cast<Transform>().Single().GetComponent<Collider2D>().enabled);
        // timegage 0 destroys the follower within a frame; a destroyed object compares equal to
        // null.
        allstatics.timegage = 0;
        Engine.Frame();
        Assert.True(follower == null);
    }
}
