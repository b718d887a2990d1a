/*
 * Runs the lover screen. On init it subscribes to the change-pose event, caches the business-card
 * background position and the child panels, hides the pose panel and tells LoverLogicMain the UI
 * exists. On destroy it unsubscribes and tells LoverLogicMain the UI is gone. Between those calls,
 * events show or hide the pose panel, and the background state and position depend on whether the
 * business card is active.
 */
using UnityEngine;

/// <summary>
/// <see cref="GUILover"/>
/// </summary>
public class GUILover : GUIBase
{
    LoverInfoGroup loverInfoGroup = null;
    LoverDetail loverDetail = null;
    SocialAnimPanel socialAnimPanel = null;

    /// <summary>
    /// Stays zero if the CardBackGroundPos child is absent, so showBackgroundPos then yields zero
    /// even while the business card is active.
    /// </summary>
    Vector3 vBusinessCardBackGroundPos = Vector3.zero;
    public GUILover() { }

    ///////////////////////////////////////////////////////////////////////////
    
    public override void OnInitMainUI( AssetBundle AssetData )
    {
        // event
        EventMgr.Instance.RegisterEvent( EEventType.SocialAnimation_ShowChangePoseUI, OnShowChangePoseUI );

        // data
        GameObject objCardBackGroundPos = NGUITools.FindChild( m_UIObject, "CardBackGroundPos" );
        if ( null != objCardBackGroundPos )
        {
            vBusinessCardBackGroundPos = objCardBackGroundPos.transform.localPosition;
        }

        // component
        loverInfoGroup = NGUITools.FindChildComponent<LoverInfoGroup>( m_UIObject, "MainUI/RightPanel/TopGroup" );
        loverDetail = NGUITools.FindChildComponent<LoverDetail>( m_UIObject, "MainUI/LeftDetail" );

        socialAnimPanel = NGUITools.FindChildComponent<SocialAnimPanel>( m_UIObject, "MainUI/ChangeActionPanel" );
        if ( null != socialAnimPanel )
        {
            socialAnimPanel.gameObject.SetActive( false );
        }

        // logic
        LoverLogicMain.Instance.OnUIInit();
    }

    public override void OnDestroyUI()
    {
        // Must mirror the registration in OnInitMainUI, or the handler would stay subscribed after
        // this UI is destroyed.
        EventMgr.Instance.UnRegisterEvent( EEventType.SocialAnimation_ShowChangePoseUI, OnShowChangePoseUI );

        LoverLogicMain.Instance.OnUIDestroy();
    }

    public override void OnFocus( object obj )
    {
    }

    void OnShowChangePoseUI( object param )
    {
        // The event payload must be a bool; any other type throws here. A true request toggles the
        // panel, so pressing the pose button twice opens it and then closes it, while false always
        // hides it.
        bool bShow = (bool)param;

        if ( null != socialAnimPanel )
        {
            if ( bShow )
            {
                if ( socialAnimPanel.gameObject.activeInHierarchy )
                {
                    socialAnimPanel.gameObject.SetActive( false );
                }
                else
                {
                    socialAnimPanel.gameObject.SetActive( bShow );
                }
            }
            else
            {
                socialAnimPanel.gameObject.SetActive( bShow );
            }
        }
    }

    ///////////////////////////////////////////////////////////////////////////

    public override EBackgroundState showBackgroundState
    {
        get
        {
            if ( null != m_DynamicUI.BusinessCard && m_DynamicUI.BusinessCard.IsActive() )
            {
                return EBackgroundState.Show;
            }
            return EBackgroundState.DontCare;
        }
    }

    public override Vector3 showBackgroundPos
    {
        get
        {
            Vector3 vPos = Vector3.zero;
            if ( null != m_DynamicUI.BusinessCard && m_DynamicUI.BusinessCard.IsActive() )
            {
                vPos = vBusinessCardBackGroundPos;
            }
            return vPos;
        }
    }
    ///////////////////////////////////////////////////////////////////////////
}
