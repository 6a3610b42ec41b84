using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu's parts that use a service: the secret bonus and its ad, sharing, the leaderboard.</summary>
public class MenuServiceTests : MenuTest
{
    urawaza secret;
    Animator adPanel;
    GameObject canvas;

    /// <summary>
    /// Registers the menu builder and loads it; called again in a test, it reloads the scene with a
    /// new urawaza and canvas.
    /// </summary>
    void LoadSecretBonusMenu()
    {
        Engine.Scene("menu", () =>
        {
            secret = Script<urawaza>("secret bonus", typeof(Animator));
            secret.bSE = NewSound();
            secret.okSE = NewSound("ok");
            secret.honbun = NewText();
            secret.canvasObject = canvas = new GameObject("canvas");
            secret.suc = UiPrefab("success");
            secret.fail = UiPrefab("fail");
            adPanel = Script<Animator>("ad panel", typeof(dogabutton));
            secret.doga = adPanel.gameObject;
        });
        Application.LoadLevel("menu");
        Engine.Frame();
    }

    void Tap(string button, int times)
    {
        for (int i = 0; i < times; i++) Release(button);
    }

    string[] Popups() => canvas.transform.Cast<Transform>().Select(t => t.name).ToArray();

    [Fact]
    public void TenTapsOpenTheFreeBonusOncePerDay()
    {
        LoadSecretBonusMenu();
        // The tenth tap opens the panel, not the ninth.
        Tap("ura", 9);
        Assert.False(Open(secret));
        Release("ura");
        Assert.True(Open(secret));
        Assert.StartsWith("シュトクmetalガ", secret.honbun.text);

        Release("uraok");
        Assert.True(allstatics.xcoin);
        // The free bonus stores today's date under past.
        Assert.Equal(DateTime.Today.ToString(), PlayerPrefs.GetString("past"));
        Assert.Equal(new[] { "success(Clone)" }, Popups());
        // The ok clip is the last one played through bSE.
        Assert.Same(secret.okSE.clip, secret.bSE.played.Last());
        Assert.True(adPanel.GetBool("close"));

        LoadSecretBonusMenu();
        Tap("ura", 10);
        // It is the same day, so the ten taps open zannen instead.
        Assert.False(Open(secret));
        Assert.True(Open(secret, "zannen"));
        Assert.StartsWith("ムリョウ ウラワザ\nホンジツブン", secret.honbun.text);
    }

    [Fact]
    public void AFinishedAdGivesTheBonusWithoutUsingTheDay()
    {
        Advertisement.SetReadyForTest(ShowResult.Finished);
        LoadSecretBonusMenu();
        Tap("ura", 10);
        Release("doga");
        Engine.Run(0.1f);
        Assert.True(allstatics.xcoin);
        Assert.Equal(new[] { "success(Clone)" }, Popups());
        Assert.True(adPanel.GetBool("close"));
        Assert.False(Open(secret));
        // The ad bonus leaves past unset, so the free bonus is still there that day.
        Assert.False(PlayerPrefs.HasKey("past"));
    }

    [Theory]
    [InlineData(ShowResult.Failed)]
    [InlineData(ShowResult.Skipped)]
    [InlineData(null)]
    public void AFailedOrSkippedAdOrUracloseShowsTheFailPopup(ShowResult? ad)
    {
        Advertisement.SetReadyForTest(ad);
        LoadSecretBonusMenu();
        Tap("ura", 10);
        // With no result set, the panel is closed with uraclose; the other cases tap doga and get
        // that ad result.
        Release(ad == null ? "uraclose" : "doga");
        Engine.Run(0.1f);
        Assert.False(allstatics.xcoin);
        Assert.Equal(new[] { "fail(Clone)" }, Popups());
        Assert.True(adPanel.GetBool("fast"));
        Assert.False(Open(secret));
    }

    [Fact]
    public void NoReadyAdLeavesThePanelOpen()
    {
        LoadSecretBonusMenu();
        Tap("ura", 10);
        // The fixture set no ad ready, so doga does nothing here.
        Release("doga");
        Engine.Run(0.1f);
        Assert.True(Open(secret));
        Assert.Empty(Popups());
        Assert.False(adPanel.GetBool("fast") || adPanel.GetBool("close"));
    }
    [Fact]
    public void ShareTakesAScreenshotAndPostsItASecondLater()
    {
        AudioSource sound = null;
        // The same share object is built in both scenes, and sound is reassigned at each load.
        Action share = () => Script<tweetsys>("share").sound01 = sound = NewSound();
        Engine.Scene("menu", share);
        Engine.Scene("game", share);
        Application.LoadLevel("menu");
        Engine.Frame();
        SocialConnector.Post before = SocialConnector.lastPost;
        // A T press and release, then a frame, shares from the menu.
        Engine.Key(KeyCode.T, true);
        Engine.Key(KeyCode.T, false);
        Engine.Frame();
        Assert.Single(sound.played);
        Assert.Equal("image.png", Application.capturedScreenshot);
        Engine.Run(0.95f);
        // Nothing is posted at 0.95 s; by 1.05 s the post is there.
        Assert.Same(before, SocialConnector.lastPost);
        Engine.Run(0.1f);
        SocialConnector.Post post = SocialConnector.lastPost;
        Assert.Equal(SocialConnector.ServiceType.Twitter, post.service);
        Assert.StartsWith("降り注ぐは弾の雨、反重力ひっぱりかさアクション！", post.message);
        // The posted image is the captured file in the save folder.
        Assert.Equal(saveDir + "/image.png", post.imagePath);

        Application.LoadLevel("game");
        allstatics.takasa = 153;
        allstatics.score = 1234.5f;
        Release("tweet");
        Engine.Run(1.1f);
        // In the game scene the message starts with the height and the whole-number score, then a
        // shortened tagline.
        Assert.StartsWith("153到達！1234点！降り注ぐは弾の雨…", SocialConnector.lastPost.message);
    }

    [Fact]
    public void TheLeaderboardSignsInAtStartAndShowsOnCenter()
    {
        Engine.Build(() => Make("leaderboard", typeof(gamecentersys)));
        Engine.Frame();
        // Start activates Play Games and signs in, and the leaderboard waits for center.
        Assert.True(GooglePlayGames.PlayGamesPlatform.activated);
        Assert.True(Social.authenticated);
        Assert.Equal(0, Social.leaderboardShown);
        Release("center");
        Assert.Equal(1, Social.leaderboardShown);
    }
}
