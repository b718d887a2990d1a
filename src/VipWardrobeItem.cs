/*
 * Shows one VIP outfit slot. Init stores the item, builds the controls and calls SetInfo, which
 * loads the icon by the item id, hands the item to the click handler under "OnVipSlot" and sets
 * the equipped mark. The mark comes from the VIP equip alone. Selecting the slot only toggles its
 * highlight.
 */
using UnityEngine;



public class VipWardrobeItem : WardrobeItemBase
{
    private RedDiamondRight.RedDiamondWardtobeItem m_ItemData;

    public void Init(GameObject objItem, RedDiamondRight.RedDiamondWardtobeItem data, string strRoot, bool bUpShow)
    {
        m_ItemData = data;
        InitCtrl(objItem, strRoot, bUpShow);
        SetInfo();
    }

    public override void Destory()
    {
        DestoryCtrl();
        // The icon is deleted by the same ItemId that SetInfo loaded it with.
        if(null != m_ItemData && null != m_ItemData.Item)
        {
            DeleteIcon(m_ItemData.Item.ItemId);
        }
        m_ItemData = null;
    }

    public RedDiamondRight.RedDiamondWardtobeItem Data 
    {
        get { return m_ItemData; }
    }

    public override void SetInfo()
    {
        if (null == m_ItemData || null == m_ItemData.Item)
        {
            return;
        }

        if(null != m_ItemData && null != m_ItemData.Item)
        {
            LoadIcon(m_ItemData.Item.ItemId);
        }
        if (null != BtnScriptEvent)
        {
            BtnScriptEvent.mVipItem = m_ItemData;
        }
        UpdateEquiped();
        BtnMsgFunctionName = "OnVipSlot";
    }

    public override void UpdateEquiped()
    {
        if (null == m_ItemData || null == m_ItemData.Item)
        {
            return;
        }
        // The mark is tied to the VIP equip, not to the player's own outfit.
        bool bEquiped = Wardrobe.Instance.WardrobeVipEquip.IsWeared(m_ItemData.Item.ItemId);
        VisiableEquiped = bEquiped;
    }

    public override void ShowDetail(bool bShow)
    {
        if (null == m_ItemData || null == m_ItemData.Item)
        {
            return;
        }
        SetSelect(bShow);
    }
}
