/*
 * Drives the menu shop through virtual buttons and PlayerPrefs. For each of 23 items, buy_action
 * keeps a buy cover, an equip control and an equipped marker in step with the kasasN and equiped
 * keys. buy_text checks allcoin and takes the price when buying. Tests press buyN or equipN to
 * choose an item, then buying or equip, and read PlayerPrefs, allstatics, the UI texts and the
 * sounds. The last two follow the choice into the game scene and through the list scripts that
 * raise the same buttons.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>Buying, equipping and the shop's lists.</summary>
public class MenuShopTests : MenuTest
{
    buy_action shop;
    GameObject[] covers, controls, markers;
    GameObject canvas;
    Text price, buyName, equipName;
    AudioSource error, cancel, equipSound;

    /// <summary>
    /// 23 objects per list, indexed by item number 0 to 22.
    /// </summary>
    static GameObject[] Items(string name) => Enumerable.Range(0, 23).Select(i => new GameObject(name + i)).ToArray();

    /// <summary>buy_action with, per item, its buy cover (tagged "buybutton"), equip control and equipped marker.</summary>
    void BuildShopAction()
    {
        shop = Script<buy_action>("shop", typeof(Animator));
        // kas, unl and ebt each hold one object per item index.
        shop.kas = covers = Items("cover");
        foreach (var cover in covers) cover.tag = "buybutton";
        shop.unl = controls = Items("equip control");
        shop.ebt = markers = Items("equipped marker");
    }

    /// <summary>
    /// The shop of the menu scene: coins loaded, buy_action, then the buy panel's scripts. buy_action and
    /// buysound update before buy_text, which takes the coins in the same frame as their own coin checks.
    /// </summary>
    void BuildShop()
    {
        Script<record_getter>("records");
        BuildShopAction();
        var sounds = Script<buysound>("buy sounds");
        sounds.bSE = NewSound();
        sounds.cancelSE = cancel = NewSound("cancel");
        // The sounds are kept so the tests can count which ones played.
        sounds.eqSE = equipSound = NewSound("equip");
        var names = Script<nameText>("names");
        names.nametext = equipName = NewText();
        names.buy_nametext = buyName = NewText();
        names.fra_nametext = NewText();
        Script<buy_button_act>("buy buttons");
        canvas = new GameObject("canvas");
        var panel = Script<buy_text>("buy panel");
        panel.buytext = price = NewText();
        panel.errorSE = error = NewSound("error");
        panel.canvasObject = canvas;
        // The not-enough popup is cloned under canvas when a purchase is refused.
        panel.tarimasen = UiPrefab("not enough", typeof(breaktarimasen));
    }

    [Fact]
    public void ReleasingEquip5ThenEquipEquipsTheOwnedItem5()
    {
        PlayerPrefs.SetInt("kasas5", 1);
        // Only the shop action is built, with kasas5 owned before Start.
        Engine.Build(BuildShopAction);
        Engine.Frame();
        // At Start item 0 is owned and equipped; owned item 5 lost its cover and shows its equip control.
        Assert.Equal(1, PlayerPrefs.GetInt("kasas0"));
        Assert.True(covers[0] == null && covers[5] == null && covers[6] != null);
        Assert.True(markers[0].activeInHierarchy && controls[5].activeInHierarchy);
        Assert.False(controls[0].activeInHierarchy || controls[6].activeInHierarchy);

        // equip5 chooses owned item 5, then equip makes it the equipped one.
        Release("equip5");
        Release("equip");

        // Equipping saves equiped, sets eq_num, and swaps the marker and control between items 0
        // and 5.
        Assert.Equal(5, PlayerPrefs.GetInt("equiped"));
        Assert.Equal(5, allstatics.eq_num);
        Assert.True(markers[5].activeInHierarchy);
        Assert.False(controls[5].activeInHierarchy);
        Assert.True(controls[0].activeInHierarchy);
        Assert.False(markers[0].activeInHierarchy);
    }
    [Fact]
    public void BuyingAnUmbrellaTakesItsPriceSavesItAndEquipsIt()
    {
        PlayerPrefs.SetInt("allcoin", 500);
        Engine.Build(BuildShop);
        Engine.Frame();
        // buy_action starts first and destroys item 0's cover; buy_button_act still finds it first.
        Assert.True(covers[0] == null && covers[1] != null);

        // buy1 opens the panel for item 1 with its price of 300 and its name.
        Release("buy1");
        Assert.True(Open(shop));
        Assert.Equal(1, allstatics.buy_num);
        Assert.Equal("300metalです.\nこうにゅうしますか?", price.text);
        Assert.Equal("bangasa", buyName.text);
        Release("buying");

        // 500 - 300 = 200 coins, saved at once, and item 1 becomes owned and equipped.
        Assert.Equal(200, allstatics.allcoin);
        Assert.Equal(200, PlayerPrefs.GetInt("allcoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("kasas1"));
        Assert.Equal(1, PlayerPrefs.GetInt("equiped"));
        Assert.Equal(1, allstatics.eq_num);
        Assert.True(covers[1] == null);
        // Item 0 is still owned, so its equip control comes back as its marker goes.
        Assert.True(markers[1].activeInHierarchy && controls[0].activeInHierarchy);
        Assert.False(markers[0].activeInHierarchy || Open(shop));
        Assert.Single(equipSound.played);
        Assert.Empty(error.played);
    }

    [Fact]
    public void TooFewCoinsAreRefusedWithTheErrorSoundAndPopupUntilBuyquit()
    {
        PlayerPrefs.SetInt("allcoin", 3499);
        Engine.Build(BuildShop);
        Engine.Frame();
        // 3499 coins are not enough for item 5, so buying is refused.
        Release("buy5");
        Release("buying");

        // Nothing changes on a refusal: coins, kasas5 and eq_num stay, item 5 keeps its cover and
        // the panel stays open.
        Assert.Equal(3499, allstatics.allcoin);
        Assert.Equal(0, PlayerPrefs.GetInt("kasas5"));
        Assert.Equal(0, allstatics.eq_num);
        Assert.True(covers[5] != null && Open(shop));
        Assert.Single(error.played);
        Assert.Empty(equipSound.played);
        // The not-enough popup is the canvas's only child.
        GameObject popup = canvas.transform.Cast<Transform>().Single().gameObject;

        Release("buyquit");
        // buyquit destroys the popup, closes the panel and plays the cancel sound.
        Assert.True(popup == null);
        Assert.False(Open(shop));
        Assert.Single(cancel.played);
    }

    [Fact]
    public void ExactlyThePriceBuysAndEachItemShowsItsOwnPrice()
    {
        PlayerPrefs.SetInt("allcoin", 1000);
        Engine.Build(BuildShop);
        Engine.Frame();
        Release("buy0");
        // Each buyN shows that item's price, here 1, 9000 and 1000; only the last choice is
        // bought.
        Assert.StartsWith("1metal", price.text);
        Release("buy11");
        Assert.StartsWith("9000metal", price.text);
        Release("buy12");
        Assert.StartsWith("1000metal", price.text);
        Assert.Equal("omori", buyName.text);
        Release("buying");

        // 1000 coins for a price of 1000 leaves 0, with no error.
        Assert.Equal(0, allstatics.allcoin);
        Assert.Equal(1, PlayerPrefs.GetInt("kasas12"));
        Assert.Equal(12, allstatics.eq_num);
        Assert.Empty(error.played);
    }
    [Fact]
    public void ChoosingAnOwnedItemShowsItsDetailsAndEquipShowsItAsEquippedInTheNextScene()
    {
        PlayerPrefs.SetInt("kasas5", 1);
        // 18 skill icons and 23 item pictures.
        Sprite[] icons = Sprites(18), pictures = Sprites(23);
        skill_flavor chosenSkill = null;
        skill_gui equippedSkill = null;
        stateact images = null;
        shop_panel panel = null;
        Text power = null;
        Engine.Build(() =>
        {
            BuildShop();
            chosenSkill = Script<skill_flavor>("chosen skill", typeof(Image));
            chosenSkill.skillname = NewText();
            chosenSkill.sicon = icons;
            equippedSkill = Script<skill_gui>("equipped skill", typeof(Image));
            equippedSkill.skillname = NewText();
            equippedSkill.sicon = icons;
            images = Script<stateact>("pictures", typeof(Image));
            images.kasas = pictures;
            images.buyimage = Script<Image>("buy picture");
            images.fraverimage = Script<Image>("chosen picture");
            images.eqimage = Script<Image>("equipped picture");
            panel = Script<shop_panel>("shop panel", typeof(Animator));
            panel.sideSE = NewSound();
            panel.closeSE = NewSound();
            panel.kasaname = NewText();
            Script<battey_status>("stats", typeof(kasa_ste)).ste = power = NewText();
        });
        Engine.Frame();
        Release("shop");
        Assert.True(Open(panel));

        Release("equip5");
        // Choosing shows item 5's details while the equipped side still shows item 0: np-001, no
        // skill, 100%.
        Assert.Equal("denchi", equipName.text);
        Assert.Equal(":b<m", chosenSkill.skillname.text);
        Assert.Same(icons[1], chosenSkill.skillimage.sprite);
        Assert.Same(pictures[5], images.fraverimage.sprite);
        Assert.Equal("np-001", panel.kasaname.text);
        Assert.Equal(":none", equippedSkill.skillname.text);
        Assert.Equal(":100%", power.text);

        // Equip moves item 5's name, skill, picture and 110% power onto the equipped side.
        Release("equip");
        Assert.Equal("denchi", panel.kasaname.text);
        Assert.Equal(":b<m", equippedSkill.skillname.text);
        Assert.Same(icons[1], equippedSkill.skillimage.sprite);
        Assert.Same(pictures[5], images.eqimage.sprite);
        Assert.Equal(":110%", power.text);
        Assert.Single(equipSound.played);

        Sprite[] umbrellas = Sprites(23);
        // One umbrella prefab per item for the game scene's holder.
        GameObject[] umbrellaPrefabs = Enumerable.Range(0, 23).Select(i => Engine.Prefab("umbrella" + i)).ToArray();
        SpriteRenderer picture = null;
        kasa_selecter holder = null;
        Engine.Scene("game", () =>
        {
            var selected = Script<kasa_sel_c>("umbrella picture", typeof(SpriteRenderer));
            selected.kasas = umbrellas;
            picture = selected.GetComponent<SpriteRenderer>();
            holder = Script<kasa_selecter>("umbrella holder");
            holder.kasas = umbrellaPrefabs;
        });
        // Loading the game scene carries the equipped item 5 over: its sprite is shown and its
        // prefab is cloned under the holder.
        Application.LoadLevel("game");
        Engine.Frame();
        Assert.Same(umbrellas[5], picture.sprite);
        Assert.Equal("umbrella5(Clone)", holder.transform.Cast<Transform>().Single().name);
    }
    [Fact]
    public void TheListsBuildTheirRowsAndTheRowButtonsReachTheShop()
    {
        Sprite[] pictures = Sprites(22);
        Transform rows = null, entries = null;
        Engine.Build(() =>
        {
            BuildShopAction();
            // A row prefab with a label and three buttons; the list clones it once per item.
            GameObject row = UiPrefab("row", typeof(nodeact));
            PrefabChild(row, "label", typeof(Text));
            var node = row.GetComponent<nodeact>();
            // The row's buy button carries btact, whose SetUpState the test calls directly.
            node.but = PrefabChild(row, "buy", typeof(ButtonHandler), typeof(EventTrigger), typeof(btact));
            node.eqn = PrefabChild(row, "equip", typeof(ButtonHandler));
            node.end = PrefabChild(row, "equipped", typeof(ButtonHandler));
            var list = Script<ScrollController>("item list");
            // prefab and name are set through SetSerialized; name is the virtual button the list's
            // own button raises, here shop.
            SetSerialized(list, "prefab", row.transform);
            SetSerialized(list, "name", "shop");
            rows = list.transform;
            var buyButton = Script<buynmer>("buy button", typeof(ButtonHandler));
            buyButton.but = buyButton.gameObject;

            GameObject entry = UiPrefab("entry", typeof(ButtonHandler), typeof(Button));
            PrefabChild(entry, "picture", typeof(Image));
            var book = Script<zukancontroller>("encyclopedia");
            SetSerialized(book, "prefab", entry.transform);
            book.sss = pictures;
            entries = book.transform;
        });
        Engine.Frame();

        Transform[] made = rows.Cast<Transform>().ToArray();
        // 22 rows, labelled item:0 to item:21.
        Assert.Equal(Enumerable.Range(0, 22).Select(i => "item:" + i), made.Select(r => r.GetComponentInChildren<Text>().text));
        // The rows' "buy0" opened the panel and the last row's "equip21" chose item 21.
        Assert.True(Open(shop));
        Assert.Equal(0, allstatics.buy_num);
        Assert.Equal(21, allstatics.fraver_num);
        // Each row's buy button raises its own item.
        foreach (int row in new[] { 6, 13 })
        {
            // Pressing a row's buy button and running a frame sets buy_num to that row's index.
            made[row].GetComponentInChildren<btact>().SetUpState("");
            Engine.Frame();
            Assert.Equal(row, allstatics.buy_num);
        }

        // The list's own button, named in the scene.
        rows.GetComponent<ScrollController>().SetUpState();
        Assert.True(CrossPlatformInputManager.GetButtonUp("shop"));

        Transform fifth = entries.Cast<Transform>().ElementAt(5);
        // The 22 pictures give 22 encyclopedia entries, each showing the picture of its index.
        Assert.Equal(22, entries.Cast<Transform>().Count());
        Assert.Same(pictures[5], fifth.GetComponentInChildren<Image>().sprite);
        fifth.GetComponent<Button>().onClick.Invoke();
        // An entry's click raises zukanN for its index, here zukan5.
        Assert.True(CrossPlatformInputManager.GetButtonUp("zukan5"));
    }
}
