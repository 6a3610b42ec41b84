/*
 * Runs the standing player, the hint, the stick and the idle line through engine time. After about
 * ten seconds without a jump, the player spawns one idle line from its serihu prefab at kokokara,
 * and a jump restarts that count. The stick's active flag follows the Jump button.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>The little helpers in play: the stick, the idle line, the hint and the player's idle speech.</summary>
public class HelperTests : EngineTest
{
    player2 player;

    /// <summary>The camera and the player standing at (1, 2), with the idle line (five TextMeshes) as its speech prefab.</summary>
    void StandingPlayer()
    {
        GameObject line = Engine.Prefab("idle line");
        line.tag = "idle";
        line.AddComponent<Animator>();
        var idle = line.AddComponent<houchi_serifu>();
        // Five TextMesh children; the test later expects all of them to show the same line.
        idle.tex = Enumerable.Range(0, 5).Select(i => Engine.Prefab("line" + i).AddComponent<TextMesh>()).ToArray();
        foreach (var text in idle.tex) text.transform.parent = line.transform;

        Engine.Build(() =>
        {
            var camera = new GameObject("camera").AddComponent<Camera>();
            camera.tag = "MainCamera";
            player = Make("player", typeof(Animator), typeof(Rigidbody2D), typeof(player2)).GetComponent<player2>();
            player.tag = "Player";
            // Kinematic so the player keeps standing at its spot while time runs.
            player.GetComponent<Rigidbody2D>().isKinematic = true;
            player.GetComponent<Animator>().Play("stand");
            player.coss = Enumerable.Range(0, 5).Select(i => new RuntimeAnimatorController()).ToArray();
            player.kokokara = new Vector3(1, 2, 0);
            player.serihu = line;
        });
        allstatics.timegage = 50;
    }

    static houchi_serifu[] Lines() => GameObject.FindGameObjectsWithTag("idle").Select(go => go.GetComponent<houchi_serifu>()).ToArray();

    [Fact]
    public void StandingTenSecondsBringsTheIdleLineWhileTheHintAndTheStickShow()
    {
        StandingPlayer();
        Text hint = null;
        Animator stick = null;
        Engine.Build(() =>
        {
            hint = new GameObject("hint text").AddComponent<Text>();
            Make("hint", typeof(Animator), typeof(sinanact)).GetComponent<sinanact>().sinan = hint;
            stick = Make("stick", typeof(Animator), typeof(stick_animation)).GetComponent<Animator>();
        });
        // Ten seconds of standing: no line at 9.9 s and exactly one by 10.1 s.
        Engine.Run(9.9f);
        Assert.Empty(Lines());
        Engine.Run(0.2f);
        houchi_serifu line = Lines().Single();
        string said = line.tex[0].text;
        Assert.NotEmpty(said);
        Assert.All(line.tex, text => Assert.Equal(said, text.text));
        Assert.Equal(new Vector3(1, 2, 0), line.transform.position);
        Assert.NotEmpty(hint.text);

        // With the pointer pressed at (30, 40) and Jump held, the stick turns active and keeps
        // that screen position.
        Engine.Pointer(new Vector3(30, 40, 0), true);
        CrossPlatformInputManager.SetButtonDown("Jump");
        Engine.Frame();
        Assert.True(stick.GetBool("active"));
        Assert.Equal(new Vector3(30, 40, 0), stick_animation.screenPos);
        Release("Jump");
        Assert.False(stick.GetBool("active"));
    }

    [Fact]
    public void AJumpRestartsTheIdleTimerAndTheLineStaysWhereThePlayerStood()
    {
        StandingPlayer();
        // The jump at 8 s restarts the count, so 16 s has no line and 18.1 s (10.1 s after the
        // jump) has one.
        Engine.Run(8f);
        CrossPlatformInputManager.SetButtonDown("Jump");
        Engine.Run(8f);
        Assert.Empty(Lines());
        Engine.Run(2.1f);
        houchi_serifu line = Lines().Single();

        player.transform.position = new Vector3(-1, 3, 0);
        line.ypoint = 0.5f;
        Engine.Frame();
        // x stays at 1 where the line appeared and y is 2 + ypoint 0.5 = 2.5, although the player
        // moved to (-1, 3).
        Assert.Equal(new Vector3(1, 2.5f, 0), line.transform.position);
    }
}
