using UnityEngine;
using Xunit;

/// <summary>The game scene's music follows the height, the game over, the pause and the awakening.</summary>
public class MusicTests : EngineTest
{
    bgm_controller music;

    void Music()
    {
        Engine.Build(() =>
        {
            music = Make("music", typeof(AudioSource), typeof(bgm_controller)).GetComponent<bgm_controller>();
            music.mainbgm = NewSound("main"); music.overbgm = NewSound("over"); music.awakebgm = NewSound("awake");
            music.taikikenbgm = NewSound("sky"); music.utyubgm = NewSound("space"); music.tukibgm = NewSound("moon");
            music.mainbgm.Play();
        });
        Engine.Frame();
    }

    [Fact]
    public void TracksSwitchAtTheirHeightsAfterTheirDelaysAndTheGameOverTrackPlaysOnce()
    {
        allstatics.timegage = 50;
        Music();
        allstatics.takasa = 1500;
        Engine.Run(0.9f);
        Assert.False(music.mainbgm.isPlaying);
        Assert.Empty(music.taikikenbgm.played);
        Engine.Run(0.2f);
        Assert.True(music.taikikenbgm.isPlaying);

        allstatics.takasa = 2000;
        Engine.Run(1.1f);
        Assert.False(music.taikikenbgm.isPlaying);
        Assert.True(music.utyubgm.isPlaying);

        allstatics.takasa = 2800;
        Engine.Run(7.9f);
        Assert.Empty(music.tukibgm.played);
        Engine.Run(0.2f);
        Assert.False(music.utyubgm.isPlaying);
        Assert.True(music.tukibgm.isPlaying);

        allstatics.timegage = 0;
        Engine.Run(3f);
        Assert.False(music.tukibgm.isPlaying);
        Assert.Single(music.overbgm.played);
        Assert.Single(music.taikikenbgm.played);

        var manager = Make("sound manager", typeof(AudioSource), typeof(SoundManager));
        var clip = new AudioClip();
        SoundManager.Play(clip);
        Assert.Equal(new[] { clip }, manager.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void PauseMenuAndAwakeningSetTheVolume()
    {
        allstatics.timegage = 50; allstatics.bgmmax = 0.5f;
        // The pause runs before the music in the frame: the other way round the music would see
        // "stop" while time still runs and put the full volume back (the scene's order decides).
        Engine.Build(() =>
        {
            var pause = Make("pause", typeof(Animator), typeof(stop_sys)).GetComponent<stop_sys>();
            pause.sound01 = NewSound("pause sound");
            pause.chips = new GameObject("chips");
        });
        Music();
        var volume = music.GetComponent<AudioSource>();
        Assert.Equal(1.5f, volume.volume, 4);
        Release("stop");
        Engine.Frame();
        Assert.Equal(0.45f, volume.volume, 4);
        Release("resume");
        Assert.Equal(1.5f, volume.volume, 4);
        Release("menu");
        Assert.Equal(0.15f, volume.volume, 4);

        // What the continue dialog does when the gauge falls to its last point.
        allstatics.awaking = true; Time.timeScale = 0;
        Engine.Run(0.5f);
        Assert.Equal(0.3f, volume.volume, 4);
        Assert.Single(music.awakebgm.played);
        Assert.Equal(0, music.mainbgm.volume + music.taikikenbgm.volume + music.utyubgm.volume + music.tukibgm.volume);
    }
}
