/*
 * Builds the red membership page from objects found under a root path. Init must run first: it
 * finds the page root and four labels, and passes child paths to the rights panel and the wardrobe
 * panel. SetInfo then refreshes the shared RedDiamondRight state, has the rights panel fill
 * itself, and writes the labels from message texts and the one-month red price. Visiable shows or
 * hides the root, Update forwards per-frame work to the wardrobe panel, and Destory tears down
 * both sub-panels.
 */
using UnityEngine;

public class RedDiamondPage
{
    private GameObject m_Obj;
    private string m_strRoot;

    private UILabel m_BuyTipLabel;
    private UILabel m_RedDiamondTipLabel;
    private UILabel m_OverTimeLabel;
    private UILabel m_ClothTipLabel;

    /// <summary>
    /// Both sub-panels are created with the page, so they already exist when Init hands them their
    /// child paths.
    /// </summary>
    private DiamondRedRightPanel m_RightPanel = new DiamondRedRightPanel();
    private RedDiamondClothPanel m_WardrobePanel = new RedDiamondClothPanel();

    public void Init(string strRoot)
    {
        m_Obj = GameObject.Find(strRoot);
        m_strRoot = strRoot;
        m_RightPanel.Init(strRoot + "/RightPanel");
        m_WardrobePanel.Init(strRoot + "/WardrobePanel");

        // Any lookup can fail. A label that is not found stays null, and SetTip then skips it.
        GameObject obj = null;

        obj = GameObject.Find(strRoot + "/Info/TopLabelGroup/Label1");
        if (null != obj)
        {
            m_BuyTipLabel = obj.GetComponent<UILabel>();
        }
        obj = GameObject.Find(strRoot + "/Info/WardrobeLabelGroup/Label1");
        if (null != obj)
        {
            m_ClothTipLabel = obj.GetComponent<UILabel>();
        }
        obj = GameObject.Find(strRoot + "/Info/PageLabelGroup1/Label1");
        if (null != obj)
        {
            m_RedDiamondTipLabel = obj.GetComponent<UILabel>();
        }
        obj = GameObject.Find(strRoot + "/Info/PageLabelGroup2/Label1");
        if (null != obj)
        {
            m_OverTimeLabel = obj.GetComponent<UILabel>();
        }
    }

    public void SetInfo()
    {
        // RedDiamondRight is set up before the rights panel is filled, and the labels are written
        // last.
        RedDiamondRight.Instance.Init();
        m_RightPanel.SetRedRightInfo();
        SetTip();
    }

    private void SetTip()
    {
        // One tip variable is shared by every label. If a message text is empty, that label keeps
        // the text set for the label before it. For example, an empty RED_DIAMOND_TIP makes its
        // label show the buy tip.
        string tip = string.Empty;
        if (null != m_BuyTipLabel)
        {
            string buyTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RED_DIAMOND_BUY_TIP);
            if (!string.IsNullOrEmpty(buyTip))
            {
                // Slot {0} of the buy tip takes the one-month red price. If either the text or the
                // price is missing, the tip stays empty for this label.
                ZenmeTec.VIPPrice task = DiamondMemberMgr.Instance.GetMonthPrice(ZenmeTec.VipDiamond.RED, 1);
                if (task != null)
                {
                    tip = string.Format(buyTip, task.Price);
                }
            }
            m_BuyTipLabel.text = tip;
        }
        if (null != m_RedDiamondTipLabel)
        {
            string vipTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RED_DIAMOND_TIP);
            if (!string.IsNullOrEmpty(vipTip))
            {
                tip = vipTip;
            }
            m_RedDiamondTipLabel.text = tip;
        }
        if (null != m_ClothTipLabel)
        {
            string clothTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RED_DIAMOND_CLOTH_TIP);
            if (!string.IsNullOrEmpty(clothTip))
            {
                tip = clothTip;
            }
            m_ClothTipLabel.text = tip;
        }

        if (null != m_OverTimeLabel)
        {
            // The price record's ItemId is looked up in the bag. The expiry label is shown only
            // while that item is held and not overdue, and is hidden otherwise. With no price
            // record, the label is left as it was.
            ZenmeTec.VIPPrice task = DiamondMemberMgr.Instance.GetMonthPrice(ZenmeTec.VipDiamond.RED, 1);
            if (task != null)
            {
                Item item = Bag.Instance.GetPropItemByTableID(task.ItemId);
                if (item != null && !item.IsOverDue())
                {
                    if (item != null)
                    {
                        m_OverTimeLabel.gameObject.SetActive(true);
                        string strTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RED_DIAMOND_EXPIRE);
                        if (!string.IsNullOrEmpty(strTip))
                        {
                            string valiedFormat = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.VALIED_DATA);
                            // ValidTime is read as decimal digit pairs YY MM DD HH followed by two
                            // more digits, which are dropped. The year is offset from 2000.
                            uint year = 2000 + (uint)item.ValidTime / 100000000;
                            uint month = ((uint)item.ValidTime % 100000000) / 1000000;
                            uint day = ((uint)item.ValidTime % 100000000 % 1000000) / 10000;
                            uint hour = ((uint)item.ValidTime % 100000000 % 1000000 % 10000) / 100;
                            string strTime = string.Empty;
                            // With no format text, the time stays empty and the expiry message is
                            // formatted with an empty string.
                            if (valiedFormat != null)
                            {
                                strTime = StringFormat.Format(valiedFormat, new object[] { year, month, day, hour });
                            }
                            tip = string.Format(strTip, strTime);
                        }
                        m_OverTimeLabel.text = tip;
                    }
                }
                else
                {
                    m_OverTimeLabel.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Does nothing before Init, or when the root object was not found.
    /// </summary>
    public void Visiable(bool bVisiable)
    {
        if (null == m_Obj)
        {
            return;
        }
        m_Obj.SetActive(bVisiable);
    }

    public void Update()
    {
        // Only the wardrobe panel receives per-frame updates from this page.
        m_WardrobePanel.Update();
    }

    public void Destory()
    {
        m_RightPanel.Destory();
        m_WardrobePanel.Destory();
    }
}
