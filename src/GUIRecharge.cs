/*
 * Recharge shop panel listing purchasable products. On init it moves the panel to z -12000 and
 * locates the grid, a hidden list-item template and a hidden selection highlight. It hides buttons
 * as build type and server switches require, then asks RechargeSystem to refresh purchase info.
 * AddRechargeInfo clones one entry per product into the grid, Select moves the highlight onto an
 * entry, UpdateGrid re-lays out the grid, and DelAllRechargeItem clears the list. Opening and
 * closing fire MainUI_UpdateSysSetting with false and then true.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class GUIRecharge : GUIBase {

    /// <summary>
    /// Binds one cloned entry's description, price label, icon and name sprites to a product.
    /// </summary>
    public class RechargeListItemInfo
    {
        // Icon图标
        private UILabel m_DescLabel;
        private UISprite m_IconSprite;
        private UISprite m_IconName;
        private int     m_nItemIndex;
        // 元宝
        private UILabel m_nPriceLabel;
        private Transform m_Parent;
        public RechargeListItemInfo()
        {
        }

        public void Init(int nIndex, string strParentRoot)
        {
            GameObject gameObject = null;
            gameObject = GameObject.Find(strParentRoot + "/Item/Desc");
            if (null != gameObject)
            {
                m_DescLabel = gameObject.GetComponent<UILabel>();
            }

            gameObject = GameObject.Find(strParentRoot + "/Item/MoneyLabel");
            if (null != gameObject)
            {
                m_nPriceLabel = gameObject.GetComponent<UILabel>();
            }

            gameObject = GameObject.Find(strParentRoot + "/Item/IconSprite");
            if (null != gameObject)
            {
                m_IconSprite = gameObject.GetComponent<UISprite>();
            }

            gameObject = GameObject.Find(strParentRoot + "/Item/Name");
            if (null != gameObject)
            {
                m_IconName = gameObject.GetComponent<UISprite>();
            }
            // Parent
            gameObject = GameObject.Find(strParentRoot);
            if (null != gameObject)
            {
                m_Parent = gameObject.transform;

                // The entry's RechargeEvent gets the list index, which is also the entry's
                // position in m_lstRechargeItem that Select expects.
                RechargeEvent ev = gameObject.GetComponent<RechargeEvent>();
                ev.ListSelectIndex = nIndex;
            }
            m_nItemIndex = nIndex;
        }

        public void SetItemInfo(GameProductData info)
        {
            if(info == null) { return; }
            if (m_DescLabel != null)
            {
                m_DescLabel.text = info.nChangeCount.ToString();
                m_DescLabel.MakePixelPerfect();
            }
            if (null != m_IconName) 
            {
                m_IconName.spriteName = info.name;
            }
            
            if (m_IconSprite != null)
            {
                m_IconSprite.spriteName = info.icon;
            }

            
            if (null != m_nPriceLabel)
            {
                // Symbol and price are joined with no separator: "$" and "6" give "$6".
                m_nPriceLabel.text = info.symbol + info.price;
            }

        }
    };

    /// <summary>
    /// Pairs a cloned entry object with its bound info, in the order entries were added.
    /// </summary>
    public class RechargeListItem
    {
        public GameObject m_objItem;
        public RechargeListItemInfo m_Info;
        public RechargeListItem(GameObject obj, RechargeListItemInfo info)
        {
            m_Info = info;
            m_objItem = obj;
        }
    }

    // 兑换列表
    List<RechargeListItem> m_lstRechargeItem = new List<RechargeListItem>();
    GameObject m_objRechargeListParent;
    GameObject m_objListItem;
    UIGrid m_Grid;
    GameObject m_objSelect;
    GameObject m_objRecord;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;
        m_UIObject.transform.localPosition = new Vector3(0, 0, -12000);

        InitRechargeUI();
        EventMgr.Instance.FireEvent(EEventType.MainUI_UpdateSysSetting, false);

        m_objRecord = GameObject.Find(m_strUIRoot + "/RecordButton");

        if (null != m_objRecord)
        {
            // The record button shows only on App Store iOS or dev builds, and only while the
            // RechargeRecord switch is off.
            bool temp = (CommonDefines.IsAppStoreIOSVersion() || CommonDefines.IsDevVersion());
            m_objRecord.SetActive(temp && ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.RechargeRecord) == false);

        }
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.FireEvent(EEventType.MainUI_UpdateSysSetting, true);
    }
    public override void OnFocus(object obj)
    {

    }

    void InitRechargeUI()
    {
        GameObject gameObject = null;
        string strgObj = GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name;

        // 兑换列表
        m_objRechargeListParent = GameObject.Find(strgObj + "/ListControl/Grid");
        m_objSelect = GameObject.Find(m_strUIRoot + "/Select");
        if (null != m_objSelect)
        {
            m_objSelect.SetActive(false);
        }

        if (null != m_objRechargeListParent)
        {
            m_Grid = m_objRechargeListParent.GetComponent<UIGrid>();
        }
        m_objListItem = GameObject.Find(strgObj + "/ListItem");
        if (m_objListItem != null)
        {
            m_objListItem.SetActive(false);
        }

        // The web recharge button stays only when online, with the WebRecharge switch on, in an
        // App Store iOS build.
        if(OfflinePlay.Offline || !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.WebRecharge) || !CommonDefines.IsAppStoreIOSVersion())
        {
            gameObject = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name+"/WebRecharge");
            if (null != gameObject)
            {
                gameObject.SetActive(false);
            }
        }

        gameObject = GameObject.Find(strgObj + "/TopGroup/HelpBtn");
        // The help button is shown only in SDK builds.
        if (CommonDefines.IsSDKVersion())
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }

        RechargeSystem.Instance.UpdateAppPurchaseInfo();
    }

    public void UpdateGrid()
    {
        if (null == m_Grid)
        {
            return;
        }
        // UIGrid repositions its children on its next update, not immediately.
        m_Grid.repositionNow = true;
    }

    public void Select(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_lstRechargeItem.Count)
        {
            return;
        }

        if (null == m_objSelect)
        {
            return;
        }
        

        if (null == m_lstRechargeItem[nIndex].m_objItem)
        {
            return;
        }
        // The highlight becomes a child of the chosen entry at its origin, so it moves with the
        // entry.
        m_objSelect.transform.parent = m_lstRechargeItem[nIndex].m_objItem.transform;
        m_objSelect.transform.localPosition = Vector3.zero;
        m_objSelect.transform.localScale = Vector3.one;
        // Toggling it off then on makes Unity run OnEnable on its components again, even if it was
        // already shown.
        m_objSelect.SetActive(false);
        m_objSelect.SetActive(true);
    }

    public void AddRechargeInfo(GameProductData info)
    {
        // Products with an empty price are skipped, so list indexes stay contiguous.
        if(null == info || string.Empty == info.price || null == m_lstRechargeItem) { return; }
        if (null == m_objListItem || null == m_objRechargeListParent)
        {
            return;
        }

        GameObject item = GameObject.Instantiate(m_objListItem) as GameObject;
        if (null == item)
        {
            return;
        }

        item.transform.parent = m_objRechargeListParent.transform;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        // The entry is activated before Init, whose GameObject.Find only matches active objects;
        // clones of the inactive template start inactive.
        item.SetActive(true);
        // The name ListItemN uses the current count as N, which is also the entry's index and must
        // match the path Init uses.
        item.name = "ListItem" + m_lstRechargeItem.Count.ToString();

        RechargeListItemInfo SubItem = new RechargeListItemInfo();
        if (null == SubItem)
        {
            return;
        }

        SubItem.Init(m_lstRechargeItem.Count, GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/ListControl/Grid/" + item.name);

        SubItem.SetItemInfo(info);

        m_lstRechargeItem.Add(new RechargeListItem(item, SubItem));
    }

    public void DelAllRechargeItem()
    {
        if (null != m_objSelect)
        {
            // The highlight is moved back under the panel first; otherwise destroying the entry
            // holding it would destroy it too.
            m_objSelect.transform.parent = m_UIObject.transform;
            m_objSelect.SetActive(false);
        }
        if (null == m_lstRechargeItem)
        {
            return;
        }

        for (int i = 0; i < m_lstRechargeItem.Count; i++)
        {
            if (null == m_lstRechargeItem[i])
            {
                continue;
            }
            if (null == m_lstRechargeItem[i].m_objItem)
            {
                continue;
            }
            // DestroyImmediate removes entries at once, so after Clear the names ListItem0,
            // ListItem1 and so on are not matched by Find against old objects still waiting to be
            // destroyed.
            GameObject.DestroyImmediate(m_lstRechargeItem[i].m_objItem);
        }

        m_lstRechargeItem.Clear();
    }
}
