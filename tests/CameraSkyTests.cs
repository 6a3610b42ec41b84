/*
 * Checks the camera that follows the player and the objects keyed to its height. BuildCamera makes
 * the player and a camera pointed at it. MoveTo places the player and runs one 0.02 s step for the
 * camera to follow. Each fact builds its scene in Engine.Build, then moves the player and compares
 * positions, shown layers and allstatics.takasa with numbers worked from the camera's height.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The camera following the player, the height it gives and the sky layers that ride with it.</summary>
public class CameraSkyTests : EngineTest
{
    /// <summary>
    /// Set by BuildCamera and shared by MoveTo and every fact.
    /// </summary>
    GameObject player, camera;

    /// <summary>The player (moved by the test) and the camera following it, as in the game scene.</summary>
    void BuildCamera()
    {
        player = new GameObject("player");
        camera = Make("Main Camera", typeof(Camera), typeof(camerasys));
        camera.tag = "MainCamera";
        // The camera follows this object; this field is the only link between the two.
        camera.GetComponent<camerasys>().player = player;
    }

    /// <summary>Puts the player at (x, y) and runs one fixed step for the camera to follow.</summary>
    void MoveTo(float x, float y)
    {
        player.transform.position = new Vector3(x, y, 0);
        // One 0.02 s step is enough for the camera to reach its target, since the asserts after it
        // expect the exact position.
        Engine.Frame(0.02f);
    }

    [Fact]
    public void ClimbingRaisesTheHeightAndBringsEachSkyLayerInItsBand()
    {
        GameObject[] layers = null;
        GameObject ozone = null, farLayer = null, panel = null;
        Engine.Build(() =>
        {
            BuildCamera();
            var sky = Make("cloud_gene", typeof(cloud_gene)).GetComponent<cloud_gene>();
            // The six layers are kept in this order, and the shown set is read back as their
            // active names joined by spaces.
            layers = new[] { sky.clouder = new GameObject("clouds"), sky.isekier = new GameObject("ruins"), sky.ozone = new GameObject("ozone"),
                sky.stars = new GameObject("stars"), sky.tikyu = new GameObject("earth"), sky.moon = new GameObject("moon") };
            sky.cam = camera;
            ozone = Make("ozone line", typeof(Animator), typeof(ozoneflag));
            // hige 1500: once the climb passes this height, the ozone line's animator is expected
            // to have stop set.
            ozone.GetComponent<ozoneflag>().hige = 1500;
            farLayer = Make("back1", typeof(back1));
            farLayer.GetComponent<back1>().cam = camera;
            panel = Make("height panel", typeof(takasapanel_sys));
        });
        // Each pair is a player height and the layers expected to be active there. The camera sits
        // 1 above the player and at x 1, the limit for a player at x 3. At 2000 the earth layer is
        // expected at 110 + 0.95 × 2001, for a camera height of 2001.
        foreach (var (height, shown) in new[] { (250f, "clouds"), (1000f, "clouds ruins"), (1600f, "clouds ozone"),
            (2000f, "ozone stars earth"), (2900f, "ozone moon") })
        {
            MoveTo(3, height);
            Assert.Equal(new Vector3(1, height + 1, -10), camera.transform.position);
            // For a player at 250 the camera is at 251, and takasa is the floor of 251.3, which is
            // 251.
            Assert.Equal(Mathf.Floor(height + 1.3f), allstatics.takasa);
            Assert.Equal(shown, string.Join(" ", layers.Where(layer => layer.activeInHierarchy).Select(layer => layer.name)));
            if (height == 2000) Assert.Equal(110 + 2001 * 0.95f, layers[4].transform.position.y, 2);
        }
        // One more step with the player at 2900 and the camera at 2901. The far layer is expected
        // at 35 + 0.25 × 2901, and the height panel's local y at 3 + 0.01 × 2901.
        Engine.Frame(0.02f);
        Assert.True(ozone.GetComponent<Animator>().GetBool("stop"));
        Assert.Equal(35 + 2901 * 0.25f, farLayer.transform.position.y, 3);
        Assert.Equal(2901 * 0.01f + 3, panel.transform.localPosition.y, 3);
    }

    [Fact]
    public void TheCameraStaysAboveZeroHoldsItsHeightWhenThePlayerDropsAndKeepsXWithinOne()
    {
        Engine.Build(BuildCamera);
        // The camera starts below zero. A player at -10 puts it at y 0, not -9, so the camera is
        // kept at or above zero.
        camera.transform.position = new Vector3(0, -5, -10);
        MoveTo(0.5f, -10);
        Assert.Equal(new Vector3(0.5f, 0, -10), camera.transform.position);
        MoveTo(0.5f, 20);
        Assert.Equal(new Vector3(0.5f, 21, -10), camera.transform.position);
        // The player drops to 15 after being at 20, yet the camera holds 21 rather than falling,
        // and x -3 is held to -1. Rising to 20.5 moves the camera to 21.5, while takasa reads 21.
        MoveTo(-3, 15);
        Assert.Equal(new Vector3(-1, 21, -10), camera.transform.position);
        MoveTo(-3, 20.5f);
        Assert.Equal(new Vector3(-1, 21.5f, -10), camera.transform.position);
        Assert.Equal(21f, allstatics.takasa);
    }

    [Fact]
    public void AFarLayerAnchorsAtHalfTheCameraHeightEachTimeItIsShown()
    {
        GameObject layer = null;
        Engine.Build(() =>
        {
            BuildCamera();
            layer = Make("back_laster", typeof(back_laster));
            var script = layer.GetComponent<back_laster>();
            script.cam = camera;
            script.xspeed = 0.5f;
            script.yspeed = 0.1f;
        });
        // With the camera at (0.8, 100), the layer sits at x 0.5 × 0.8 = 0.4 and y 0.1 × 100 = 10.
        MoveTo(0.8f, 99);
        Assert.Equal(new Vector3(0.4f, 10, 0), layer.transform.position);
        // The layer is hidden while the camera goes to 200 and shown there, so it anchors at 100,
        // half of 200. At camera 300 it is expected at 100 + 0.1 × 300 = 130.
        layer.SetActive(false);
        MoveTo(0.8f, 199);
        layer.SetActive(true);
        MoveTo(0.8f, 299);
        Assert.Equal(100 + 300 * 0.1f, layer.transform.position.y, 3);
    }

    [Fact]
    public void BackgroundPiecesWrapUpWhenOutOfSightAndGoWhenTheyLeaveTheArea()
    {
        GameObject screen = null, moonScreen = null, piece = null;
        // A 6 by 10 tile shared by both wrapping screens, so their jumps can be worked from its
        // height of 10.
        var tile = new Sprite { bounds = new Bounds(Vector3.zero, new Vector3(6, 10, 0)) };
        Engine.Build(() =>
        {
            screen = Make("screen", typeof(SpriteRenderer), typeof(DontShowScreenReset));
            moonScreen = Make("moon screen", typeof(SpriteRenderer), typeof(moonscreenManager));
            piece = Make("piece", typeof(SpriteRenderer), typeof(back_contoroler));
            screen.GetComponent<SpriteRenderer>().sprite = moonScreen.GetComponent<SpriteRenderer>().sprite = tile;
            piece.GetComponent<SpriteRenderer>().enabled = false;
        });
        // After 0.5 s both screens are at y -5. On becoming invisible each jumps to 25, which is
        // 30 higher, or three tile heights.
        Engine.Run(0.5f);
        Assert.Equal(-5f, screen.transform.position.y, 3);
        Assert.Equal(-5f, moonScreen.transform.position.y, 3);
        screen.SendMessage("OnBecameInvisible");
        moonScreen.SendMessage("OnBecameInvisible");
        Assert.Equal(25f, screen.transform.position.y, 3);
        Assert.Equal(25f, moonScreen.transform.position.y, 3);

        var area = Make("destroyarea", typeof(Collider2D)).GetComponent<Collider2D>();
        area.tag = "destroyarea";
        // Staying inside the destroy area shows the piece's renderer. Leaving it destroys the
        // piece, which compares equal to null after a frame.
        piece.SendMessage("OnTriggerStay2D", area);
        Assert.True(piece.GetComponent<SpriteRenderer>().enabled);
        piece.SendMessage("OnTriggerExit2D", area);
        Engine.Frame();
        Assert.True(piece == null);
    }

    [Fact]
    public void ThingsFaceTheCentreFromTheSideTheyAppearOn()
    {
        var left = new Sprite();
        var right = new Sprite();
        // The turret and its pin child are prefabs, so the side is what each copy sees when it is
        // taken from the pool.
        GameObject turret = Engine.Prefab("turret");
        turret.AddComponent<muki_sys>();
        var pin = Engine.Prefab("pin");
        pin.transform.parent = turret.transform;
        pin.AddComponent<SpriteRenderer>();
        var script = pin.AddComponent<pin_move>();
        (script.aun, script.ain, script.moto) = (left, right, turret);

        // Left of centre the copy keeps scale 4 and the pin takes the left sprite. Right of centre
        // the x scale is -4, the pin takes the right sprite, and the pin's own local x scale is
        // -1.
        GameObject onLeft = ObjectPool.instance.GetGameObject(turret, new Vector2(-2, 5), Quaternion.identity);
        GameObject onRight = ObjectPool.instance.GetGameObject(turret, new Vector2(2, 5), Quaternion.identity);
        Assert.Equal(new Vector3(4, 4, 1), onLeft.transform.localScale);
        Assert.Equal(new Vector3(-4, 4, 1), onRight.transform.localScale);
        Assert.Same(left, onLeft.GetComponentInChildren<SpriteRenderer>().sprite);
        Assert.Same(right, onRight.GetComponentInChildren<SpriteRenderer>().sprite);
        Assert.Equal(-1f, onRight.GetComponentInChildren<pin_move>().transform.localScale.x);
    }
}
