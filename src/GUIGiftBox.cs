/*
 * Drives the gift box popup. It binds to child objects by path, and before opening it shows either
 * the reward list or a mystery panel. On request it switches to the received-rewards view and
 * scrolls the list one cell at a time. Three EventMgr events drive these changes; OnInitMainUI
 * registers them and OnDestroyUI must remove them with the same handlers. Reward data comes from
 * GiftBoxMgr, which stores the server reply before asking for this UI.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIGiftBox : GUIBase
{
    BaseItem itemBox = null;
    GameObject objMystery = null;
    GameObject objAward = null;
    GameObject objAwardGet = null;

    OptListCtrl listAwardCtrl = null;

    // 奖励内容： 道具、头像挂件、图腾、衣服
    bool ShowAward
    {
        set
        {
            // The item's GiftBoxCanPreview attribute picks the panel: set means the mystery panel
            // shows and the list hides, while clear or a null itemBox shows the award list
            // instead.
            if (value)
            {
                bool bPreview = itemBox == null ? false : PropsItem.IsAtrr(itemBox, PropsItem.EItemAttr.GiftBoxCanPreview);
                if (null != objAward)
                {
                    objAward.SetActive(!bPreview);
                }
                if (null != objMystery)
                {// 奖励是神秘奖励
                    objMystery.SetActive(bPreview);
                }
            }
            else
            {
                // Hiding turns both preview panels off whatever the item is, so the received view
                // can take their place.
                if (null != objAward)
                {
                    objAward.SetActive(false);
                }
                if (null != objMystery)
                {
                    objMystery.SetActive(false);
                }
            }
        }
    }

    bool ShowAwardGet
    {
        set
        {
            if (null != objAwardGet)
            {
                objAwardGet.SetActive(value);
            }
        }
    }

    //界面初始化
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Without the loaded root the method leaves before registering events or finding children,
        // so every field stays null and the null checks keep the setters and handlers inert.
        if (null == m_UIObject)
        {
            return;
        }
        EventMgr.Instance.RegisterEvent(EEventType.GiftBox_ShowGiftBoxAward, OnShowGiftBoxAward);
        EventMgr.Instance.RegisterEvent(EEventType.GiftBox_ShowGiftBoxAwardGet, OnShowGiftBoxAwardGet);
        EventMgr.Instance.RegisterEvent(EEventType.GiftBox_OnGiftBoxAwardDir, OnGiftBoxAwardDir);


        // These paths must match the prefab hierarchy; a missing child leaves its field null and
        // the setters and handlers simply skip it.
        objMystery = NGUITools.FindChild(m_UIObject, "MainUI/Preview/AwardInfo");
        objAward = NGUITools.FindChild(m_UIObject, "MainUI/Preview/AwardGroup");

        objAwardGet = NGUITools.FindChild(m_UIObject, "MainUI/Award");

        listAwardCtrl = NGUITools.FindChildComponent<OptListCtrl>(m_UIObject, "MainUI/Preview/AwardGroup/AwardPanel");

        ShowAward = true;
        ShowAwardGet = false;

        // Called directly rather than through the event, so the list is filled at once from the
        // reward data GiftBoxMgr already holds.
        OnShowGiftBoxAward(null);
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.GiftBox_ShowGiftBoxAward, OnShowGiftBoxAward);
        EventMgr.Instance.UnRegisterEvent(EEventType.GiftBox_ShowGiftBoxAwardGet, OnShowGiftBoxAwardGet);
        EventMgr.Instance.UnRegisterEvent(EEventType.GiftBox_OnGiftBoxAwardDir, OnGiftBoxAwardDir);
    }

    //获取焦点
    public override void OnFocus(System.Object obj)
    {
        
    }


    void OnShowGiftBoxAward(System.Object param)
    {
        ShowAward = true;
        ShowAwardGet = false;
        if (null != listAwardCtrl)
        {
            List<CourseAwardItem> listAward = GiftBoxMgr.Instance.GetGiftBoxAward();
            if (listAward != null)
            {
                // Each CourseAwardItem is handed over as an OptListItem, so the list control gets
                // one entry per reward in GiftBoxMgr's order: money prizes first, then items.
                listAwardCtrl.UpdateItemList(listAward.ConvertAll(new System.Converter<CourseAwardItem,OptListCtrl.OptListItem>((CourseAwardItem award) =>
                    {
                        return award;
                    })), true);
            }
        }
    }

    void OnShowGiftBoxAwardGet(System.Object param)
    {
        // Switches to the received view by hiding both preview panels and showing the award
        // object.
        ShowAward = false;
        ShowAwardGet = true;
    }

    void OnGiftBoxAwardDir(System.Object param)
    {
        // The parameter must be a boxed bool or the cast throws; GiftBoxUIEvent sends true for
        // previous and false for next, which become MoveCell(1) and MoveCell(-1).
        bool bDirRight = (bool)param;
        if (null != listAwardCtrl)
        {
            listAwardCtrl.MoveCell(bDirRight ? 1 : -1);
        }
    }
}
