// The two scenes as the engine would load them: the objects, tags, components and inspector
// references that the scripts expect. Art and sound are blank placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each setup fills only its own fields, and loading the other scene destroys every root object.
/// The fields of the scene not loaded still name destroyed objects until their setup runs again.
/// </summary>
static class Scenes
{
    // What the program drives and reads.
    public static GameObject fade, player;
    public static Text hiscore, hitakasa, allcoin, height, score, coins, time;

    /// <summary>
    /// Objects made here during a scene's loading get no Awake or OnEnable until the whole setup
    /// returns. So references assigned after AddComponent are already set when the scripts first
    /// run.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Each call makes a new root object holding only that component; root objects are the ones a
    /// scene load destroys.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component => Obj(name, parent).AddComponent<T>();

    /// <summary>The fade in front of both scenes: its animation's events FadeGame / FadeMenu load them.</summary>
    static void Fade()
    {
        fade = Obj("fade");
        fade.AddComponent<Animator>();
        // startsys is added before the AudioSource it points at. That order is harmless because
        // Awake waits for the end of the build.
        fade.AddComponent<startsys>().sound01 = fade.AddComponent<AudioSource>();
    }

    public static void Menu()
    {
        // Both setups call Fade because loading a scene destroys the previous one's root objects,
        // fade included.
        Fade();
        Obj("quality").AddComponent<framerate>();
        // This is the same value recode_save gets in Game.
        Obj("records").AddComponent<record_getter>().characternum = 25;
        // The chained assignment gives the board script and the static field the same Text.
        Obj("board_score").AddComponent<board_score>().hiscoretext = hiscore = Add<Text>("hiscore");
        Obj("board_takasa").AddComponent<board_takasa>().highertext = hitakasa = Add<Text>("hitakasa");
        Obj("board_coin").AddComponent<board_coin>().nowcointext = allcoin = Add<Text>("allcoin");
    }

    public static void Game()
    {
        Obj("ObjectPool").AddComponent<ObjectPool>();
        // The run's set-up, then the bonus icons that statusact clears after it.
        GameObject run = Obj("run");
        run.AddComponent<kasa_ste>();
        // The prefab stays out of the scene; only copies made by Instantiate take part in frames.
        run.AddComponent<static_reset>().baria = Engine.Prefab("baria");
        run.AddComponent<allstatics>();
        GameObject icons = Obj("status");
        // The icons are children of status, so destroying or deactivating it takes them along.
        icons.AddComponent<statusact>().status = new[] { Obj("xcoin", icons), Obj("speeder", icons), Obj("subbaria", icons), Obj("ecan", icons), Obj("time", icons) };

        // The player.
        player = Obj("player", null, "Player");
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody2D>();
        // The collider is a trigger. Contacts come only as messages, such as the OnTriggerStay2D
        // the program sends.
        player.AddComponent<Collider2D>().isTrigger = true;
        var p = player.AddComponent<player2>();
        // One AudioSource serves all four sounds, so its played list holds them together in the
        // order they were started.
        p.coinSE = p.eneSE = p.pokanSE = p.butukariSE = player.AddComponent<AudioSource>();
        p.deleter = Engine.Prefab("death");
        p.elecefect = Engine.Prefab("elec");
        p.haikas = Engine.Prefab("haikas");
        p.Lbaria = Engine.Prefab("aura");
        p.serihu = Engine.Prefab("serihu");
        // The flail is deactivated during loading and gets no lifecycle calls until something
        // activates it.
        p.flails = Obj("flail", player);
        p.flails.SetActive(false);
        p.coss = new[] { new RuntimeAnimatorController(), new RuntimeAnimatorController(), new RuntimeAnimatorController(), new RuntimeAnimatorController(), new RuntimeAnimatorController() };

        // The camera, and the sky layers that follow it.
        GameObject cam = Obj("camera", null, "MainCamera");
        cam.transform.position = new Vector3(0, 1, -10);
        cam.AddComponent<Camera>();
        cam.AddComponent<camerasys>().player = player;
        Add<back1>("back1").cam = cam;
        Add<back3>("back3").cam = cam;
        Add<back4>("back4").cam = cam;
        Add<back5>("back5").cam = cam;
        Add<back6>("back6").cam = cam;
        Add<back7>("back7").cam = cam;
        var b8 = Add<back8>("back8");
        // back8 and back_laster get the same camera, player and yspeed.
        b8.cam = cam; b8.player = player; b8.yspeed = 0.5f;
        var laster = Add<back_laster>("back_laster");
        laster.cam = cam; laster.player = player; laster.yspeed = 0.5f;
        GameObject sky = Obj("sky");
        var clouds = sky.AddComponent<cloud_gene>();
        clouds.cam = cam;
        clouds.clouder = Obj("clouds", sky);
        clouds.isekier = Obj("isekai", sky);
        clouds.stars = Obj("stars", sky);
        clouds.ozone = Obj("ozone", sky);
        clouds.ozone.AddComponent<Animator>();
        // The ozone's flag script sits on the same object as the Animator it can reach.
        clouds.ozone.AddComponent<ozoneflag>().hige = 1500;
        clouds.tikyu = Obj("earth", sky);
        clouds.moon = Obj("moon", sky);
        clouds.moon.AddComponent<SpriteRenderer>();
        clouds.moon.AddComponent<moonscreenManager>().cam = cam;
        Obj("takasapanel").AddComponent<takasapanel_sys>();

        // The spawners ride above the camera; below height 120 only turrets come, above it also forest ones.
        GameObject spawner = Obj("hassei", cam);
        spawner.transform.localPosition = new Vector3(0, 7, 10);
        var h = spawner.AddComponent<hassei>();
        h.cam = cam;
        h.talet = Engine.Prefab("talet");
        h.folesttalet = Engine.Prefab("foresttalet");
        Obj("hassei_jyamer", spawner).AddComponent<hassei_jyamer>().cam = cam;

        // The HUD.
        Obj("now_score").AddComponent<now_score>().scoretext = score = Add<Text>("score");
        // The now_takasa text is stored as height, the field the program prints as the run's
        // height.
        Obj("now_takasa").AddComponent<now_takasa>().takasatext = height = Add<Text>("takasa");
        Obj("now_coin").AddComponent<now_coin>().cointext = coins = Add<Text>("coin");
        Obj("now_time").AddComponent<now_time>().timetext = time = Add<Text>("time");
        // Combo, speed, combo time and enemy texts are wired to their scripts but not kept in
        // static fields, so nothing outside reads them.
        Obj("now_combo").AddComponent<now_combo>().combotext = Add<Text>("combo");
        Obj("now_speed").AddComponent<now_speed>().speedtext = Add<Text>("speed");
        Obj("combotime").AddComponent<combotime>().combotext = Add<Text>("ctime");
        Obj("enemy_point").AddComponent<enemy_point>().timetext = Add<Text>("enemies");
        // Each gauge script shares its object with the Image it works on.
        Add<Image>("timegage").gameObject.AddComponent<timegage>();
        Add<Image>("speedgage").gameObject.AddComponent<speedgage>();
        Add<Image>("combogage").gameObject.AddComponent<combogage>();
        Add<Image>("gagemove").gameObject.AddComponent<gagemove>();
        Add<Animator>("aleart").gameObject.AddComponent<aleart_sys>();
        // The boss gauge's Animator sits on the same object as bossgageact.
        var boss = Add<Animator>("bossgage").gameObject.AddComponent<bossgageact>();
        boss.bossName = Add<Text>("bossname");
        boss.bossHp = Add<Text>("bosshp");
        boss.gage = Add<Image>("bossfill");
        boss.canvasObject = Obj("canvas");
        boss.suc = Engine.Prefab("success");
        var beam = Add<Image>("beamgage").gameObject.AddComponent<beamgage>();
        beam.sbt = Add<Image>("skillicon");
        beam.skilImage = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        // Both objects are given to beamgage through its deleter array.
        beam.deleter = new[] { Obj("beamtext"), Obj("beambutton") };

        // Pause and game over, the records; the fade leads back to the menu.
        GameObject stop = Obj("stop");
        stop.AddComponent<Animator>();
        var s = stop.AddComponent<stop_sys>();
        s.sound01 = stop.AddComponent<AudioSource>();
        s.chips = Obj("chips");
        Obj("recode").AddComponent<recode_save>().characternum = 25;
        // Fade runs last, so the static fade now names this scene's fade, the one the program
        // sends FadeMenu to.
        Fade();
    }
}
