/*
 * Shows a popup list of room observers. OpenUI stores the member in the static InstallMember and
 * asks the dynamic UI to create this list as a child; destroying the list clears InstallMember.
 * Init finds the grid and its hidden template row. It then clones one row per entry in
 * MatchRoom.ObserverList, skipping null entries and excluded character ids. Each row is wrapped in
 * an ObserverInfoUI, which fills in the name, head icon, VIP decals and title and gives the row's
 * button its member. ClearGrid destroys every row and releases the head icons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class GUIObserverList : GUIBase 
{
    GameObject m_objParent = null;
    GameObject m_objClone = null;
    UIGrid m_Grid = null;

    List<ObserverInfoUI> m_lstObserverUI = new List<ObserverInfoUI>();
    
    /********************************************************************************/
    static public RoomMemberInfo InstallMember = null;
    static public void OpenUI(RoomMemberInfo info)
    {
        InstallMember = info;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.OberverList,
                                                             GUIBase.EUIShowType.Child);
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }
        GameObject cTempObj = null;
        m_objParent = GameObject.Find(m_strUIRoot + "/Main/FriendListClipPanel/Grid");
        m_objClone = GameObject.Find(m_strUIRoot + "/Main/FriendListClipPanel/Grid/Clone");

        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
        }
        if (null != m_objClone)
        {
            // The template sits inside the grid, so it is hidden to keep it from showing as a row;
            // each clone is activated on its own.
            m_objClone.SetActive(false);
        }
        
        InitObserverList();
    }

    public override void OnDestroyUI()
    {
        InstallMember = null;
        ClearGrid();
    }

    public override void OnFocus(object obj)
    {

    }

    void InitObserverList()
    {
        // Clearing first means a rebuild never duplicates rows.
        ClearGrid();

        List<ZenmeTec.RoomMemberInfo> lstInfo = MatchRoom.Instance.ObserverList;
        if (null == lstInfo || lstInfo.Count <= 0)
        {
            return;
        }

        if (null == m_objParent || null == m_objClone || null == m_Grid)
        {
            return;
        }

        for (int i = 0; i < lstInfo.Count; i++)
        {
            if (null == lstInfo[i])
            {
                continue;
            }
            if (MatchRoom.Instance.IsExcludeObserver(lstInfo[i].CharId))
            {
                continue;
            }

            GameObject objClone = GameObject.Instantiate(m_objClone) as GameObject;
            if (null == objClone)
            {
                continue;
            }
            // The clone is activated and parented under the grid before Init, because Init finds
            // its children with GameObject.Find, which only returns active objects.
            objClone.SetActive(true);
            objClone.transform.parent = m_objParent.transform;
            objClone.transform.localPosition = Vector3.zero;
            objClone.transform.localScale = Vector3.one;
            // The name comes from the source index, so skipped entries leave gaps. For example,
            // index 3 becomes item0003. Names are unique within one build, which lets the path
            // built from the name reach this clone.
            objClone.name = "item" + i.ToString().PadLeft(4, '0');

            ObserverInfoUI objUI = new ObserverInfoUI();
            // The row's root path is built from the grid path plus the clone name just assigned.
            objUI.Init(objClone, m_strUIRoot + "/Main/FriendListClipPanel/Grid/" + objClone.name, lstInfo[i]);
            m_lstObserverUI.Add(objUI);
        }
    }

    void ClearGrid()
    {
        for (int i = 0; i < m_lstObserverUI.Count; i++)
        {
            if (null == m_lstObserverUI[i])
            {
                continue;
            }
            // Each row destroys its object immediately and releases its head icon before the list
            // is emptied.
            m_lstObserverUI[i].Destory();
        }
        m_lstObserverUI.Clear();
    }


    /// <summary>
    /// Wraps one observer row: it caches the row's widgets, binds a RoomMemberInfo to them, and
    /// handles selection highlight and teardown.
    /// </summary>
    public class ObserverInfoUI
    {
        GameObject m_Obj = null;
        RoomMemberInfo m_Info = null;
        UILabel m_NameLabel = null;
        UISprite m_SelectSprite = null;
        OberverEvent m_Event = null;
        UITexture m_Tex = null;

        UserHeadIconWidget m_headIconWidget = null;
        VipHeadIcon m_VipHead = null;
        VipName m_VipName = null;
        UIPlayerTitle m_PlayerTitle = null;


        /// <summary>
        /// Every child lookup may fail; SetInfo then skips the widgets that were not found.
        /// </summary>
        public void Init(GameObject objitem, string strRoot, RoomMemberInfo info)
        {
            m_Obj = objitem;
            m_Info = info;

            GameObject objtemp = null;
            objtemp = GameObject.Find(strRoot + "/Label");
            if (null != objtemp)
            {
                m_NameLabel = objtemp.GetComponent<UILabel>();
            }

            objtemp = GameObject.Find(strRoot + "/RedCircle");
            if (null != objtemp)
            {
                m_SelectSprite = objtemp.GetComponent<UISprite>();
            }

            objtemp = GameObject.Find(strRoot + "/Button");
            if (null != objtemp)
            {
                m_Event = objtemp.GetComponent<OberverEvent>();
            }

            objtemp = GameObject.Find(strRoot + "/PhotoOffset/PhotoTexture");
            if (null != objtemp)
            {
                m_Tex = objtemp.GetComponent<UITexture>();
            }

            objtemp = GameObject.Find(strRoot + "/VipName");
            if (null != objtemp)
            {
                m_VipName = objtemp.GetComponent<VipName>();
            }

            objtemp = GameObject.Find(strRoot + "/PhotoOffset/VipHead");
            if (null != objtemp)
            {
                m_VipHead = objtemp.GetComponent<VipHeadIcon>();
            }

            objtemp = GameObject.Find(strRoot + "/PhotoOffset/Player");
            if (null != objtemp)
            {
                m_PlayerTitle = objtemp.GetComponent<UIPlayerTitle>();
            }

            SetInfo();
        }

        public void SetInfo()
        {
            // A null member leaves the row's widgets as cloned from the template.
            if (null == m_Info)
            {
                return;
            }

            if (null != m_Event)
            {
                // The row's button handler receives the member this row shows.
                m_Event.m_Info = m_Info;
            }

            if (null != m_NameLabel)
            {
                m_NameLabel.text = m_Info.Name;
            }

            if (null != m_Tex)
            {
                // 加载头像
                m_headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_headIconWidget, m_Info.HeadIconId, m_Tex);
            }

            // 设置VIPName
            if (null != m_VipName)
            {
                // The name and head decals are chosen separately from the same base info, using
                // the Name and Head styles.
                m_VipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_Info.PlayerBaseInfo, EVipResStyle.Name));
            }

            // 设置VIPHead
            if (null != m_VipHead)
            {
                m_VipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_Info.PlayerBaseInfo, EVipResStyle.Head));
            }

            // 设置成就
            if (null != m_PlayerTitle)
            {
                m_PlayerTitle.ResetInfo(m_Info.PlayerBaseInfo);
            }

            // Rows start unselected.
            Select(false);
        }

        public void Select(bool bSelect)
        {
            if (null == m_SelectSprite)
            {
                return;
            }

            // A yellow circle marks the selected row and a red circle the others.
            m_SelectSprite.spriteName = bSelect ? "YellowCircle" : "RedCircle";
        }

        public void Destory()
        {
            if (null != m_Obj)
            {
                // DestroyImmediate removes the row at once, so a rebuild in the same frame cannot
                // find old rows carrying the same item names.
                GameObject.DestroyImmediate(m_Obj);
            }

            if (null != m_Tex)
            {
                // 释放头像
                UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidget);
            }
        }
    }
}
