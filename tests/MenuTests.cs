/*
 * Drives the menu scripts through the Engine harness and checks what they leave behind. Each test
 * either registers scene builders with Engine.Scene, which run when Application.LoadLevel loads
 * that scene, or builds objects at once with Engine.Build. It then runs frames and releases named
 * buttons, and asserts on animator bools, PlayerPrefs, allstatics fields, label texts and the
 * played lists of sounds. The references that the closures capture stay null until the scene is
 * loaded or built. So every assertion comes after LoadLevel or Build followed by Engine.Frame.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>The menu's title, records, login bonus, settings, data deletion, tutorial, help and panels.</summary>
public class MenuTests : MenuTest
{
    /// <summary>
    /// Builds a startsys object with an Animator and gives it a fresh sound through the out
    /// parameter, so the caller can count what it played; the returned animator is where the fade
    /// flags are read.
    /// </summary>
    static Animator Title(string name, out AudioSource sound)
    {
        var title = Script<startsys>(name, typeof(Animator));
        title.sound01 = sound = NewSound();
        return title.GetComponent<Animator>();
    }

    [Fact]
    public void StartFadesIntoTheGameAndMenuFadesBackIntoTheMenu()
    {
        Animator title = null, fade = null;
        AudioSource sound = null;
        Engine.Scene("menu", () => title = Title("title", out sound));
        Engine.Scene("game", () => fade = Title("fade", out _));
        Application.LoadLevel("menu");
        Engine.Frame();

        // Releasing start only raises the title's "game" flag and plays the sound once; the level
        // changes when the FadeGame animation event is sent, and that same event clears the flag.
        Release("start");
        Assert.True(title.GetBool("game"));
        Assert.Single(sound.played);
        title.SendMessage("FadeGame");
        Assert.Equal("game", Application.loadedLevelName);
        Assert.False(title.GetBool("game"));

        // A frame in the game scene lets the fade object start before "menu" is released there.
        Engine.Frame();
        Release("menu");
        Assert.True(fade.GetBool("menu"));
        fade.SendMessage("FadeMenu");
        Assert.Equal("menu", Application.loadedLevelName);
        Assert.False(fade.GetBool("menu"));
    }

    [Fact]
    public void TheSavedRecordsAreLoadedAndShown()
    {
        // The score label rounds, 1234.6 shows as "1235", while the height 87.25 and the coin
        // count 420 show as stored.
        PlayerPrefs.SetFloat("hiscore", 1234.6f);
        PlayerPrefs.SetFloat("hitakasa", 87.25f);
        PlayerPrefs.SetInt("allcoin", 420);
        Text score = null, height = null, coins = null;
        Engine.Build(() =>
        {
            Script<record_getter>("records");
            Script<board_score>("score board").hiscoretext = score = NewText();
            Script<board_takasa>("height board").highertext = height = NewText();
            Script<board_coin>("coin board").nowcointext = coins = NewText();
        });
        // One frame is enough for record_getter to load the prefs and for all three boards to
        // write their labels.
        Engine.Frame();
        Assert.Equal(new[] { "1235", "87.25", "420" }, new[] { score.text, height.text, coins.text });
    }

    [Fact]
    public void TheFirstStartOfADayGivesTheLoginBonusAndTheNextStartThatDayNothing()
    {
        // Starting from 50 coins makes the bonus traceable: a label "300metal" means 300 given, so
        // both allstatics.allcoin and the saved allcoin must read 350.
        PlayerPrefs.SetInt("allcoin", 50);
        GameObject panel = UiPrefab("bonus panel");
        PrefabChild(panel, "amount", typeof(Text));
        Transform bonus = null;
        Engine.Scene("menu", () =>
        {
            var login = Script<daylubounus>("login bonus");
            // SetSerialized fails the test unless "prefab" is a private [SerializeField] field, so
            // this also checks how the scene wires the panel.
            SetSerialized(login, "prefab", panel.transform);
            bonus = login.transform;
        });
        Application.LoadLevel("menu");
        Engine.Frame();

        string amount = bonus.GetComponentInChildren<Text>().text;
        Assert.Matches("^[1-4]00metal$", amount);
        // The label must match 100 to 400 followed by "metal", so its first three characters are
        // always the amount given.
        int given = int.Parse(amount.Substring(0, 3));
        Assert.Equal(50 + given, allstatics.allcoin);
        Assert.Equal(50 + given, PlayerPrefs.GetInt("allcoin"));
        // The day is saved as DateTime.Today.ToString(); the second load on the same day finds it
        // and must add no panel and no coins.
        Assert.Equal(DateTime.Today.ToString(), PlayerPrefs.GetString("login"));

        Application.LoadLevel("menu");
        Engine.Frame();
        Assert.Empty(bonus.Cast<Transform>());
        Assert.Equal(50 + given, PlayerPrefs.GetInt("allcoin"));
    }

    [Fact]
    public void SettingsFillTheSlidersApplyAtOnceAndCloseSetSavesThem()
    {
        // The menu volumes are 1 plus the saved slider value: music 1 + -0.25 = 0.75 and effects 1
        // + -0.5 = 0.5, and a music slider at -1 gives 0.
        PlayerPrefs.SetFloat("BGMmax", -0.25f);
        PlayerPrefs.SetFloat("SEmax", -0.5f);
        PlayerPrefs.SetFloat("Quamax", 1);
        PlayerPrefs.SetInt("motite", 1);
        sound_config settings = null;
        AudioSource music = null, effects = null;
        GameObject canvas = null;
        Engine.Build(() =>
        {
            Script<framerate>("frame rate");
            settings = Script<sound_config>("settings", typeof(Animator));
            settings.BGMer = Script<Slider>("music");
            settings.SEer = Script<Slider>("effects");
            settings.QUAer = Script<Slider>("quality");
            settings.sideSE = NewSound();
            settings.closeSE = NewSound();
            settings.mIcon = new GameObject("hand icon");
            settings.tuton = UiPrefab("tutorial");
            settings.cre = UiPrefab("credits");
            settings.canvasObject = canvas = new GameObject("canvas");
            music = Script<AudioSource>("music player", typeof(menubgm_controller));
            effects = Script<AudioSource>("effects player", typeof(se_contollrer));
        });
        Engine.Frame();
        // The framerate script sets 70 frames a second.
        Assert.Equal(70, Application.targetFrameRate);
        Assert.Equal(new[] { -0.25f, -0.5f, 1 }, new[] { settings.BGMer.value, settings.SEer.value, settings.QUAer.value });
        // A saved motite of 1 mirrors the hand icon to an x scale of -1; "moti" sets
        // allstatics.sayu to 0 and restores the scale to 1.
        Assert.Equal(-1, settings.mIcon.transform.localScale.x);
        Assert.Equal(0.75f, music.volume);
        Assert.Equal(0.5f, effects.volume);

        Release("setting");
        Assert.True(Open(settings));
        // Slider changes apply at once, so music drops to 0 here, but nothing is saved until
        // close_set.
        settings.BGMer.value = -1;
        Release("moti");
        Assert.Equal(0, allstatics.sayu);
        Assert.Equal(1, settings.mIcon.transform.localScale.x);
        Assert.Equal(0, music.volume);
        Release("tuto");
        Release("credit");
        // Each button instantiates its prefab under the canvas, in the order the buttons were
        // released.
        Assert.Equal(new[] { "tutorial(Clone)", "credits(Clone)" }, canvas.transform.Cast<Transform>().Select(t => t.name));

        Release("close_set");
        Assert.False(Open(settings));
        // close_set saves all three sliders and the hand setting; SEmax stays -0.5 because only
        // the music slider moved.
        Assert.Equal(-1, PlayerPrefs.GetFloat("BGMmax"));
        Assert.Equal(-0.5f, PlayerPrefs.GetFloat("SEmax"));
        Assert.Equal(1, PlayerPrefs.GetFloat("Quamax"));
        Assert.Equal(0, PlayerPrefs.GetInt("motite"));
        Assert.Single(settings.closeSE.played);
    }

    [Fact]
    public void DeletingDataOpensEachStageThenWipesTheSaveAndGoesToTheMenu()
    {
        PlayerPrefs.SetInt("allcoin", 999);
        PlayerPrefs.SetInt("kasas3", 1);
        Animator stages = null, title = null, newTitle = null;
        // The menu scene gets its own allstatics and title, so that after the fade the reset flag
        // and the freshly built title can be checked.
        Engine.Scene("menu", () =>
        {
            Make("statics", typeof(allstatics));
            newTitle = Title("title", out _);
        });
        Engine.Build(() =>
        {
            var delete = Script<delete_kakunin>("delete", typeof(Animator));
            delete.sideSE = NewSound();
            stages = delete.GetComponent<Animator>();
            title = Title("title", out _);
        });
        Engine.Frame();
        // d_kaku raises "open", and delyes0 to delyes4 each raise the next flag in turn: delyes0
        // sets open1 and delyes4 sets open5.
        string[] flags = { "open", "open1", "open2", "open3", "open4", "open5" };
        Release("d_kaku");
        for (int i = 0; i < 5; i++)
        {
            Assert.False(stages.GetBool(flags[i + 1]));
            Release("delyes" + i);
            Assert.True(stages.GetBool(flags[i + 1]));
        }
        Release("delquit");
        // delquit clears all six flags without touching the save.
        Assert.DoesNotContain(flags, stages.GetBool);

        Release("d_kaku");
        // The OpenFalse animation event closes every stage and deletes the saved keys, both
        // allcoin and kasas3.
        stages.SendMessage("OpenFalse");
        Assert.DoesNotContain(flags, stages.GetBool);
        Assert.False(PlayerPrefs.HasKey("allcoin") || PlayerPrefs.HasKey("kasas3"));
        Engine.Frame();
        // The frame after the wipe raises the title's "menu" flag; FadeMenu then loads the menu,
        // where reset must read false and the new title must not start fading.
        Assert.True(title.GetBool("menu"));
        title.SendMessage("FadeMenu");
        Engine.Frame();
        Assert.False(allstatics.reset);
        Assert.False(newTitle.GetBool("menu"));
    }

    [Fact]
    public void TheTutorialShowsUntilClosedAndNeverAgain()
    {
        GameObject panel = UiPrefab("tutorial", typeof(Animator), typeof(AudioSource), typeof(tutopanel));
        // The panel's tutopanel plays through the AudioSource on the panel itself.
        panel.GetComponent<tutopanel>().sound01 = panel.GetComponent<AudioSource>();
        GameObject canvas = null, undo = null, sign = null;
        Engine.Scene("menu", () =>
        {
            var tutorial = Script<tuto_undo>("tutorial");
            tutorial.tuton = panel;
            tutorial.canvasObject = canvas = new GameObject("canvas");
            undo = tutorial.gameObject;
            sign = Make("touch sign", typeof(touch_sign));
        });
        Application.LoadLevel("menu");
        Engine.Frame();
        // Single fails unless the first load shows exactly one tutorial panel under the canvas.
        Transform shown = canvas.transform.Cast<Transform>().Single();

        // close_tuto saves tuto as 1 and raises the panel's "close" flag; the AnimationOwari event
        // then removes the panel, which compares equal to null by the next frame.
        Release("close_tuto");
        Assert.Equal(1, PlayerPrefs.GetInt("tuto"));
        Assert.True(Open(shown, "close"));
        shown.SendMessage("AnimationOwari");
        Engine.Frame();
        Assert.True(shown == null);
        // Pressing Jump removes the touch sign.
        CrossPlatformInputManager.SetButtonDown("Jump");
        Engine.Frame();
        Assert.True(sign == null);

        // With tuto saved, the next load adds no panel and removes the tuto_undo object itself.
        Application.LoadLevel("menu");
        Engine.Frame();
        Assert.Empty(canvas.transform.Cast<Transform>());
        Assert.True(undo == null);
    }

    /// <summary>
    /// The name of the EventSystem's selected object picks the help text that button_help writes
    /// into its label.
    /// </summary>
    static void Help(string selected, out Text label)
    {
        var help = Script<button_help>("help", typeof(RectTransform));
        help.tex = label = NewText();
        help.contents = Script<EventSystem>("events").gameObject;
        help.contents.GetComponent<EventSystem>().currentSelectedGameObject = new GameObject(selected);
    }

    [Fact]
    public void HoldingThePointerOnAButtonFadesInItsHelpAndReleaseFadesItOut()
    {
        Text label = null;
        Engine.Build(() => Help("config", out label));
        Engine.Frame();
        Engine.Pointer(new Vector3(100, 200), true);
        // Held at one point, the text is set by 0.7 s while its alpha is still 0, and by 1.3 s the
        // alpha is about 0.702; within 0.3 s of letting go the alpha is back to 0.
        Engine.Run(0.7f);
        Assert.Equal("せってい", label.text);
        Assert.Equal(0, label.color.a);
        Engine.Run(0.6f);
        Assert.Equal(0.7023f, label.color.a, 3);

        Engine.Pointer(new Vector3(100, 200), false);
        Engine.Run(0.3f);
        Assert.Equal(0, label.color.a);
    }

    [Fact]
    public void AnUnknownButtonHasNoHelpAndDriftingCancelsTheHold()
    {
        Text unknown = null, config = null;
        Engine.Build(() =>
        {
            Help("somewhere", out unknown);
            Help("config", out config);
        });
        Engine.Frame();
        Engine.Pointer(new Vector3(100, 200), true);
        Engine.Run(0.5f);
        // Moving 30 units while holding cancels the hold, so a further second brings no fade-in;
        // the unknown selection gets an empty text.
        Engine.Pointer(new Vector3(100, 230), true);
        Engine.Run(1f);
        Assert.Equal("", unknown.text);
        Assert.Equal(0, config.color.a);
    }

    [Fact]
    public void PanelsOpenAndCloseOnTheirButtonsAndAClickReloadsTheLevel()
    {
        caution_panel caution = null;
        shosaipanel details = null;
        cre_panel credits = null;
        shop_panel shop = null;
        LevelReset restart = null;
        // loads counts the runs of the scene builder, so the click on restart must bring it from 1
        // to 2 while staying in "game".
        int loads = 0;
        Engine.Scene("game", () =>
        {
            loads++;
            caution = Script<caution_panel>("caution", typeof(Animator));
            caution.sound01 = NewSound();
            details = Script<shosaipanel>("details", typeof(Animator));
            details.sound01 = NewSound();
            details.ware = new GameObject("ware");
            credits = Script<cre_panel>("credits", typeof(Animator));
            shop = Script<shop_panel>("shop", typeof(Animator));
            shop.sideSE = NewSound();
            shop.closeSE = NewSound();
            shop.kasaname = NewText();
            restart = Script<LevelReset>("restart");
        });
        Application.LoadLevel("game");
        Engine.Frame();

        Release("back");
        // back opens the caution flag and modoranai closes it again; quiter raises the details'
        // "close", and AnimationOwari then deactivates ware.
        Assert.True(Open(caution, "caution"));
        Release("modoranai");
        Assert.False(Open(caution, "caution"));
        Release("quiter");
        Assert.True(Open(details, "close"));
        details.SendMessage("AnimationOwari");
        Assert.False(details.ware.activeInHierarchy);
        Release("close_cre");
        Assert.True(Open(credits, "close"));
        Release("shop");
        Assert.True(Open(shop));
        Assert.Equal("np-001", shop.kasaname.text);
        Release("shopclose");
        Assert.False(Open(shop));

        restart.OnPointerClick(new PointerEventData());
        Assert.Equal(2, loads);
        Assert.Equal("game", Application.loadedLevelName);
    }
}
