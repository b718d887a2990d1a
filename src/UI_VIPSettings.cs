/*
 * These classes drive the panels of a VIP screen built with NGUI. UI_VIPSettingsUI lists cosmetic
 * resources by category with owned ones first, and previews a chosen resource by spawning it
 * through VipAssetMgr under a preview root or on the player model. UI_VIPLiveness shows activity
 * tasks and a completion bar and reacts to events. UI_VIPLivenessRight lists the perk texts of
 * each activity level, and UI_VIPAwardBag fills a reward popup. Each constructor finds its
 * children by path under the given root and hides the panel, and returns early with fields unset
 * when the root is null. Player, data and manager state is read through the
 * GlobalScriptInstanceMgr, VMIPMgr and VipAssetMgr singletons rather than stored here.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps one item list per resource style and the handles of at most two preview assets, which are
/// replaced on every selection.
/// </summary>
public class UI_VIPSettingsUI
{
    GameObject _objMain;

    GameObject m_PanelChat;
    GameObject m_PanelInfo;
    GameObject m_PanelPlayer;
    GameObject m_PanelPreview;

    /// <summary>
    /// Keyed by resource style. An entry is rebuilt each time RefreshItemLst runs for its style. A
    /// style whose resource list comes back null from the data loader has no entry.
    /// </summary>
    Dictionary<EVipResStyle, VIPSettingsItemListUI> m_DicItemUI;
    /// <summary>
    /// Index i is the tab under TopBtns/Button{i}; SwitchStyle compares it with the int value of
    /// the switch style.
    /// </summary>
    UISlicedSprite[] m_sprVipSwitchStyle;
    UISprite[] m_sprVipswitchStyleFont;

    /// <summary>
    /// Template that AddItem receives for every item row; it is kept inactive, and item lists are
    /// only built when it exists.
    /// </summary>
    GameObject m_objCopy;
    /// <summary>
    /// Selection highlight; SelRes moves it under the selected item's object.
    /// </summary>
    GameObject m_objSelBack;
    UILabel m_labTitle;

    /// <summary>
    /// The preview parent is picked per resource style in SelRes: card facade, card effect and foot
    /// effect have their own roots, and the other UI-only styles use this one.
    /// </summary>
    Transform m_TransRootNormal;
    Transform m_TransRootCardFacade;
    Transform m_TransRootCardEff;
    Transform m_TransRootFootEff;

    GameObject m_objApplyBtn;
    UISprite m_sprApplyBtn;
    GameObject m_objCancelApplyBtn;

    /// <summary>
    /// Handles returned by VipAssetMgr.Create, with 0 meaning nothing is spawned. The second one is
    /// only set for hand effects, which spawn on both hands.
    /// </summary>
    int m_iCurVipShowUID1;
    int m_iCurVipShowUID2;

    public UI_VIPSettingsUI(GameObject objMain)
    {
        // With no root every field stays at its default and the panel is not hidden.
        if(null == objMain)
        {
            return;
        }

        _objMain = objMain;

        // Three tabs, the same count the tab loop in SwitchStyle uses.
        int iStyleNum = 3;
        m_sprVipSwitchStyle = new UISlicedSprite[iStyleNum];
        m_sprVipswitchStyleFont = new UISprite[iStyleNum];
        for(int i=0; i<iStyleNum; i++)
        {
            m_sprVipSwitchStyle[i] = NGUITools.FindChildComponent<UISlicedSprite>(_objMain, "TopBtns/Button" + i.ToString() + "/Background");
            m_sprVipswitchStyleFont[i] = NGUITools.FindChildComponent<UISprite>(_objMain, "TopBtns/Button" + i.ToString() + "/Sprite");
        }

        m_DicItemUI = new Dictionary<EVipResStyle, VIPSettingsItemListUI>();

        // These panels must be found before RefreshItemLst runs below, because it looks up each
        // category's list panel under them.
        m_PanelChat = NGUITools.FindChild(_objMain, "Set0");
        m_PanelInfo = NGUITools.FindChild(_objMain, "Set1");
        m_PanelPlayer = NGUITools.FindChild(_objMain, "Set2");
        m_PanelPreview = NGUITools.FindChild(_objMain, "RightAera");

        m_objCopy = NGUITools.FindChild(_objMain, "CopyBase");
        m_objSelBack = NGUITools.FindChild(_objMain, "SelBack");

        if (null != m_objSelBack)
        {
            m_objSelBack.SetActive(false);
        }


        // Lists are built only when the template exists. The loop covers every style whose enum
        // value lies from Name up to, but not including, Max.
        if(null != m_objCopy)
        {
            m_objCopy.SetActive(false);

            for(EVipResStyle r=EVipResStyle.Name; r<EVipResStyle.Max; r++)
            {
                RefreshItemLst(r);
            }
        }

        m_labTitle = NGUITools.FindChildComponent<UILabel>(_objMain, "RightAera/Label");
        // Starts with an empty title until a resource is selected.
        this.SetTitle(string.Empty);

        m_TransRootNormal = NGUITools.FindChildComponent<Transform>(_objMain, "RightAera/RootNormal");
        m_TransRootCardFacade = NGUITools.FindChildComponent<Transform>(_objMain, "RightAera/RootCardFacade");
        m_TransRootCardEff = NGUITools.FindChildComponent<Transform>(_objMain, "RightAera/RootCardEff");
        m_TransRootFootEff = NGUITools.FindChildComponent<Transform>(_objMain, "RightAera/RootFootEff");

        m_objApplyBtn = NGUITools.FindChild(_objMain, "RightAera/RestoreButton");
        m_sprApplyBtn = NGUITools.FindChildComponent<UISprite>(_objMain, "RightAera/RestoreButton/Background");
        m_objCancelApplyBtn = NGUITools.FindChild(_objMain, "RightAera/CancelButton");

        m_iCurVipShowUID1 = 0;
        m_iCurVipShowUID2 = 0;

        // Hiding also calls ShowPlayer(false), which moves the control player, if any, back to the
        // default layer.
        Visble(false);
    }

    /// <summary>
    /// Rebuilds one category's list. It destroys the old list, looks up the panel for the style,
    /// and adds items in two passes: owned resources first, then unowned ones, each pass keeping
    /// data order. For example, data [A owned, B, C owned] gives rows A, C, B.
    /// </summary>
    void RefreshItemLst(EVipResStyle eStyle)
    {
        if(null != m_DicItemUI && m_DicItemUI.ContainsKey(eStyle))
        {
            m_DicItemUI[eStyle].Destroy();
            m_DicItemUI.Remove(eStyle);
        }

        // Styles not named in the switch leave this null, and Init receives null.
        GameObject obj = null;
        List<ActivityResource> Lst = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(eStyle);
        // When the loader has no list for the style, the old entry has already been removed and
        // nothing replaces it.
        if (null != Lst)
        {
            VIPSettingsItemListUI VipItemLst = new VIPSettingsItemListUI();
            switch(eStyle)
            {
                case EVipResStyle.Chat_FontColor:
                    obj = NGUITools.FindChild(m_PanelChat, "ColorSet/Panel");
                break;

                case EVipResStyle.Chat_Facade:
                    obj = NGUITools.FindChild(m_PanelChat, "ChatSet/Panel");
                break;

                case EVipResStyle.Name:
                    obj = NGUITools.FindChild(m_PanelInfo, "NameSet/Panel");
                break;

                case EVipResStyle.Head:
                    obj = NGUITools.FindChild(m_PanelInfo, "PhotoSet/Panel");
                break;

                case EVipResStyle.BusinessCard_Facade:
                    obj = NGUITools.FindChild(m_PanelInfo, "BusinessSet/Panel");
                break;

                case EVipResStyle.InviteRoom:
                    obj = NGUITools.FindChild(m_PanelInfo, "InviteRoomSet/Panel");
                break;

                case EVipResStyle.Athletics_Enter:
                    obj = NGUITools.FindChild(m_PanelPlayer, "AthleticsEnterSet/Panel");
                break;

                case EVipResStyle.BusinessCard_Eff:
                    obj = NGUITools.FindChild(m_PanelPlayer, "BusinessEffSet/Panel");
                break;

                case EVipResStyle.Athletics_FootEff:
                    obj = NGUITools.FindChild(m_PanelPlayer, "AthleticsFootSet/Panel");
                    break;

                case EVipResStyle.Athletics_HandEff:
                    obj = NGUITools.FindChild(m_PanelPlayer, "AthleticsHandSet/Panel");
                break;
            }

            VipItemLst.Init(obj);

            // With no control player the list is still initialized and stored, but holds no items.
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                for(int idx=0; idx<Lst.Count; idx++)
                {
                    if(null == Lst[idx])
                    {
                        continue;
                    }

                    bool bActivity = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsHaveThisResRight(Lst[idx].ID);
                    if(bActivity)
                    {
                        VipItemLst.AddItem(m_objCopy, eStyle, Lst[idx].ID, Lst[idx].IconName, bActivity);
                    }
                }

                for (int idx = 0; idx < Lst.Count; idx++)
                {
                    if (null == Lst[idx])
                    {
                        continue;
                    }

                    bool bActivity = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsHaveThisResRight(Lst[idx].ID);
                    if (!bActivity)
                    {
                        VipItemLst.AddItem(m_objCopy, eStyle, Lst[idx].ID, Lst[idx].IconName, bActivity);
                    }
                }
            }

            // Repositioning runs once after both passes so the grid lays out every added row.
            VipItemLst.Reposition();
            // Add throws on a duplicate key; the removal at the top of the method keeps the key
            // free.
            m_DicItemUI.Add(eStyle, VipItemLst);
        }
    }

    /// <summary>
    /// Opens one tab. It refreshes that tab's categories so ownership changes show, toggles the
    /// sub-panels and tab sprites, and previews a starting resource. The starting resource is the
    /// player's equipped decal for the tab's first category; if none is equipped, it is the first
    /// non-null resource of that category whose IsDefault is 0. The Info tab refreshes only Head
    /// and BusinessCard_Facade, not Name or InviteRoom.
    /// </summary>
    public void SwitchStyle(EVIPSettingsSwitchStyle eStyle)
    {
        bool bChat = false;
        bool bInfo = false;
        bool bPlayer = false;
        bool bPreview = false;

        ActivityResource res = null;

        List<ActivityResource> ActivityResLst = null;
        // Only this category decides the starting preview; the other categories refreshed for the
        // tab do not.
        EVipResStyle eResStyle = EVipResStyle.None;
        switch(eStyle)
        {
            case EVIPSettingsSwitchStyle.Chat:
                bChat = true;
                bInfo = false;
                bPlayer = false;
                bPreview = true;

                eResStyle = EVipResStyle.Chat_FontColor;
                this.RefreshItemLst(EVipResStyle.Chat_FontColor);
                this.RefreshItemLst(EVipResStyle.Chat_Facade);
            break;

            case EVIPSettingsSwitchStyle.Info:
                bChat = false;
                bInfo = true;
                bPlayer = false;
                bPreview = true;

                eResStyle = EVipResStyle.Head;
                this.RefreshItemLst(EVipResStyle.Head);
                this.RefreshItemLst(EVipResStyle.BusinessCard_Facade);
            break;

            case EVIPSettingsSwitchStyle.Player:
                bChat = false;
                bInfo = false;
                bPlayer = true;
                bPreview = true;

                eResStyle = EVipResStyle.BusinessCard_Eff;
                this.RefreshItemLst(EVipResStyle.BusinessCard_Eff);
                this.RefreshItemLst(EVipResStyle.Athletics_Enter);
                this.RefreshItemLst(EVipResStyle.Athletics_FootEff);
                this.RefreshItemLst(EVipResStyle.Athletics_HandEff);
            break;

            // An unknown style returns before any panel or button changes.
            default:
                return;
        }

        // A value of 0 or less means no decal of this style is equipped, so the fallback search
        // below is used.
        int iSelResId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetVipDecal(eResStyle);
        if(0 < iSelResId)
        {
            res = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(iSelResId);
        }
        else
        {
            ActivityResLst = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(eResStyle);
            if (null != ActivityResLst)
            {
                for (int idx = 0; idx < ActivityResLst.Count; idx++)
                {
                    // Entries with a nonzero IsDefault are skipped; the first entry with IsDefault
                    // equal to 0 is taken.
                    if (null == ActivityResLst[idx]
                        || ActivityResLst[idx].IsDefault != 0)
                    {
                        continue;
                    }

                    res = ActivityResLst[idx];
                    break;
                }
            }
        }
        // The main panel is shown before the sub-panels are toggled.
        Visble(true);

        if(null != m_PanelChat)
        {
            m_PanelChat.SetActive(bChat);
        }
        if(null != m_PanelInfo)
        {
            m_PanelInfo.SetActive(bInfo);
        }
        if(null != m_PanelPlayer)
        {
            m_PanelPlayer.SetActive(bPlayer);
        }
        if(null != m_PanelPreview)
        {
            m_PanelPreview.SetActive(bPreview);
        }

        // Example: for selected tab 1, tab 1 gets BtnBackPresseed and Label1, while tabs 0 and 2
        // get BtnBackNormal with Label0_1 and Label2_1.
        for(int iStyleIdx=0,iMaxStyleNum=3; iStyleIdx<iMaxStyleNum; iStyleIdx++)
        {
            string backSprName = "BtnBackNormal";
            string fontSprName = "Label" + iStyleIdx + "_1";

            if(iStyleIdx == (int)eStyle)
            {
                backSprName = "BtnBackPresseed";
                fontSprName = "Label" + iStyleIdx;
            }

            if(null != m_sprVipSwitchStyle[iStyleIdx])
            {
                m_sprVipSwitchStyle[iStyleIdx].spriteName = backSprName;
                // The scale is reset to the new sprite's inner size, so sprites of different sizes
                // keep their own dimensions.
                m_sprVipSwitchStyle[iStyleIdx].transform.localScale = new Vector3(m_sprVipSwitchStyle[iStyleIdx].sprite.inner.width, m_sprVipSwitchStyle[iStyleIdx].sprite.inner.height, 1);
            }
            if(null != m_sprVipswitchStyleFont[iStyleIdx])
            {
                m_sprVipswitchStyleFont[iStyleIdx].spriteName = fontSprName;
                m_sprVipswitchStyleFont[iStyleIdx].transform.localScale = new Vector3(m_sprVipswitchStyleFont[iStyleIdx].sprite.inner.width, m_sprVipswitchStyleFont[iStyleIdx].sprite.inner.height, 1);
            }
        }

        // With nothing to preview, both the apply and cancel buttons are hidden, and the old
        // preview and title stay as they were.
        if(null != res)
        {
            SelRes(res);
        }
        else
        {
            if(null != m_objApplyBtn)
            {
                NGUITools.SetActive(m_objApplyBtn, false);
            }
            if(null != m_objCancelApplyBtn)
            {
                NGUITools.SetActive(m_objCancelApplyBtn, false);
            }
        }
    }

    /// <summary>
    /// Previews one resource. It finds its item row by scanning categories in enum order and taking
    /// the first list that contains the id. It then sets the title, picks a parent transform by
    /// style, replaces the spawned preview assets on the UI2DLayer layer, and moves the highlight.
    /// If no row has the id, the highlight stays on the previous item.
    /// </summary>
    public void SelRes(ActivityResource ResData)
    {
        if(null == m_DicItemUI || null == ResData)
        {
            return;
        }

        // This stays null when no list holds the id, because the loop only breaks on a match.
        VIPSettingsItemUI SelRes = null;
        for(EVipResStyle eStyle=EVipResStyle.Name; eStyle<EVipResStyle.Max; eStyle++)
        {
            if(!m_DicItemUI.ContainsKey(eStyle))
            {
                continue;
            }
            SelRes = m_DicItemUI[eStyle].GetItem(ResData.ID);
            if(null == SelRes)
            {
                continue;
            }
            break;
        }

        this.SetTitle(ResData.Content);
        // This is the default parent. It is used for Name, Head, the chat styles and InviteRoom,
        // and also when the player is absent for the athletics styles.
        Transform TransRoot = GetPreviewRootNormal();
        Transform TransExtRoot = null;

        switch (ResData.eStyle)
        {
            case EVipResStyle.Name:
            case EVipResStyle.Head:
            case EVipResStyle.Chat_FontColor:
            case EVipResStyle.Chat_Facade:
            case EVipResStyle.InviteRoom:
                this.ShowPlayer(false);
            break;

            case EVipResStyle.BusinessCard_Facade:
                TransRoot = GetPreviewRootCardFacade();

                this.ShowPlayer(false);
            break;
            
            case EVipResStyle.BusinessCard_Eff:
                TransRoot = GetPreviewRootCardEff();

                this.ShowPlayer(false);
            break;

            case EVipResStyle.Athletics_FootEff:
                TransRoot = GetPreviewRootFootEff();

                this.ShowPlayer(false);
                break;

            // These styles preview on the player model. Hand effects spawn one asset on each hand,
            // and Athletics_Enter uses the foot transform.
            case EVipResStyle.Athletics_Enter:
            case EVipResStyle.Athletics_HandEff:
                this.ShowPlayer(true);
                ControlPlayer control = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
                
                if (null != control )
                {
                    if (ResData.eStyle == EVipResStyle.Athletics_HandEff)
                    {
                        TransRoot = control.LeftHandTrans;
                        TransExtRoot = control.RightHandTrans;
                    }
                    else
                    {
                        TransRoot = control.FootTrans;
                    }
                }
            break;
        }
        // The previous assets are destroyed before new ones are made; a handle of 0 is also passed
        // here when nothing was shown.
        VipAssetMgr.Instance.Destroy(m_iCurVipShowUID1);
        VipAssetMgr.Instance.Destroy(m_iCurVipShowUID2);
        m_iCurVipShowUID1 = 0;
        m_iCurVipShowUID2 = 0;
        VipAssetLoadParam paramAsset = new VipAssetLoadParam(TransRoot, Vector3.zero, Vector3.one, Quaternion.identity, LayerMask.NameToLayer("UI2DLayer"));
        m_iCurVipShowUID1 = VipAssetMgr.Instance.Create(ResData.ID, false, paramAsset);

        // Only hand effects set the extra root, so the second handle stays 0 for every other
        // style.
        if(null != TransExtRoot)
        {
            VipAssetLoadParam paramAsset2 = new VipAssetLoadParam(TransExtRoot, Vector3.zero, Vector3.one, Quaternion.identity, LayerMask.NameToLayer("UI2DLayer"));
            m_iCurVipShowUID2 = VipAssetMgr.Instance.Create(ResData.ID, false, paramAsset2);
        }

        if (null != m_objSelBack && null != SelRes && null != SelRes._objMain)
        { 
            m_objSelBack.transform.parent = SelRes._objMain.transform;
            // A local z of -1 places the highlight in front of the item it is parented to.
            m_objSelBack.transform.localPosition = new Vector3(0, 0, -1);
            // Turning it off and on again makes Unity run its OnDisable and OnEnable callbacks
            // even if it was already active.
            m_objSelBack.SetActive(false);
            m_objSelBack.SetActive(true);
        }
    }

    /// <summary>
    /// Showing resets the avatar, parents the player under the UI player transform chosen by sex,
    /// resets its local position and scale, moves it to the UI2D layer, plays idle and allows
    /// flying up. Hiding only switches the layer back to Default; the parent and pose are left
    /// unchanged.
    /// </summary>
    void ShowPlayer(bool bShow)
    {
        ControlPlayer control = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;

        if (null == control)
        {
            return;
        }

        if(bShow)
        {
            GlobalScriptInstanceMgr.Instance._PlayerControl.ResetAvatar();
            control.transform.parent = GlobalScriptInstanceMgr.Instance.OtherUIPlayerTrans(control.PlayerSex);
            control.transform.localPosition = Vector3.zero;
            control.transform.localScale = Vector3.one;
            control.PlayerLayer = ELayer.UI2D;

            control.PlayNormalIdle();

            control.CanFlyUp = true;
        }
        else
        {
            control.PlayerLayer = ELayer.Default;
        }
    }

    /// <summary>
    /// Sets the buttons for VMIPMgr's selected resource, in three cases. If the resource is owned
    /// and not equipped, the Apply button is shown active. If it is owned and equipped, the Apply
    /// button is hidden and the Cancel button is shown. If it is not owned, the Apply button is
    /// shown grayed with the Cancel button hidden. Cancel is always the opposite of Apply's
    /// visibility.
    /// </summary>
    public void UpdateVipStyleApplyBtn()
    {
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            return;
        }

        ActivityResource ApplyRes = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(VMIPMgr.Instance.SelResId);
        if(null == ApplyRes)
        {
            return;
        }

        bool bShowApplyBtn = false;
        bool bApplyBtn = false;
        if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsHaveThisResRight(ApplyRes.ID))
        {
            int iHaveResId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetVipDecal(ApplyRes.eStyle);
            // The resource counts as not applied when nothing of its style is equipped or a
            // different id is equipped.
            if(0 == iHaveResId || iHaveResId != ApplyRes.ID)
            {
                bShowApplyBtn = true;
                bApplyBtn = true;
            }
            else
            {
                bShowApplyBtn = false;
                bApplyBtn = false;
            }
        }
        else
        {
            bShowApplyBtn = true;
            bApplyBtn = false;
        }

        if (null != m_objApplyBtn)
        {
            NGUITools.SetActive(m_objApplyBtn, bShowApplyBtn);
        }

        if(null != m_sprApplyBtn)
        { 
            m_sprApplyBtn.spriteName = bApplyBtn ? "Apply" : "ApplyGray";
        }

        if(null != m_objCancelApplyBtn)
        {
            NGUITools.SetActive(m_objCancelApplyBtn, !bShowApplyBtn);
        }
    }

    public void SetTitle(string szTitle)
    {
        if(null == m_labTitle)
        {
            return;
        }

        m_labTitle.text = szTitle;
    }

    public Transform GetPreviewRootNormal()
    {
        return m_TransRootNormal;
    }

    public Transform GetPreviewRootCardFacade()
    {
        return m_TransRootCardFacade;
    }

    public Transform GetPreviewRootCardEff()
    {
        return m_TransRootCardEff;
    }

    public Transform GetPreviewRootFootEff()
    {
        return m_TransRootFootEff;
    }

    /// <summary>
    /// Hiding also takes the player off the UI layer through ShowPlayer(false); showing does not
    /// move the player.
    /// </summary>
    public void Visble(bool bVis)
    {
        if(null != _objMain)
        {
            _objMain.SetActive(bVis);
        }

        if(!bVis)
        {
            ShowPlayer(false);
        }
    }

    /// <summary>
    /// Tears down every list and both preview assets, resets the avatar, and sends the decal choice
    /// through VMIPMgr. m_DicItemUI becomes null, so SelRes returns early after this; the preview
    /// handles are not reset to 0.
    /// </summary>
    public void Destroy()
    {
        if(null != m_DicItemUI)
        {
            for (EVipResStyle eStyle = EVipResStyle.Name; eStyle < EVipResStyle.Max; eStyle++)
            {
                if (!m_DicItemUI.ContainsKey(eStyle) || null == m_DicItemUI[eStyle])
                {
                    continue;
                }

                m_DicItemUI[eStyle].Destroy();
            }
            m_DicItemUI.Clear();
            m_DicItemUI = null;
		}

        VipAssetMgr.Instance.Destroy(m_iCurVipShowUID1);
        VipAssetMgr.Instance.Destroy(m_iCurVipShowUID2);

        // reset avatar.
        GlobalScriptInstanceMgr.Instance._PlayerControl.ResetAvatar();

        // do a apply send.
        VMIPMgr.Instance.Send_SetVipDecal();
    }
}

/// <summary>
/// Showing fires the task refresh event, whose handler is VMIPMgr.InitLivenessUI, and adds
/// VMIPMgr's per-frame award update at high priority. Hiding clears the rows and removes that
/// update handler. The constructor also registers RefreshLivenessUI for level and experience
/// changes.
/// </summary>
public class UI_VIPLiveness
{
    GameObject m_objGroup;

    /// <summary>
    /// Rows created by AddTask; ClearTask calls Clear on each row and empties the list.
    /// </summary>
    List<VipTaskBaseUI> m_TaskLst;
    GameObject m_TaskBase;
    UIGrid m_gridTask;
    UILabel m_labTotalComplete;
    UISlider m_sliderComplete;

    UILabel m_labSelfLiveness;

    public UI_VIPLiveness(GameObject objMain)
    {
        if(null == objMain)
        {
            return;
        }
        m_objGroup = objMain;

        m_TaskLst = new List<VipTaskBaseUI>();
        m_TaskBase = NGUITools.FindChild(m_objGroup, "Task/TaskBase");
        if(null != m_TaskBase)
        {
            m_TaskBase.SetActive(false);
        }
        m_gridTask = NGUITools.FindChildComponent<UIGrid>(m_objGroup, "Task/Grid");

        m_labTotalComplete = NGUITools.FindChildComponent<UILabel>(m_objGroup, "Top/Percent");
        m_sliderComplete = NGUITools.FindChildComponent<UISlider>(m_objGroup, "Top/ProgressBar");
        m_labSelfLiveness = NGUITools.FindChildComponent<UILabel>(m_objGroup, "Top_1/Stage");

        EventMgr.Instance.RegisterEvent(EEventType.Refresh_VIPLIVENESSLVLANDEXP, RefreshLivenessUI);
        EventMgr.Instance.RegisterEvent(EEventType.Refresh_VIPLIVENESSTASK, VMIPMgr.Instance.InitLivenessUI);
        // Starts at "0/0" with an empty bar.
        SetTotalComplete(0, 0);
        // Hiding here also runs Clear, which removes the update handler even though it has not
        // been added yet.
        Visble(false);
    }

    public void Clear()
    {
        ClearTask();

        MainLoopScript.DelUpdateHandler(VMIPMgr.Instance.UpdateLivenessAwardTask);
    }

    public void ClearTask()
    {
        if(null == m_TaskLst)
        {
            return;
        }

        for(int i=0; i<m_TaskLst.Count; i++)
        {
            m_TaskLst[i].Clear();
        }
        m_TaskLst.Clear();
    }

    /// <summary>
    /// Builds one row from the hidden template under the grid; the caller must call Reposition
    /// after adding rows so the grid lays them out.
    /// </summary>
    public void AddTask(int iId, string szTitle, EVipTaskType eType, bool bHaveAward, int iCurrValue, int iMaxValue)
    {
        if(null == m_TaskLst || null == m_TaskBase || null == m_gridTask)
        {
            return;
        }

        VipTaskBaseUI VipTaskUI = new VipTaskBaseUI(iId, m_TaskBase, m_gridTask.transform, szTitle, iCurrValue, iMaxValue, eType, bHaveAward);
        m_TaskLst.Add(VipTaskUI);
    }

    public void Reposition()
    {
        if(null != m_gridTask)
        {
            m_gridTask.repositionNow = true;
        }
    }

    /// <summary>
    /// Example: 3 and 4 give "3/4" and a bar value of 0.75. A maximum of 0 or less leaves the bar
    /// at 0. Values are not clamped, so 5 and 4 give 1.25.
    /// </summary>
    public void SetTotalComplete(int iMinValue, int iMaxValue)
    {
        if(null != m_labTotalComplete)
        {
            m_labTotalComplete.text = iMinValue.ToString() + "/" + iMaxValue.ToString();
        }

        if(null != m_sliderComplete)
        {
            float value = 0;
            if (0 < iMaxValue)
            {
                value = (float)iMinValue / (float)iMaxValue;
            }
            m_sliderComplete.sliderValue = value;
        }
    }

    /// <summary>
    /// Shows the current level, current experience and the experience of the next level. The next
    /// level index is capped at the last table index: with 6 levels, level 3 reads index 4, and
    /// level 5 reads index 5 again. The event argument is ignored.
    /// </summary>
    public void RefreshLivenessUI(object obj)
    {
        ControlPlayer player = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        if(null == player)
        {
            return;
        }

        List<ActivityLevel> Lvls = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityLevel();
        if(null == Lvls)
        {
            return;
        }

        int iNextLvl = player.VipLivenessLvl + 1;
        if (iNextLvl > Lvls.Count - 1)
        {
            iNextLvl--;
        }
        ActivityLevel cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityLevel(iNextLvl);

        if(null != cfg && null != m_labSelfLiveness)
        {
            string szTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.VIPLIVENESS_LVL);
            // If the message text is missing or empty, the label keeps its previous text.
            if(!string.IsNullOrEmpty(szTxt))
            {
                szTxt = StringFormat.Format(szTxt, player.VipLivenessLvl.ToString(), player.VipLivenessExp.ToString(), cfg.Exp.ToString());
                m_labSelfLiveness.text = szTxt;
            }
        }
    }

    /// <summary>
    /// Only the first row with a matching id is updated; if no row matches, nothing changes.
    /// </summary>
    public void SetGetAwardBtnType(int iId, EVipTaskType eType)
    {
        if(null == m_TaskLst)
        {
            return;
        }

        for(int i=0; i<m_TaskLst.Count; i++)
        {
            if(null == m_TaskLst[i] || m_TaskLst[i].ID != iId)
            {
                continue;
            }

            m_TaskLst[i].SetBtnType(eType);
            break;
        }
    }

    /// <summary>
    /// Showing fires the event before adding the update handler.
    /// </summary>
    public void Visble(bool bVis)
    {
        if(null != m_objGroup)
        {
            m_objGroup.SetActive(bVis);
        }

        if(bVis)
        {
            EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLIVENESSTASK, null);
            MainLoopScript.AddUpdateHandler(EUpdatePriority.High, VMIPMgr.Instance.UpdateLivenessAwardTask);
        }
        else
        {
            this.Clear();
        }
    }
}

/// <summary>
/// Builds its rows once, at construction, from the activity level table. Each perk description
/// value is cast to a message id to get its text.
/// </summary>
public class UI_VIPLivenessRight
{
    GameObject m_PanelLiveness;

    List<UI_VIPText> m_LivenessLst;
    GameObject m_objItemCopy;
    UIGrid m_gridItem;

    public UI_VIPLivenessRight(GameObject mainObj)
    {
        if(null == mainObj)
        {
            return;
        }

        m_PanelLiveness = mainObj;
        m_objItemCopy = NGUITools.FindChild(m_PanelLiveness, "Main/Panel/AwardBase");
        m_gridItem = NGUITools.FindChildComponent<UIGrid>(m_PanelLiveness, "Main/Panel/Grid");

        m_LivenessLst = new List<UI_VIPText>();
        List<ActivityLevel> Lvls = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityLevel();
        if(null != Lvls && null != m_objItemCopy && null != m_gridItem)
        {
            // Starts at index 1, so level entry 0 adds no rows.
            for (int idx = 1; idx < Lvls.Count; idx++)
            {
                if (null == Lvls[idx]
                    || null == Lvls[idx].VActivityRightDesc)
                {
                    continue;
                }
				
                for (int idx2 = 0; idx2 < Lvls[idx].VActivityRightDesc.Count; idx2++)
                {
                    UI_VIPText textUI = new UI_VIPText(idx, idx2, m_objItemCopy, m_gridItem.transform, GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt((MESSAGE_ID)Lvls[idx].VActivityRightDesc[idx2]));
                    m_LivenessLst.Add(textUI);
                }
			}
            // The template is hidden only after the loop, once every row has been made from it.
            m_objItemCopy.SetActive(false);
            m_gridItem.repositionNow = true;
        }
        
        Visble(false);
    }

    public void Visble(bool bVis)
    {
        if(null != m_PanelLiveness)
        {
            m_PanelLiveness.SetActive(bVis);
        }
    }
}


/// <summary>
/// The receive button carries the reward's parameter and type on its VMIPEvent component.
/// </summary>
public class UI_VIPAwardBag
{
    GameObject _objMain;

    List<VipTaskAwardBaseUI> _AwardItemLst;
    UIGrid _gridAward;
    GameObject _objAwardItemBase;
    
    GameObject _objGetAwardBtn;
    VMIPEvent _eventGetAwardBtn;

    public UI_VIPAwardBag(GameObject objMain)
    {
        if(null == objMain)
        {
            return;
        }

        _objMain = objMain;

        _AwardItemLst = new List<VipTaskAwardBaseUI>();
        _gridAward = NGUITools.FindChildComponent<UIGrid>(_objMain, "ItemPanel/Grid");
        _objAwardItemBase = NGUITools.FindChild(_objMain, "Object");
        if(null != _objAwardItemBase)
        {
            _objAwardItemBase.SetActive(false);
        }

        _objGetAwardBtn = NGUITools.FindChild(_objMain, "ReceiveButton");
        _eventGetAwardBtn = NGUITools.FindChildComponent<VMIPEvent>(_objMain, "ReceiveButton");

        VisAwardPanel(false);
    }

    public void VisAwardPanel(bool bVis)
    {
        if(null == _objMain)
        {
            return;
        }

        _objMain.SetActive(bVis);
    }

    /// <summary>
    /// Param and Type are written only when the button is to be shown. When it is hidden, the
    /// earlier values stay on the component.
    /// </summary>
    public void SetAwardPanelBtn(int iParam, EVMIP_AWARDBAG_TYPE eType, bool bAward)
    {
        if(null == _objGetAwardBtn)
        {
            return;
        }

        if(bAward && null != _eventGetAwardBtn)
        {
            _eventGetAwardBtn.Param = iParam;
            _eventGetAwardBtn.Type = eType;
        }

        _objGetAwardBtn.SetActive(bAward);
    }

    /// <summary>
    /// Destroys every non-null row and empties the list; the popup itself stays visible.
    /// </summary>
    public void ClearAwardPanel()
    {
        if(null == _AwardItemLst)
        {
            return;
        }

        foreach(VipTaskAwardBaseUI TaskUI in _AwardItemLst)
        {
            if(null == TaskUI)
            {
                continue;
            }

            TaskUI.Destroy();
        }
        _AwardItemLst.Clear();
    }

    /// <summary>
    /// A count of zero or less adds no row. This overload builds the row from bag item data, while
    /// the one below builds it from a name and icon asset.
    /// </summary>
    public void AddAwardItem(int iIndex, EBagItemType eItemType, int iItemId, string szName, int iNum, EShopBuyTime eTimeType)
    {
        if(0 >= iNum
            || null == _objAwardItemBase
            || null == _gridAward
            || null == _AwardItemLst)
        {
            return;
        }

        VipTaskAwardBaseUI TaskUI = new VipTaskAwardBaseUI(iIndex, _objAwardItemBase, _gridAward.transform,
            eItemType, iItemId, szName, eTimeType, iNum);
        _AwardItemLst.Add(TaskUI);
    }

    public void AddAwardItem(int iIndex, string szName, string szIconAssetName, int iNum)
    {
		if(0 >= iNum
		   || null == _objAwardItemBase
		   || null == _gridAward
		   || null == _AwardItemLst)
		{
			return;
		}
		
		VipTaskAwardBaseUI TaskUI = new VipTaskAwardBaseUI(iIndex, _objAwardItemBase, _gridAward.transform,
			szName, szIconAssetName, iNum);
		_AwardItemLst.Add(TaskUI);
    }

    /// <summary>
    /// Sets the grid's reposition flag; call it after adding items so new rows are laid out.
    /// </summary>
    public void Reposition()
    {
        if(null != _gridAward)
        {
            _gridAward.repositionNow = true;
        }
    }
}
