using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Pause and game over, the last-chance continue, the records kept at game over.</summary>
public class GameOverTests : EngineTest
{
    /// <summary>
    /// Builds the pause object and runs one frame so it is set up before a test presses anything.
    /// </summary>
    static stop_sys Pause()
    {
        stop_sys pause = null;
        Engine.Build(() =>
        {
            pause = Make("pause", typeof(Animator), typeof(stop_sys)).GetComponent<stop_sys>();
            pause.sound01 = NewSound("pause sound");
            pause.chips = new GameObject("game over chips");
        });
        Engine.Frame();
        return pause;
    }

    [Fact]
    public void StopAndResumeFreezeTheRunAndTimeOutShowsTheGameOverChips()
    {
        allstatics.timegage = 50;
        stop_sys pause = Pause();
        var animator = pause.GetComponent<Animator>();
        Assert.False(pause.chips.activeInHierarchy);

        Release("stop");
        Assert.Equal(0, Time.timeScale);
        Assert.True(animator.GetBool("stop"));
        Release("resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(animator.GetBool("stop"));
        Assert.Equal(2, pause.sound01.played.Count);

        // Time running out is enough for the game-over chips and the dead flag; no button is
        // pressed.
        allstatics.timegage = 0;
        Engine.Frame();
        Assert.True(pause.chips.activeInHierarchy);
        Assert.True(animator.GetBool("dead"));
    }

    [Fact]
    public void GoingToTheBackgroundPausesOnlyWhileTimeRemainsAndStartOrMenuResume()
    {
        allstatics.timegage = 0;
        stop_sys pause = Pause();
        // With the gauge at 0 the run is already over, so going to the background leaves time
        // running.
        pause.SendMessage("OnApplicationPause", true);
        Assert.Equal(1, Time.timeScale);

        allstatics.timegage = 5;
        pause.SendMessage("OnApplicationPause", true);
        Assert.Equal(0, Time.timeScale);
        Assert.True(pause.GetComponent<Animator>().GetBool("stop"));
        pause.SendMessage("OnApplicationPause", false);
        // Coming back does not resume; only start does, and menu after a stop also leaves time at
        // 1.
        Assert.Equal(0, Time.timeScale);
        Release("start");
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.GetComponent<Animator>().GetBool("stop"));

        Release("stop");
        Release("menu");
        Assert.Equal(1, Time.timeScale);
    }

    // ---- the last-chance continue ----

    awkesystem dialog;
    /// <summary>
    /// The ad button's animator, where the tests read close when a continue is taken and fast when
    /// the run is given up.
    /// </summary>
    Animator adPanel;

    /// <summary>
    /// The game scene with the continue dialog and its ad button. The seed decides the dialog's
    /// draws in Start: 1 and 3 keep it (price x1, x3), 2 removes it.
    /// </summary>
    void Dialog(int seed)
    {
        Engine.Scene("game", () =>
        {
            dialog = Make("awakening", typeof(Animator), typeof(awkesystem)).GetComponent<awkesystem>();
            dialog.flavor = new GameObject("flavor").AddComponent<Text>();
            dialog.hituyoumetal = new GameObject("price").AddComponent<Text>();
            dialog.nowmetal = new GameObject("coins").AddComponent<Text>();
            dialog.awaketext = new GameObject("state").AddComponent<Text>();
            dialog.awakeSE = NewSound("awake sound");
            dialog.buttonSE = NewSound("button sound");
            dialog.errorSE = NewSound("error sound");
            dialog.canvasObject = new GameObject("canvas");
            dialog.tarimasen = Engine.Prefab("not enough");
            dialog.dogaButton = Make("ad button", typeof(Animator), typeof(dogabutton));
            adPanel = dialog.dogaButton.GetComponent<Animator>();
        });
        // Seeded after the scene is registered and before it loads, so the dialog's Start draws
        // from this seed.
        UnityEngine.Random.InitState(seed);
        Application.LoadLevel("game");
        Engine.Frame();
    }

    /// <summary>
    /// Drops the gauge below 1 and runs a frame, which opens the continue dialog and pauses the
    /// run.
    /// </summary>
    static void Awaken()
    {
        allstatics.timegage = 0.5f;
        Engine.Frame();
    }

    [Fact]
    public void ContinueWithEnoughCoinsPaysAndTheChargerResumesTheRun()
    {
        allstatics.elcpoint = 100; allstatics.timegage = 50; allstatics.allcoin = 1000; allstatics.coin = 30;
        Dialog(3);
        // Seed 3 with elcpoint 100 prices the continue at 300, and the ad button stays hidden
        // until the dialog opens.
        Assert.Equal(300, allstatics.nedan);
        Assert.False(dialog.dogaButton.activeInHierarchy);

        Awaken();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, allstatics.timegage);
        Assert.True(allstatics.awaking);
        Assert.Equal(0, allstatics.coin);
        // Opening the dialog banks the run's coins: 1000 + 30 = 1030 saved, coin back to 0 and the
        // gauge raised to 1.
        Assert.Equal(1030, PlayerPrefs.GetInt("allcoin"));
        Assert.True(dialog.dogaButton.activeInHierarchy);
        Assert.Equal("ひつようmetal:300", dialog.hituyoumetal.text);

        Release("conte");
        // Paying takes the price from the banked coins, 1030 - 300 = 730, and saves it at once.
        Assert.Equal(730, allstatics.allcoin);
        Assert.Equal(730, PlayerPrefs.GetInt("allcoin"));
        Assert.True(dialog.GetComponent<Animator>().GetBool("awaking"));
        Assert.True(adPanel.GetBool("close"));

        // DenchiCharger, sent here by hand, starts charging and restarts time; the dialog is gone
        // by the next frame.
        dialog.SendMessage("DenchiCharger");
        Assert.True(allstatics.charging);
        Assert.Equal(1, Time.timeScale);
        Engine.Frame();
        Assert.True(dialog == null);
    }

    [Fact]
    public void TooFewCoinsAreRefusedWithThePopupAndAPaidContinueIsChargedOnce()
    {
        allstatics.elcpoint = 100; allstatics.timegage = 0.1f;
        Dialog(1);
        Engine.Frame();
        // The gauge is already at 0.1 here, yet the run is not paused until Awaken.
        Assert.Equal(1, Time.timeScale);
        Awaken();
        Assert.Equal(0, Time.timeScale);

        Release("conte");
        // With zero coins there is one not-enough popup on the canvas, one error sound, no payment
        // and no awakening.
        Assert.Single(dialog.canvasObject.transform.Cast<Transform>());
        Assert.Single(dialog.errorSE.played);
        Assert.Equal(0, allstatics.allcoin);
        Assert.False(dialog.GetComponent<Animator>().GetBool("awaking"));

        allstatics.allcoin = 250;
        Release("conte");
        Release("conte");
        // With 250 coins the seed-1 price of 100 is taken once; the second tap charges nothing
        // more and adds no popup.
        Assert.Equal(150, allstatics.allcoin);
        Assert.Single(dialog.canvasObject.transform.Cast<Transform>());
        Assert.True(dialog.GetComponent<Animator>().GetBool("awaking"));
    }

    [Fact]
    public void GivingUpEndsTheRunThroughTheGameOverEventAndSomeRunsHaveNoDialog()
    {
        allstatics.elcpoint = 100; allstatics.timegage = 50;
        Dialog(1);
        Awaken();
        Release("noconte");
        Assert.True(dialog.GetComponent<Animator>().GetBool("not"));
        Assert.True(adPanel.GetBool("fast"));
        // GameOver, sent by hand, sets the gauge to 0 and time back to 1, and the dialog is gone a
        // frame later.
        dialog.SendMessage("GameOver");
        Assert.Equal(0, allstatics.timegage);
        Assert.Equal(1, Time.timeScale);
        Engine.Frame();
        Assert.True(dialog == null);

        allstatics.timegage = 50;
        Dialog(2);
        Assert.True(dialog == null);
    }

    [Fact]
    public void TheAdButtonAwakensForFreeOnlyAfterAFinishedAd()
    {
        allstatics.elcpoint = 100; allstatics.timegage = 50; allstatics.allcoin = 20;
        Dialog(1);
        Awaken();
        Release("doga");
        Engine.Run(0.1f);
        // The fixture left no ad ready, so the tap changes neither animator.
        Assert.False(adPanel.GetBool("close") || adPanel.GetBool("fast"));
        Assert.False(dialog.GetComponent<Animator>().GetBool("awaking"));

        Advertisement.SetReadyForTest(ShowResult.Finished);
        Release("doga");
        Engine.Run(0.1f);
        Assert.True(adPanel.GetBool("close"));
        Assert.True(dialog.GetComponent<Animator>().GetBool("awaking"));
        Assert.Equal(20, allstatics.allcoin);
        // A finished ad awakens without touching allcoin, and dogabutton.kokoku is back to 0
        // afterwards.
        Assert.Equal(0, dogabutton.kokoku);

        Dialog(1);
        Awaken();
        Advertisement.SetReadyForTest(ShowResult.Skipped);
        Release("doga");
        Engine.Run(0.1f);
        // A skipped ad counts as giving up: the panel goes fast and the dialog takes the not
        // branch.
        Assert.True(adPanel.GetBool("fast"));
        Assert.True(dialog.GetComponent<Animator>().GetBool("not"));
        Assert.False(dialog.GetComponent<Animator>().GetBool("awaking"));
    }

    // ---- the records kept at game over ----

    static void Records(int characters)
    {
        // Builds the recorder with characternum set and runs one frame while the gauge is still
        // above 0.
        Engine.Build(() => Make("records", typeof(recode_save)).GetComponent<recode_save>().characternum = characters);
        Engine.Frame();
    }

    [Fact]
    public void TimeOutSavesTheBeatenScoreTheCoinsAndTheKillsAndReportsThem()
    {
        PlayerPrefs.SetFloat("hiscore", 100); PlayerPrefs.SetFloat("hitakasa", 50);
        PlayerPrefs.SetInt("allcoin", 20); PlayerPrefs.SetInt("zukan1", 2);
        allstatics.timegage = 10;
        Records(2);
        allstatics.score = 150.4f; allstatics.takasa = 40; allstatics.coin = 5;
        allstatics.geki[1] = 3; allstatics.geki[2] = 1;

        allstatics.timegage = 0;
        Engine.Frame();
        // 150.4 beats 100 and is saved as 150, height 40 does not beat 50, and coins become 20 + 5
        // = 25.
        Assert.Equal(150, PlayerPrefs.GetFloat("hiscore"));
        Assert.Equal(50, PlayerPrefs.GetFloat("hitakasa"));
        Assert.Equal(25, PlayerPrefs.GetInt("allcoin"));
        // Kills add to the saved count per index: zukan1 2 + 3 = 5, zukan2 0 + 1 = 1, and zukan0
        // stays 0.
        Assert.Equal(new[] { 0, 5, 1 }, new[] { 0, 1, 2 }.Select(i => PlayerPrefs.GetInt("zukan" + i)));
        Assert.Equal(new long[] { 150 }, Social.reportedScores["LEADERBOARD_ID_HISCORE"]);
        Assert.False(Social.reportedScores.ContainsKey("LEADERBOARD_ID_HITAKASA"));
        // Only the beaten score is reported, and the kill board gets the new total 0 + 5 + 1 = 6.
        Assert.Equal(new long[] { 6 }, Social.reportedScores["LEADERBOARD_ID_GEKIHA"]);
        Assert.Contains("\"hiscore\":\"f:150\"", File.ReadAllText(Path.Combine(saveDir, "PlayerPrefs.json")));
    }

    [Fact]
    public void RecordsAreKeptOnlyOnceAndAnUnbeatenScoreStays()
    {
        PlayerPrefs.SetFloat("hiscore", 100); PlayerPrefs.SetFloat("hitakasa", 50); PlayerPrefs.SetInt("allcoin", 20);
        allstatics.timegage = 10;
        Records(0);
        allstatics.score = 99; allstatics.takasa = 60; allstatics.coin = 5; allstatics.geki[0] = 1;

        allstatics.timegage = 0;
        Engine.Frame();
        // These changes come after the game over and must not be recorded during the next half
        // second.
        allstatics.coin = 9; allstatics.takasa = 70; allstatics.geki[0] = 4;
        Engine.Run(0.5f);
        Assert.Equal(100, PlayerPrefs.GetFloat("hiscore"));
        // Height 60 beats 50 but score 99 does not beat 100, so only the height board gets a
        // report.
        Assert.Equal(60, PlayerPrefs.GetFloat("hitakasa"));
        Assert.Equal(25, PlayerPrefs.GetInt("allcoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("zukan0"));
        Assert.False(Social.reportedScores.ContainsKey("LEADERBOARD_ID_HISCORE"));
        Assert.Equal(new long[] { 60 }, Social.reportedScores["LEADERBOARD_ID_HITAKASA"]);
        Assert.Single(Social.reportedScores["LEADERBOARD_ID_GEKIHA"]);
    }
}
