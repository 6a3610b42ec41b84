/*
 * Checks the HUD scripts that read allstatics each frame. Text fields format score, height, coins,
 * combo, speed, time and counters, and Image gauges fill from the same values. The alert and
 * boss-gauge animators follow them too. Some gauges also write back, holding timegage, hpspeed and
 * ctime in range. So a test sets the statics, builds the scene, runs a frame and reads both the UI
 * and the statics.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The in-game HUD reads the run's shared values every frame.</summary>
public class HudTests : EngineTest
{
    /// <summary>
    /// A plain object with one component, for the texts and images the scripts only point at.
    /// </summary>
    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    [Fact]
    public void HudShowsTheRunsValues()
    {
        allstatics.score = 123.9f; allstatics.takasa = 45.5f; allstatics.coin = 7; allstatics.combo = 2.37f;
        allstatics.hpspeed = 0.0123f; allstatics.timegage = 30.4f; allstatics.elcpoint = 60; allstatics.ctime = 2.5f;
        allstatics.enelimit = 3; allstatics.bosshp = 3;
        Text score = null, takasa = null, coin = null, combo = null, speed = null, time = null, timer = null, enemies = null;
        Image timeFill = null, speedFill = null, comboFill = null, drain = null, bossFill = null;
        Engine.Build(() =>
        {
            Add<now_score>("score").scoretext = score = Add<Text>("score text");
            Add<now_takasa>("height").takasatext = takasa = Add<Text>("height text");
            Add<now_coin>("coin").cointext = coin = Add<Text>("coin text");
            Add<now_combo>("combo").combotext = combo = Add<Text>("combo text");
            Add<now_speed>("speed").speedtext = speed = Add<Text>("speed text");
            Add<now_time>("time").timetext = time = Add<Text>("time text");
            Add<combotime>("combo timer").combotext = timer = Add<Text>("timer text");
            Add<enemy_point>("enemies").timetext = enemies = Add<Text>("enemies text");
            timeFill = Make("time gauge", typeof(Image), typeof(timegage)).GetComponent<Image>();
            speedFill = Make("speed gauge", typeof(Image), typeof(speedgage)).GetComponent<Image>();
            comboFill = Make("combo gauge", typeof(Image), typeof(combogage)).GetComponent<Image>();
            drain = Make("drain", typeof(Image), typeof(gagemove)).GetComponent<Image>();
            var boss = Make("boss gauge", typeof(Animator), typeof(bossgageact)).GetComponent<bossgageact>();
            boss.bossName = Add<Text>("boss name");
            boss.bossHp = Add<Text>("boss hp");
            boss.gage = bossFill = Add<Image>("boss fill");
        });
        Engine.Frame();

        // Expected formats: 123.9 cut to 123, combo 2.37 to x2.3, speed 0.0123 as 12ag, time 30.4
        // as 30%, and ctime 2.5 and enelimit 3 as they are.
        Assert.Equal(new[] { "123", "45.5", "7", "x2.3", "12ag", "30%", "2.5", "3" },
            new[] { score.text, takasa.text, coin.text, combo.text, speed.text, time.text, timer.text, enemies.text });
        // The time gauge fills by timegage over elcpoint: 30.4 / 60 ≈ 0.507.
        Assert.Equal(30.4f / 60, timeFill.fillAmount, 4);
        Assert.Equal(0.0123f, speedFill.fillAmount, 4);
        // ctime 2.5 fills the combo gauge to 0.5, half of the 5 that the next test sees ctime set
        // to.
        Assert.Equal(0.5f, comboFill.fillAmount, 4);
        // The drain image shows the rest: 1 - 0.0123.
        Assert.Equal(1 - 0.0123f, drain.fillAmount, 4);
        Assert.Equal(0.5f, bossFill.fillAmount, 4);
    }

    [Fact]
    public void GaugesClampTheSharedValuesTheyShow()
    {
        // Values past their ranges, with LB at 1.
        allstatics.elcpoint = 60; allstatics.timegage = 80; allstatics.hpspeed = 1.4f; allstatics.LB = 1; allstatics.ctime = 1;
        Engine.Build(() =>
        {
            Add<now_time>("time").timetext = Add<Text>("time text");
            Make("speed gauge", typeof(Image), typeof(speedgage));
            Make("combo gauge", typeof(Image), typeof(combogage));
        });
        Engine.Frame();
        // timegage is cut to elcpoint 60 and hpspeed to 1, and with LB 1 ctime is set to 5 even
        // from 1.
        Assert.Equal(60, allstatics.timegage);
        Assert.Equal(1, allstatics.hpspeed);
        Assert.Equal(5, allstatics.ctime);

        allstatics.timegage = -5; allstatics.hpspeed = -0.2f; allstatics.LB = 0; allstatics.ctime = 1;
        Engine.Frame();
        // Below range both go to 0, and with LB 0 ctime 1 is left alone.
        Assert.Equal(0, allstatics.timegage);
        Assert.Equal(0, allstatics.hpspeed);
        Assert.Equal(1, allstatics.ctime);
    }

    [Fact]
    public void ComboTimerShowsBreakOrScrambledDigitsAndFreezesWhilePaused()
    {
        allstatics.ctime = 0;
        Text timer = null;
        Engine.Build(() => Add<combotime>("combo timer").combotext = timer = Add<Text>("timer text"));
        Engine.Frame();
        // An empty combo timer reads break;.
        Assert.Equal("break;", timer.text);

        allstatics.ctime = 3; allstatics.LB = 1;
        Engine.Frame();
        // With LB 1 the timer shows eight digits with no leading zero in place of the time.
        Assert.Matches("^[1-9][0-9]{7}$", timer.text);

        allstatics.LB = 0; Time.timeScale = 0;
        string shown = timer.text;
        // With time stopped the shown digits do not change from frame to frame.
        Engine.Frame();
        Assert.Equal(shown, timer.text);
    }

    [Fact]
    public void AlertFollowsTheTimeGaugeAndLimitBreak()
    {
        allstatics.timegage = 20; allstatics.LB = 1;
        Animator alert = null;
        Engine.Build(() => alert = Make("alert", typeof(Animator), typeof(aleart_sys)).GetComponent<Animator>());
        Engine.Frame();
        // 20 is already the caution level; 21 is not.
        Assert.True(alert.GetBool("caution"));
        Assert.True(alert.GetBool("limitbreak"));

        allstatics.timegage = 21; allstatics.LB = 0;
        Engine.Frame();
        Assert.False(alert.GetBool("caution"));
        Assert.False(alert.GetBool("limitbreak"));
        Assert.False(alert.GetBool("dead"));

        allstatics.timegage = 0;
        Engine.Frame();
        // dead follows the gauge reaching 0.
        Assert.True(alert.GetBool("dead"));
    }

    [Fact]
    public void BossGaugeOpensAndSpawnsItsSignOnlyAtTheStartOfEachAppearance()
    {
        var canvas = new GameObject("canvas");
        Animator gauge = null;
        Engine.Build(() =>
        {
            var boss = Make("boss gauge", typeof(Animator), typeof(bossgageact)).GetComponent<bossgageact>();
            gauge = boss.GetComponent<Animator>();
            boss.bossName = Add<Text>("boss name");
            boss.bossHp = Add<Text>("boss hp");
            boss.gage = Add<Image>("boss fill");
            boss.canvasObject = canvas;
            boss.suc = Engine.Prefab("sign");
        });
        allstatics.bossappear = true;
        // Half a second after bossappear turns true, the gauge is open and signs are on the
        // canvas.
        Engine.Run(0.5f);
        Assert.True(gauge.GetBool("open"));
        int signs = canvas.transform.Cast<Transform>().Count();
        Assert.NotEqual(0, signs);

        allstatics.bossappear = false;
        Engine.Frame();
        Assert.False(gauge.GetBool("open"));
        allstatics.bossappear = true;
        Engine.Run(0.5f);
        // A new appearance spawns the same count again, so the 0.5 s of frames while bossappear
        // stayed true spawned nothing more.
        Assert.Equal(2 * signs, canvas.transform.Cast<Transform>().Count());
    }
}
