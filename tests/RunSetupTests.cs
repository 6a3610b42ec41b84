/*
 * Checks what loading the "game" scene does to the shared allstatics values, the status icons, the
 * object pool and the beamgage HUD for a given equipment number. RegisterGameScene registers a
 * builder that creates fresh system, status-panel and gauge objects on every load and stores them
 * in the test's fields. Each Application.LoadLevel followed by Engine.Frame can then be checked
 * through those fields. The statics set before a load are the run's input, and the assertions
 * after the frame are its result.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game scene's run set-up (static_reset, kasa_ste, statusact, allstatics, beamgage).</summary>
public class RunSetupTests : EngineTest
{
    /// <summary>
    /// Reassigned on every load of "game". A destroyed Unity object compares equal to null, which
    /// is how the tests tell which icons and which gauge the set-up removed.
    /// </summary>
    GameObject[] icons;
    GameObject gauge, barrier;
    beamgage skill;

    /// <summary>The set-up objects of the game scene, registered as "game".</summary>
    void RegisterGameScene()
    {
        // Made once, outside the scene builder, so every load in a test hands static_reset the
        // same barrier prefab.
        barrier = Engine.Prefab("subbaria");
        Engine.Scene("game", () =>
        {
            var system = Make("system", typeof(static_reset), typeof(kasa_ste), typeof(allstatics));
            system.GetComponent<static_reset>().baria = barrier;
            var panel = Make("status", typeof(statusact));
            icons = new GameObject[5];
            // The same five objects sit under the panel and in statusact.status, so the test sees
            // exactly which of them the set-up destroys.
            for (int i = 0; i < 5; i++) { icons[i] = new GameObject("icon" + i); icons[i].transform.parent = panel.transform; }
            panel.GetComponent<statusact>().status = icons;
            gauge = Make("beamgage", typeof(Image), typeof(beamgage));
            skill = gauge.GetComponent<beamgage>();
            skill.sbt = Make("skill icon", typeof(Image)).GetComponent<Image>();
            skill.skilImage = new Sprite[7];
            // Seven distinct sprites, compared by reference later: index 6 is expected for
            // equipment 22 and index 3 for equipment 10.
            for (int i = 0; i < 7; i++) skill.skilImage[i] = new Sprite();
            skill.deleter = new[] { new GameObject("beam button"), new GameObject("beam panel") };
        });
    }

    [Fact]
    public void ARunTakesTheEquipmentStatsAndSpendsTheBonusesOfThatRunOnly()
    {
        RegisterGameScene();
        // Equipment 5 with every bonus flag on, plus score, combo and coin left over from an
        // earlier run; the first load must use the bonuses and zero the leftovers.
        allstatics.eq_num = 5;
        allstatics.xcoin = allstatics.speeder = allstatics.ecan = allstatics.subbaria = true;
        allstatics.subtimegage = 20;
        allstatics.score = 900; allstatics.combo = 7; allstatics.coin = 12;

        Application.LoadLevel("game");
        Engine.Frame();
        Assert.Equal(0.2f, allstatics.jetpow, 4);
        Assert.Equal(0.1f, allstatics.LBefic, 4);
        Assert.Equal(130f, allstatics.elcpoint);
        // This is 130 here and 110 on the second load with the flags untouched, a difference of 20
        // that matches subtimegage.
        Assert.Equal(130f, allstatics.timegage);
        Assert.Equal((1f, 1), (allstatics.hpspeed, allstatics.LB));
        Assert.Equal((0f, 0f, 0), (allstatics.score, allstatics.combo, allstatics.coin));
        Assert.All(icons, icon => Assert.True(icon != null));
        Assert.True(ObjectPool.instance.transform.Cast<Transform>().Single().gameObject.activeInHierarchy);
        Assert.True(allstatics.denchi && !allstatics.charger && !allstatics.adapter && !allstatics.flail);
        // Equipment 5 keeps no skill gauge, so the gauge object has been destroyed.
        Assert.True(gauge == null);

        // A second load with no flag reset: jetpow drops from 0.2 to 0.1, timegage from 130 to
        // 110, and icons 1 to 4 are gone. This shows the first load consumed the bonus flags.
        Application.LoadLevel("game");
        Engine.Frame();
        Assert.Equal(0.1f, allstatics.jetpow, 4);
        Assert.Equal(110f, allstatics.timegage);
        Assert.Equal((0f, 0), (allstatics.hpspeed, allstatics.LB));
        Assert.True(icons[0] != null);
        Assert.All(icons[1..], icon => Assert.True(icon == null));
    }

    [Fact]
    public void EachEquipmentSetsItsOwnFlagAndOnlySkillEquipmentKeepsItsGauge()
    {
        RegisterGameScene();
        allstatics.sayu = 1;
        // Each row holds the equipment number, the one flag name expected to be set (empty for
        // 22), and whether the gauge survives. allstatics.sayu stays 1 through all four loads.
        foreach (var (equipment, flag, kept) in new[] { (8, "charger", false), (9, "adapter", false), (22, "", true), (10, "flail", true) })
        {
            allstatics.eq_num = equipment;
            Application.LoadLevel("game");
            Engine.Frame();
            Assert.Equal(flag, string.Concat(allstatics.denchi ? "denchi" : "", allstatics.charger ? "charger" : "",
                allstatics.adapter ? "adapter" : "", allstatics.flail ? "flail" : ""));
            Assert.Equal(kept, gauge != null);
            // Equipment 22 starts with ibmer.hack set, a full gauge fill and skill sprite 6.
            if (equipment == 22)
            {
                Assert.True(ibmer.hack);
                Assert.Equal(1f, gauge.GetComponent<Image>().fillAmount);
                Assert.Same(skill.skilImage[6], skill.sbt.sprite);
            }
        }
        // The flail's gauge starts empty again after the hack's full one, with its own icon.
        Assert.Equal(0f, gauge.GetComponent<Image>().fillAmount);
        Assert.Same(skill.skilImage[3], skill.sbt.sprite);
        Assert.Equal(88f, skill.deleter[1].transform.localPosition.x);
    }
}
