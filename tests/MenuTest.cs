// What the menu scene's objects are made of in the tests: labels, sounds, sprites and the private
// [SerializeField] fields that the engine fills from the scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public abstract class MenuTest : EngineTest
{
    protected static Text NewText(string name = "text") => new GameObject(name).AddComponent<Text>();

    protected static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(_ => new Sprite()).ToArray();

    protected static T Script<T>(string name, params Type[] others) where T : Component =>
        Make(name, others.Append(typeof(T)).ToArray()).GetComponent<T>();

    /// <summary>Fills a private [SerializeField] field, as the engine does from the scene.</summary>
    protected static void SetSerialized(object script, string field, object value)
    {
        FieldInfo f = script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.True(f.IsDefined(typeof(SerializeField)), field + " is not filled from the scene");
        f.SetValue(script, value);
    }

    /// <summary>A prefab whose root is a RectTransform, as the UI prefabs are.</summary>
    protected static GameObject UiPrefab(string name, params Type[] components)
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.AddComponent<RectTransform>();
        return AddComponents(prefab, components);
    }

    protected static GameObject PrefabChild(GameObject parent, string name, params Type[] components)
    {
        GameObject child = AddComponents(Engine.Prefab(name), components);
        child.transform.parent = parent.transform;
        return child;
    }

    protected static bool Open(Component script, string flag = "open") => script.GetComponent<Animator>().GetBool(flag);
}
