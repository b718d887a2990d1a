/*
 * Wish list screen with a realized page, an unrealized page and the owner's name. Init registers
 * both handlers before calling WishingSystem.OnWishingUIInit. If the system already holds a
 * business card, init then shows its name at once, because a Wishing_PlayerInfo raised before this
 * screen registered never reached it.
 */
using UnityEngine;

/// <summary>
/// 许愿单界面：已实现/未实现两页，列表由 WishingListPanel 显示
/// </summary>
public class GUIWishing : GUIBase
{
    private GameObject m_objRealizedPanel = null;
    private GameObject m_objUnRealizedPanel = null;
    private UILabel m_txtPlayerName = null;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        EventMgr.Instance.RegisterEvent(EEventType.Wishing_ShowWishTypeRealized, OnShowWishTypeRealized);
        EventMgr.Instance.RegisterEvent(EEventType.Wishing_PlayerInfo, OnPlayerInfo);

        m_objRealizedPanel = NGUITools.FindChild(m_UIObject, "RealizedPanel");
        m_objUnRealizedPanel = NGUITools.FindChild(m_UIObject, "UnRealizedPanel");
        m_txtPlayerName = NGUITools.FindChildComponent<UILabel>(m_UIObject, "PlayerName");

        WishingSystem.Instance.OnWishingUIInit();
        if (null != WishingSystem.Instance.CurrBusinessCardInfo)
        {
            OnPlayerInfo(WishingSystem.Instance.CurrBusinessCardInfo);
        }
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Wishing_ShowWishTypeRealized, OnShowWishTypeRealized);
        EventMgr.Instance.UnRegisterEvent(EEventType.Wishing_PlayerInfo, OnPlayerInfo);
    }

    public override void OnFocus(object obj)
    {

    }

    void OnShowWishTypeRealized(object param)
    {
        // The payload must be a boxed bool, or the cast throws. True shows the realized page and
        // hides the other one, and false does the reverse.
        bool realized = (bool)param;
        if (null != m_objRealizedPanel)
        {
            m_objRealizedPanel.SetActive(realized);
        }
        if (null != m_objUnRealizedPanel)
        {
            m_objUnRealizedPanel.SetActive(!realized);
        }
    }

    void OnPlayerInfo(object param)
    {
        // Payloads that are not a BusinessCardInfo are ignored, and so is a missing name label.
        ZenmeTec.BusinessCardInfo info = param as ZenmeTec.BusinessCardInfo;
        if (null != info && null != m_txtPlayerName)
        {
            m_txtPlayerName.text = info.Name;
        }
    }
}
