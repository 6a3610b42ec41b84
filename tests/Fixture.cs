// What every test starts from: the engine stand-in emptied, the game's static state as in a new
// process, the services as at launch and a save folder of the test's own.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

// The engine stand-in and allstatics hold static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest : IDisposable
{
    protected readonly string saveDir = Path.Combine(Path.GetTempPath(), "engine-test-" + Guid.NewGuid().ToString("N"));

    protected EngineTest()
    {
        Engine.Reset(saveDir);
        CrossPlatformInputManager.Reset();
        Social.Reset();
        Advertisement.SetReadyForTest(null);
        UnityEngine.Random.InitState(1);
        // Every static of the scripts back to its first value, as when the game starts.
        foreach (var type in typeof(allstatics).Assembly.GetTypes())
        {
            if (type.IsGenericTypeDefinition) continue;
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
            type.TypeInitializer?.Invoke(null, null);
        }
    }

    public void Dispose()
    {
        Assert.Empty(Engine.errors);
        if (Directory.Exists(saveDir)) Directory.Delete(saveDir, true);
    }

    /// <summary>A GameObject in the scene with the components asked for; set it up inside Engine.Build.</summary>
    protected static GameObject Make(string name, params Type[] components) => AddComponents(new GameObject(name), components);

    /// <summary>Adds the components asked for, in order, to go (a scene object or a prefab).</summary>
    public static GameObject AddComponents(GameObject go, params Type[] components)
    {
        foreach (var t in components) AddComponent(go, t);
        return go;
    }

    public static Component AddComponent(GameObject go, Type type) =>
        (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);

    /// <summary>A sound source holding a blank clip.</summary>
    protected static AudioSource NewSound(string name = "sound")
    {
        var sound = new GameObject(name).AddComponent<AudioSource>();
        sound.clip = new AudioClip();
        return sound;
    }

    /// <summary>Releases a virtual button, as a touch does, and runs the frame that sees it.</summary>
    protected static void Release(string button)
    {
        CrossPlatformInputManager.SetButtonUp(button);
        Engine.Frame();
    }
}
