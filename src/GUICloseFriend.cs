/*
 * Controls the close-friend window for the dynamic UI manager. On init it looks up its child
 * groups, hides the pose panel, clears the selected friend and asks CloseFriendLogicMain to push
 * the current list. On destroy it undoes the event registration and resets that logic's session
 * state. It also reports background visibility and position based on whether the business card UI
 * is open.
 */
using UnityEngine;

public class GUICloseFriend : GUIBase
{
    /// <summary>
    /// Selected friend shared with the list rows and top group; 0 means none. It is reset on init
    /// and destroy.
    /// </summary>
    public static long CurrSelectCloseFriendId = 0;

    private CloseFriendTopGroup closeFriendTopGroup;
    private CloseFriendInfoGroup closeFriendInfoGroup;
    private CloseFriendDetail closeFriendDetail;
    private SocialAnimPanel socialAnimPanel;

    private Vector3 vBusinessCardBackGroundPos = Vector3.zero;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        EventMgr.Instance.RegisterEvent(EEventType.SocialAnimation_ShowChangePoseUI, OnShowChangePoseUI);

        GameObject objMission = NGUITools.FindChild(m_UIObject, "CardBackGroundPos");
        if (null != objMission)
        {
            // Cached so showBackgroundPos can place the background under the card without a lookup
            // each time.
            vBusinessCardBackGroundPos = objMission.transform.localPosition;
        }

        closeFriendTopGroup = NGUITools.FindChildComponent<CloseFriendTopGroup>(m_UIObject, "MainUI/RightPanel/InfoGroup");
        closeFriendInfoGroup = NGUITools.FindChildComponent<CloseFriendInfoGroup>(m_UIObject, "MainUI/RightPanel/TopGroup");
        closeFriendDetail = NGUITools.FindChildComponent<CloseFriendDetail>(m_UIObject, "MainUI/LeftDetail");
        socialAnimPanel = NGUITools.FindChildComponent<SocialAnimPanel>(m_UIObject, "MainUI/ChangeActionPanel");
        if (null != socialAnimPanel)
        {
            socialAnimPanel.gameObject.SetActive(false);
        }

        // Cleared before OnUIInit fires the refresh, so the list defaults to its first friend.
        GUICloseFriend.CurrSelectCloseFriendId = 0;
        CloseFriendLogicMain.Instance.OnUIInit();
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.SocialAnimation_ShowChangePoseUI, OnShowChangePoseUI);

        GUICloseFriend.CurrSelectCloseFriendId = 0;
        CloseFriendLogicMain.Instance.OnUIDestroy();
    }

    public override void OnFocus(object obj)
    {

    }
    private void OnShowChangePoseUI(object param)
    {
        bool show = (bool)param;
        if (null != socialAnimPanel)
        {
            // A show request while the panel is already visible hides it, so the same button
            // toggles it; a hide request always hides it.
            if (show && socialAnimPanel.gameObject.activeInHierarchy)
            {
                socialAnimPanel.gameObject.SetActive(false);
            }
            else
            {
                socialAnimPanel.gameObject.SetActive(show);
            }
        }
    }

    /// <summary>
    /// The window asks for the background only while the business card UI is active; otherwise it
    /// leaves the choice to others.
    /// </summary>
    public override EBackgroundState showBackgroundState
    {
        get
        {
            if (m_DynamicUI.BusinessCard != null && m_DynamicUI.BusinessCard.IsActive())
                return EBackgroundState.Show;

            return EBackgroundState.DontCare;
        }
    }
    /// <summary>
    /// Returns the cached card position while the business card is active, otherwise the origin.
    /// </summary>
    public override Vector3 showBackgroundPos
    {
        get
        {
            Vector3 vBgLocalPos = Vector3.zero;
            if (m_DynamicUI.BusinessCard != null && m_DynamicUI.BusinessCard.IsActive())
            {
                vBgLocalPos = vBusinessCardBackGroundPos;
            }

            return vBgLocalPos;
        }
    }
}
