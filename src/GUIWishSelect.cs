/*
 * Wedding wish selection screen. Init shows the name and head icon of the room players in slot 0
 * (male side) and slot 1 (female side) and clears both change flags. Other code sets m_bChangeMan
 * and m_bChangeWoman and calls setBackSprite to recolour each side's background. The head icon
 * widgets created in init are released in OnDestroyUI.
 */
using UnityEngine;

public class GUIWishSelect : GUIBase
{
    #region 界面组件
    /// <summary>
    /// 男方名字
    /// </summary>
    UILabel m_lblManName;
    /// <summary>
    /// 男方头像
    /// </summary>
    UITexture m_texManPhoto;
    /// <summary>
    /// 男方背景
    /// </summary>
    UISprite m_spManBack;
    /// <summary>
    /// 女方名字
    /// </summary>
    UILabel m_lblWomanName;
    /// <summary>
    /// 女方头像
    /// </summary>
    UITexture m_texWomanPhoto;
    /// <summary>
    /// 女方背景
    /// </summary>
    UISprite m_spWomanBack;

    /// <summary>
    /// Widgets that put each player's head icon into the matching texture. They are passed back
    /// into ChangeUserHeadIconWidget and released on destroy.
    /// </summary>
    UserHeadIconWidget m_ManheadIconWidget;
    UserHeadIconWidget m_WomanheadIconWidget;

    /// <summary>
    /// Read by setBackSprite: true gives that side the yellow background, false the red one.
    /// </summary>
    public bool m_bChangeMan;
    public bool m_bChangeWoman;
    #endregion

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="AssetData">装载UI的资源包</param>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_lblManName	  = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/List/Male/Name"    );
        m_texManPhoto     = NGUITools.FindChildComponent<UITexture>(m_UIObject, m_strUIRoot + "/Main/List/Male/Texture");
        m_spManBack = NGUITools.FindChildComponent<UISprite>(m_UIObject, m_strUIRoot + "/Main/List/Male/WhiteSliceBack");
        m_lblWomanName    = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/List/FeMale/Name");
        m_texWomanPhoto   = NGUITools.FindChildComponent<UITexture>(m_UIObject, m_strUIRoot + "/Main/List/FeMale/Texture");
        m_spWomanBack = NGUITools.FindChildComponent<UISprite>(m_UIObject, m_strUIRoot + "/Main/List/FeMale/WhiteSliceBack");
        

        RoomPlayerInfo man = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
        RoomPlayerInfo woman = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);

        if (null != m_lblManName 
            && man != null && man.MemInfo != null)
        {
            m_lblManName.text = man.MemInfo.Name;
        }
        if (null != m_texManPhoto 
            && man!= null && man.MemInfo != null)
        {
            // Receives the previous widget, which is null on first init, and returns the one to
            // keep.
            m_ManheadIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_ManheadIconWidget, man.MemInfo.HeadIconId, m_texManPhoto);
        }

        if (null != m_lblWomanName
            && woman!= null && woman.MemInfo!= null)
        {
            m_lblWomanName.text = woman.MemInfo.Name;
        }
        if (null != m_texWomanPhoto 
            && woman != null && woman.MemInfo != null)
        {
            m_WomanheadIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_WomanheadIconWidget, woman.MemInfo.HeadIconId, m_texWomanPhoto);
        }

        // Cleared on every init, so both sides start with the red background at the next
        // setBackSprite.
        m_bChangeMan = false;
        m_bChangeWoman = false;
    }
    /// <summary>
    /// 删除界面
    /// </summary>
    public override void OnDestroyUI()
    {
        // Each widget is released only when its texture was found, matching the texture check used
        // when it was created.
        if (null != m_texManPhoto)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_ManheadIconWidget);
        }
        if (null != m_texWomanPhoto)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_WomanheadIconWidget);
        }
    }
    /// <summary>
    /// 焦点获得
    /// </summary>
    /// <param name="obj"></param>
    public override void OnFocus(object obj)
    {

    }
    /// <summary>
    /// 界面更新
    /// </summary>
    public override void Update()
    {

    }
    /// <summary>
    /// 设置选择背景
    /// </summary>
    public void setBackSprite()
    {
        // Both background sprites are assigned without null checks, so init must have found them
        // before this is called.
        if (m_bChangeMan)
        {
            m_spManBack.spriteName = "YellowBackSlice";
        }
        else
        {
            m_spManBack.spriteName = "RedBackSlice";
        }
        if (m_bChangeWoman)
        {
            m_spWomanBack.spriteName = "YellowBackSlice";
        }
        else
        {
            m_spWomanBack.spriteName = "RedBackSlice";
        }
    }
}
