/*
 * Builds three tabs under one UITabCrtl and drives them by clicks and by Select. Each tab has a
 * UITabcrtlContents naming its sprite and its selected and normal sprite names. The tests check
 * that exactly one tab shows the selected sprite and press color, and that selecting an unknown
 * name leaves every tab in its normal state.
 */
using UnityEngine;
using Xunit;

public class UITabCrtlTests
{
    /// <summary>
    /// The root stays inactive until every tab has its sprite and names, then one frame runs. That
    /// way the control first runs with all three tabs already in place.
    /// </summary>
    static UISprite[] BuildTabs(out UITabCrtl ctrl)
    {
        GameObject root = new GameObject("Tabs");
        root.SetActive(false);
        ctrl = root.AddComponent<UITabCrtl>();
        // Turns on color changes, so a selected tab is tinted with mPressColor as well as swapping
        // its sprite.
        ctrl.mEnableColor = true;
        ctrl.mPressColor = Color.red;
        UISprite[] sprites = new UISprite[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject tab = new GameObject("Tab" + i);
            tab.transform.parent = root.transform;
            sprites[i] = tab.AddComponent<UISprite>();
            UITabcrtlContents contents = tab.AddComponent<UITabcrtlContents>();
            contents.sprite = sprites[i];
            contents.name = "Tab" + i;
            contents.spriteNameSelect = "TabOn";
            contents.spriteNameNormal = "TabOff";
        }
        root.SetActive(true);
        EngineLoop.RunFrame(1f / 30f);
        return sprites;
    }

    // A click on a tab highlights it and returns the tab highlighted before to normal.
    [Fact]
    public void ClickedTabIsTheOnlyOneHighlighted()
    {
        EngineLoop.Reset();
        UITabCrtl ctrl;
        UISprite[] sprites = BuildTabs(out ctrl);

        // Tab 1 is selected first, so the second click has to return it to normal: both its sprite
        // and its color.
        sprites[1].gameObject.SendMessage("OnClick");
        sprites[2].gameObject.SendMessage("OnClick");

        Assert.Equal("TabOff", sprites[0].spriteName);
        Assert.Equal("TabOff", sprites[1].spriteName);
        // White is the color a tab goes back to once it is no longer selected.
        Assert.Equal(Color.white, sprites[1].color);
        Assert.Equal("TabOn", sprites[2].spriteName);
        Assert.Equal(Color.red, sprites[2].color);
        EngineLoop.Reset();
    }

    [Fact]
    public void SelectingAnUnknownNameLeavesEveryTabNormal()
    {
        EngineLoop.Reset();
        UITabCrtl ctrl;
        UISprite[] sprites = BuildTabs(out ctrl);
        // Tab0 is selected first, so the unknown name must also clear an existing selection, not
        // just leave an already-normal set alone.
        ctrl.Select("Tab0");

        ctrl.Select("NoSuchTab");

        foreach (UISprite s in sprites)
        {
            Assert.Equal("TabOff", s.spriteName);
        }
        EngineLoop.Reset();
    }
}
