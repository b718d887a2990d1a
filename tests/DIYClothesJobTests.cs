using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// DIY clothes from the mall: once the mall's dancer has loaded a DIY-able good (the shipped placeholder
// model and its material), the good offers DIY, and opening the DIY screen for it starts with its designs.
public class DIYClothesJobTests
{
    static readonly FieldInfo ShopPlayer = typeof(Mall).GetField("m_ShopPlayer", BindingFlags.NonPublic | BindingFlags.Instance);

    [Fact]
    public void ALoadedDIYGoodOpensTheDIYScreenOnItsDesigns()
    {
        OnALoadedDIYGood(() =>
        {
            Assert.True(DIYLogic.Instance.UseDIY());
            DIYLogic.Instance.OpenDIYUI();
            Assert.Equal(DIYLogic.ChangeCothesState.ChangeTexture, DIYLogic.Instance.eChangeCothesState);
        });
    }

    // The design slider opens full; its "-" takes one step (patternmax 100 over patternregulate 10) off it.
    [Fact]
    public void TheDesignSlidersMinusTakesOneStepOff()
    {
        OnALoadedDIYGood(() =>
        {
            DIYLogic.Instance.OpenDIYUI();
            Player.Scene.Run(5);
            string bar = GUIDefines.UIDefines.UIHierarchyPath + "DIYUI(Clone)/Main/Middle/SliceBar_0/";
            WishHelpJobTests.Click(bar + "LeftButton");
            Assert.Equal(0.9f, GameObject.Find(bar + "Slider").GetComponent<UISlider>().sliderValue, 3);
        });
    }

    static void OnALoadedDIYGood(Action check)
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ESHOP, GUIBase.EUIShowType.Main);
        Player.Scene.Run(5);
        DancePlayer dancer = null;
        try
        {
            BaseAvatar jacket = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(10201);
            AvatarEquip[] equips = new AvatarEquip[(int)EAvatarParts.Total];
            equips[(int)jacket.ePart] = new AvatarEquip { nAvatarID = 10201 };
            dancer = GlobalScriptInstanceMgr.Instance._PlayerControl.CreateShopPlayer(3, 0, equips);
            ClientLoginTests.RunUntil(() => dancer.LoadAspectProgress >= 1f);
            ShopPlayer.SetValue(Mall.Instance, dancer);
            Mall.Instance.SelectedMallItem = new MallItem { ItemId = 10201, ItemType = (int)EMallItemType.Avatar };

            check();
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.DIYUI);
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ESHOP);
            Player.Scene.Run(5);
            DIYLogic.Instance.Reset();
            Mall.Instance.SelectedMallItem = null;
            ShopPlayer.SetValue(Mall.Instance, null);
            GlobalScriptInstanceMgr.Instance._PlayerControl.DeletePlayerObject(dancer);
            DanceScene.Clear();
            // The scene's login screen asked the gateway for the server lines: they go with the scene.
            ClientLogin.GameServerLst.Clear();
        }
    }
}
