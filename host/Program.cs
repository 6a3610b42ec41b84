// The engine's part of the game: registers the two scenes, loads the menu, starts a run, plays a
// few slingshot jumps until the time gauge is spent, and prints what the scripts show. A fixed seed
// and an emptied save folder make every start print the same.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

static class Program
{
    static float runStart, nextPrint;

    static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string save = Path.Combine(AppContext.BaseDirectory, "save");
        if (Directory.Exists(save)) Directory.Delete(save, true);
        Engine.SetDataPath(save);
        UnityEngine.Random.InitState(1);
        Engine.Scene("menu", Scenes.Menu);
        Engine.Scene("game", Scenes.Game);

        Application.LoadLevel("menu");
        Engine.Frame();
        Board();
        CrossPlatformInputManager.SetButtonUp("start");
        Engine.Frame();
        Console.WriteLine("start: fade bool game = " + Scenes.fade.GetComponent<Animator>().GetBool("game"));
        Scenes.fade.SendMessage("FadeGame");
        Console.WriteLine("scene: " + Application.loadedLevelName);
        runStart = Time.time;

        Frames(1);
        Animator animator = Scenes.player.GetComponent<Animator>();
        Rigidbody2D body = Scenes.player.GetComponent<Rigidbody2D>();
        GameObject coin = Engine.Prefab("coin");
        coin.tag = "metal_s";
        coin.AddComponent<Collider2D>().isTrigger = true;
        animator.Play("stand");
        for (int jump = 0; jump < 4; jump++)
        {
            // Touch, drag down and aside, let go: the slingshot.
            CrossPlatformInputManager.SetButtonDown("Jump");
            Frames(1);
            // From "stand" the touch sets the bool jumpset and the animator goes to that state; in the
            // air player2 takes the pull in "fall".
            if (jump == 0 && animator.GetBool("jumpset")) animator.Play("jumpset");
            CrossPlatformInputManager.SetAxis("horizontal", jump % 2 == 0 ? 0.4f : -0.4f);
            CrossPlatformInputManager.SetAxis("vertical", -2);
            Frames(10);
            CrossPlatformInputManager.SetButtonUp("Jump");
            CrossPlatformInputManager.SetAxis("horizontal", 0);
            CrossPlatformInputManager.SetAxis("vertical", 0);
            // The release is seen in Update; the next fixed step throws the player up.
            for (int wait = 0; wait < 5 && body.velocity.y <= 0; wait++) Frames(1);
            animator.Play("jump");
            while (body.velocity.y > 0) Frames(1);
            animator.Play("fall");
            // At the top of each jump the player flies through a silver coin.
            Scenes.player.SendMessage("OnTriggerStay2D", ObjectPool.instance.GetGameObject(coin, Scenes.player.transform.position, Quaternion.identity).GetComponent<Collider2D>());
        }
        // Falling drains the gauge until player2 ends the run and releases the player.
        while (Scenes.player.activeInHierarchy && Time.time < 300) Frames(1);
        Frames(60);
        Console.WriteLine("run over: hassei spawned " + ObjectPool.instance.transform.Cast<Transform>().Count(t => t.name.EndsWith("talet(Clone)")) + " turrets");
        Console.WriteLine($"saved: hiscore {PlayerPrefs.GetFloat("hiscore")}, hitakasa {PlayerPrefs.GetFloat("hitakasa")}, allcoin {PlayerPrefs.GetInt("allcoin")}");

        CrossPlatformInputManager.SetButtonUp("menu");
        Engine.Frame();
        Scenes.fade.SendMessage("FadeMenu");
        Engine.Frame();
        Board();
        if (Engine.errors.Count > 0) Console.WriteLine("script errors: " + Engine.errors.Count);
    }

    /// <summary>Runs frames and prints the HUD once a second of game time.</summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
            if (Time.time - runStart < nextPrint) continue;
            nextPrint += 1;
            Console.WriteLine($"{Time.time - runStart,5:0.0}s  height {Scenes.height.text,-4} score {Scenes.score.text,-4} coins {Scenes.coins.text,-3} time {Scenes.time.text}");
        }
    }

    static void Board() =>
        Console.WriteLine($"{Application.loadedLevelName} board: score {Scenes.hiscore.text}, height {Scenes.hitakasa.text}, coins {Scenes.allcoin.text}");
}
