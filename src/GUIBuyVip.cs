/*
 * Builds the list of purchase options for a diamond membership panel. OnInitMainUI caches a few
 * labels, hides a template row and calls UpdateVipPrice, which fetches the price entries for the
 * currently selected membership from DiamondMemberMgr and clones the template once per entry. Each
 * clone gets a VipTimeInfo that fills in its month, discount and discounted price labels and hands
 * the raw price entry to its buy and give buttons. ClearPrice later walks the list of these
 * wrappers to destroy the rows. The panel subscribes to a target-update event on init and
 * unsubscribes on destroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class GUIBuyVip : GUIBase
{
    private UISprite m_VipLevSprite;
    private UILabel m_VipLevLabel;

    /// <summary>
    /// Grid object that holds the cloned rows, and the template row they are copied from.
    /// </summary>
    private GameObject m_objParent;
    private GameObject m_objClone;
    private UIGrid m_Grid;

    private UILabel m_TargetLabel;


    /// <summary>
    /// Wrappers for the rows currently under the grid; UpdateVipPrice refills it and ClearPrice
    /// empties it after destroying each row.
    /// </summary>
    private List<VipTimeInfo> m_lstPrice = new List<VipTimeInfo>();

    
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // OnDestroyUI removes this handler with the same event and method, so the two calls have
        // to stay matched.
        EventMgr.Instance.RegisterEvent(EEventType.DIAMOND_MEMBER_UPDATE_TARGET, UpdateTarget);

        GameObject Object = null;
        Object = GameObject.Find(this.m_strUIRoot + "/Main/Page1/SelectVIP/VIPLabel");
        if (null != Object)
        {
            m_VipLevLabel = Object.GetComponent<UILabel>();
        }

        Object = GameObject.Find(this.m_strUIRoot + "/Main/Page1/SelectVIP/VIPSprite");
        if (null != Object)
        {
            m_VipLevSprite = Object.GetComponent<UISprite>();
        }

        Object = GameObject.Find(this.m_strUIRoot + "/Main/Page1/SelectFriend/Label");
        if (null != Object)
        {
            m_TargetLabel = Object.GetComponent<UILabel>();
        }

        m_objParent = GameObject.Find(this.m_strUIRoot + "/Main/Page1/Time/Panel/Grid");
        m_objClone = GameObject.Find(this.m_strUIRoot + "/Main/Page1/Time/TimeClone");
        if (null != m_objClone)
        {
            // The template is disabled so that only the clones made from it are visible.
            m_objClone.SetActive(false);
        }


        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
        }

        UpdateSelectVip();
        UpdateVipPrice();
    }

    public override void OnDestroyUI()
    {
        // Destroys the cloned rows, then removes the handler added in OnInitMainUI.
        ClearPrice();

        EventMgr.Instance.UnRegisterEvent(EEventType.DIAMOND_MEMBER_UPDATE_TARGET, UpdateTarget);
    }

    public override void OnFocus(object obj)
    {
    }

    private void UpdateTarget(object arg)
    {
    }

    private void UpdateSelectVip()
    {
        if (null != m_VipLevSprite)
        {
        }
        if (null != m_VipLevLabel)
        {
                
        }
    }

    private void UpdateVipPrice()
    {
        // Clearing first makes a second call rebuild the list instead of appending to it; because
        // rows are removed with DestroyImmediate, old itemN objects are gone before new ones with
        // the same names are searched for by path.
        ClearPrice();
        if (null == m_objParent || null == m_objClone)
        {
            return;
        }
        // Prices come for whichever membership DiamondMemberMgr currently has selected; a null
        // list leaves the grid empty.
        List<VIPPrice> lstPrice = DiamondMemberMgr.Instance.GetVipPrice(DiamondMemberMgr.Instance.CurrSelectVipDiamond);
        if (null == lstPrice)
        {
            return;
        }
        for (int i = 0; i < lstPrice.Count; i++)
        {
            if (null == lstPrice[i])
            {
                continue;
            }

            GameObject obj = UnityEngine.Object.Instantiate(m_objClone) as GameObject;
            if (null == obj)
            {
                continue;
            }
            // The clone must be active and under the grid before Init, because Init locates its
            // children with GameObject.Find on the full path, which only finds active objects.
            obj.SetActive(true);
            // Assigning parent keeps the world transform, so local position and scale are reset
            // afterwards to put the row at the grid's origin at unit scale.
            obj.transform.parent = m_objParent.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            // Names use the list index, so a skipped null entry leaves a gap, e.g. item0 followed
            // by item2.
            obj.name = "item" + i.ToString();
            VipTimeInfo info = new VipTimeInfo();
            info.Init(this.m_strUIRoot + "/Main/Page1/Time/Panel/Grid/" + obj.name, lstPrice[i], obj);

            m_lstPrice.Add(info);
        }

        if (null != m_Grid)
        {
            // Asks the grid to lay out its children again, spreading rows that were all placed at
            // the origin.
            m_Grid.repositionNow = true;
        }
    }

    private void ClearPrice()
    {
        for (int i = 0; i < m_lstPrice.Count; i++)
        {
            if (null == m_lstPrice[i])
            {
                continue;
            }
            m_lstPrice[i].Destory();
        }
        m_lstPrice.Clear();
    }

    /// <summary>
    /// Binds one cloned row to its price entry and owns that row's GameObject.
    /// </summary>
    public class VipTimeInfo
    {
        private GameObject m_Obj;
        private UILabel m_MonthLabel;
        private UILabel m_DiamondLabel;
        private VIPPrice m_SpriceInfo;
        private VipRightEvent m_Event;
        private UISprite m_BuySprice;
        private VipRightEvent m_DonateEvent;
        private UILabel m_ZheLabel;

        public void Init(string strRoot,VIPPrice info, GameObject obj)
        {
            // The object is stored before the null check, so Destory can still remove a row whose
            // entry was null.
            this.m_Obj = obj;
            m_SpriceInfo = info;

            if (null == m_SpriceInfo)
            {
                return;
            }

            GameObject tempObj = null;
            tempObj = GameObject.Find(strRoot + "/Time1");
            if (null != tempObj)
            {
                m_MonthLabel = tempObj.GetComponent<UILabel>();
            }

            tempObj = GameObject.Find(strRoot + "/GoldPrice/CoinLabel");
            if (null != tempObj)
            {
                m_DiamondLabel = tempObj.GetComponent<UILabel>();
            }

            tempObj = GameObject.Find(strRoot + "/Zhe");
            if (null != tempObj)
            {
                m_ZheLabel = tempObj.GetComponent<UILabel>();
            }

            tempObj = GameObject.Find(strRoot + "/BuyButton");
            if (null != tempObj)
            {
                m_Event = tempObj.GetComponent<VipRightEvent>();
            }

            tempObj = GameObject.Find(strRoot + "/GiveButton");
            if (null != tempObj)
            {
                m_DonateEvent = tempObj.GetComponent<VipRightEvent>();
            }

            tempObj = GameObject.Find(strRoot + "/BuyButton/Background");
            if (null != tempObj)
            {
                m_BuySprice = tempObj.GetComponent<UISprite>();
            }
            if (null != m_MonthLabel)
            {
                m_MonthLabel.text = info.Month.ToString();
            }
            // A rebate of 1 means full price and is kept when there is no controlled player.
            float rebate = 1f;
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                rebate = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetBuyDiamondMemberRebate();
            }

            if (null != m_ZheLabel)
            {
                string str = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ZHE_PARAM);
                // Discount text appears only for an actual discount with a non-empty format
                // string; rebate * 10 is the number placed into the format, e.g. 0.8 becomes 8.
                if (!string.IsNullOrEmpty(str) && rebate < 1f)
                {
                    m_ZheLabel.text = string.Format(str, rebate * 10.0f);
                }
                else
                {
                    m_ZheLabel.text = string.Empty;
                }
            }

            if (null != m_DiamondLabel)
            {
                // The cast truncates, e.g. a price of 99 with rebate 0.9 gives 89.1 and shows 89.
                int value = (int)(info.Price * rebate);
                m_DiamondLabel.text = value.ToString();
            }

            // Both buttons receive the undiscounted VIPPrice entry; the discounted figure exists
            // only in the label text.
            if (null != m_Event)
            {
                m_Event.priceInfo = m_SpriceInfo;
            }

            if (null != m_DonateEvent)
            {
                m_DonateEvent.priceInfo = m_SpriceInfo;
            }

        }

        /// <summary>
        /// Removes the row at once rather than at frame end, so a rebuild right after ClearPrice
        /// never finds a leftover row under the same path.
        /// </summary>
        public void Destory()
        {
            if (null!=m_Obj)
            {
                UnityEngine.Object.DestroyImmediate(m_Obj);
            }
        }
    }

}
