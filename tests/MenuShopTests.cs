using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>M5 buying, M6 equipping and M12 the shop's lists.</summary>
public class MenuShopTests : MenuTest
{
    buy_action shop;
    GameObject[] covers, controls, markers;
    GameObject canvas;
    Text price, buyName, equipName;
    AudioSource error, cancel, equipSound;

    static GameObject[] Items(string name) => Enumerable.Range(0, 23).Select(i => new GameObject(name + i)).ToArray();

    /// <summary>buy_action with, per item, its buy cover (tagged "buybutton"), equip control and equipped marker.</summary>
    void BuildShopAction()
    {
        shop = Script<buy_action>("shop", typeof(Animator));
        shop.kas = covers = Items("cover");
        foreach (var cover in covers) cover.tag = "buybutton";
        shop.unl = controls = Items("equip control");
        shop.ebt = markers = Items("equipped marker");
    }

    /// <summary>The shop of the menu scene: coins loaded, buy_action, then the buy panel's scripts.</summary>
    void BuildShop()
    {
        Script<record_getter>("records");
        BuildShopAction();
        var sounds = Script<buysound>("buy sounds");
        sounds.bSE = NewSound();
        sounds.cancelSE = cancel = NewSound("cancel");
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
        panel.tarimasen = UiPrefab("not enough", typeof(breaktarimasen));
    }

    [Fact]
    public void ReleasingEquip5ThenEquipEquipsTheOwnedItem5()
    {
        PlayerPrefs.SetInt("kasas5", 1);
        Engine.Build(BuildShopAction);
        Engine.Frame();
        // At Start item 0 is owned and equipped; owned item 5 lost its cover and shows its equip control.
        Assert.Equal(1, PlayerPrefs.GetInt("kasas0"));
        Assert.True(covers[0] == null && covers[5] == null && covers[6] != null);
        Assert.True(markers[0].activeInHierarchy && controls[5].activeInHierarchy);
        Assert.False(controls[0].activeInHierarchy || controls[6].activeInHierarchy);

        Release("equip5");
        Release("equip");

        Assert.Equal(5, PlayerPrefs.GetInt("equiped"));
        Assert.Equal(5, allstatics.eq_num);
        Assert.True(markers[5].activeInHierarchy);
        Assert.False(controls[5].activeInHierarchy);
        Assert.True(controls[0].activeInHierarchy);
        Assert.False(markers[0].activeInHierarchy);
    }
}
