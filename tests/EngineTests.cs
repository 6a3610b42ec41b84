using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>The engine stand-in and the input replacement, shown through the scripts' own code.</summary>
public class EngineTests : EngineTest
{
    [Fact]
    public void PoolReusesAReleasedBulletAndItsOnEnableRunsAgainAndMovesIt()
    {
        GameObject prefab = Engine.Prefab("bullet");
        // Gravity is off, so over Engine.Run(1f) only the bullet's own velocity moves it: speed 3
        // downward gives y ≈ -3.
        prefab.AddComponent<Rigidbody2D>().gravityScale = 0;
        prefab.AddComponent<enemybullet>().speed = 3;

        GameObject first = ObjectPool.instance.GetGameObject(prefab, Vector2.zero, Quaternion.identity);
        Assert.Equal(-3f, first.GetComponent<Rigidbody2D>().velocity.y, 3);
        Engine.Run(1f);
        Assert.Equal(-3f, first.transform.position.y, 1);

        GameObject umbrella = Make("umbrella", typeof(Collider2D));
        umbrella.tag = "kasa";
        first.SendMessage("OnTriggerEnter2D", umbrella.GetComponent<Collider2D>());
        Assert.False(first.activeInHierarchy);
        // The pool hands back the inactive first bullet; turned 180°, its velocity flips to +3 and
        // it starts from the new position.
        GameObject again = ObjectPool.instance.GetGameObject(prefab, new Vector2(0, 5), Quaternion.Euler(0, 0, 180));
        Assert.Same(first, again);
        Assert.Equal(3f, again.GetComponent<Rigidbody2D>().velocity.y, 3);
        Assert.Equal(5f, again.transform.position.y, 3);
    }

    [Fact]
    public void MovingAnAxisScrollbarSetsItsAxis()
    {
        var bar = Make("bar", typeof(InputAxisScrollbar)).GetComponent<InputAxisScrollbar>();
        bar.axis = "horizontal";
        bar.value = 0.75f;
        Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("horizontal"), 3);
        Assert.Equal(0f, CrossPlatformInputManager.GetAxis("vertical"));
    }
}
