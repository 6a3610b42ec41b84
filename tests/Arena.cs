// Scene pieces shared by the enemy, umbrella and skill tests: prefabs kept out of the scene, the
// pool's copies of them, and contacts delivered as the engine's part does.
using System;
using System.Linq;
using UnityEngine;

static class Arena
{
    static GameObject With(GameObject go, string tag, Type[] components)
    {
        go.tag = tag;
        EngineTest.AddComponents(go, components.Prepend(typeof(Collider2D)).ToArray());
        if (go.GetComponent<Rigidbody2D>() is Rigidbody2D body) body.gravityScale = 0;
        return go;
    }

    /// <summary>A prefab with its tag, a collider, the components asked for and no gravity.</summary>
    public static GameObject Prefab(string name, string tag, params Type[] components) => With(Engine.Prefab(name), tag, components);

    /// <summary>An object in the scene at the origin, named by its tag, with a collider and the components asked for.</summary>
    public static GameObject Thing(string tag, params Type[] components) => With(new GameObject(tag), tag, components);

    /// <summary>A child of a prefab, inactive when asked.</summary>
    public static GameObject Child(GameObject parent, string name, bool active = true)
    {
        GameObject go = Engine.Prefab(name);
        go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>Sets a script's fields by name.</summary>
    public static void Set(Component script, params (string field, object value)[] fields)
    {
        foreach (var (field, value) in fields) script.GetType().GetField(field).SetValue(script, value);
    }

    /// <summary>Takes a copy of the prefab from the pool, unturned, as the game's scripts do.</summary>
    public static GameObject Spawn(GameObject prefab, float x = 0, float y = 0) =>
        ObjectPool.instance.GetGameObject(prefab, new Vector2(x, y), Quaternion.identity);

    /// <summary>The pool's copies of a prefab that are in play.</summary>
    public static GameObject[] Live(GameObject prefab) => Copies(prefab).Where(go => go.activeInHierarchy).ToArray();

    /// <summary>Every copy the pool has made of a prefab: the most ever in play at once.</summary>
    public static GameObject[] Copies(GameObject prefab) =>
        ObjectPool.instance.transform.Cast<Transform>().Select(t => t.gameObject).Where(go => go.name == prefab.name + "(Clone)").ToArray();

    /// <summary>A trigger contact: each side hears OnTriggerEnter2D with the other's collider.</summary>
    public static void Touch(GameObject a, GameObject b)
    {
        Send(a, "OnTriggerEnter2D", b);
        Send(b, "OnTriggerEnter2D", a);
    }

    /// <summary>One side's trigger message (stay, exit) with the other's collider.</summary>
    public static void Send(GameObject to, string message, GameObject other) => to.SendMessage(message, other.GetComponent<Collider2D>());

    /// <summary>The run's score, combo, time gauge and speed gauge, to three decimals.</summary>
    public static (float score, float combo, float time, float gauge) Tally =>
        (R(allstatics.score), R(allstatics.combo), R(allstatics.timegage), R(allstatics.hpspeed));

    static float R(float value) => MathF.Round(value, 3);

    public static float Distance(GameObject a, GameObject b) => Vector3.Distance(a.transform.position, b.transform.position);
}
