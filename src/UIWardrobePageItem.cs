/*
 * Shows one wardrobe slot for an owned outfit or item. Init stores the slot data and builds the
 * controls, then SetInfo fills in the icon, lock, count, equipped mark and gift button. The flags
 * are re-derived from the shared Wardrobe instance, from what the player wears and what the VIP
 * equip occupies, whenever UpdateEquiped, SetOverDue or SetInfo runs. ShowDetail picks the action
 * button (renew, use or none) while the slot is selected.
 */
using System;
using UnityEngine;  

public class UIWardrobePageItem : WardrobeItemBase
{
    private WardrobeItemData m_MallItem;
    private bool m_bCanGive = false;

    public WardrobeItemData Data
    {
        get { return m_MallItem; }
    }

    /// <summary>
    /// With null data SlotIndex keeps its old value and SetInfo returns at once, leaving the
    /// controls unfilled.
    /// </summary>
    public void Init(GameObject objItem, WardrobeItemData data, string strRoot, bool bUpShow)
    {
        if (null != data)
        {
            SlotIndex = data.Index;
        }
        m_MallItem = data;
        InitCtrl(objItem, strRoot, bUpShow);
        SetInfo();
    }

    public override void Destory()
    {
        DestoryCtrl();
        if (null != m_MallItem && null != m_MallItem.BagItem)
        {
            // The icon is released by the same table id that SetInfo loaded it with.
            DeleteIcon(m_MallItem.BagItem.ItemTableID);
        }
        m_MallItem = null;
    }

    public override void SetInfo()
    {
        if (null == m_MallItem)
        {
            return;
        }

        // The click and renew handlers get the data item, so their events know which slot was
        // pressed.
        if (null != BtnScriptEvent)
        {
            BtnScriptEvent.mItem = m_MallItem;
        }
        if (null != RenewScriptEvent)
        {
            RenewScriptEvent.mItem = m_MallItem;
        }

        BtnMsgFunctionName = "OnSlot";
        UpdateEquiped();
        UpdateCount();
        VisiableLock = (m_MallItem.CellType == ECellType.Lock);
        // An icon is loaded only for a Normal cell that holds a bag item; Lock cells show just the
        // lock.
        if (ECellType.Item == m_MallItem.CellType && null != m_MallItem.BagItem)
        {
            LoadIcon(m_MallItem.BagItem.ItemTableID);
        }
        IsOverDue = m_MallItem.IsOverDue;

        // If this slot holds the bag item already selected (same ID), the select event is pushed
        // so the selection view refreshes with the new data.
        if (Wardrobe.Instance.SelectItem != null && Wardrobe.Instance.SelectItem.BagItem != null &&
            m_MallItem.BagItem != null && Wardrobe.Instance.SelectItem.BagItem.ID == m_MallItem.BagItem.ID)
        {
            EventMgr.Instance.PushEvent(EEventType.Wardrobe_UpdateSelect);
        }
        FlushGive();
    }

    /// <summary>
    /// Gifting needs the table entry's CanGift, the bag item's IsCanGive, a non-overdue item and an
    /// item the player does not wear. For example, a giftable avatar that is worn gives false. A
    /// failed cast or any other item type leaves m_bCanGive false.
    /// </summary>
    private void FlushGive()
    {
        m_bCanGive = false;
        if(null != m_MallItem.BagItem && m_MallItem.BagItem.Type == EBagItemType.EBagItemType_BaseAvatar)
        {
            AvatarItem item = m_MallItem.BagItem as AvatarItem;
            if(null != item && null != item.AvatarBase)
            {
                m_bCanGive = item.AvatarBase.CanGift;
            }
            m_bCanGive = m_MallItem.BagItem.IsCanGive() && m_bCanGive;
        }
        if (null != m_MallItem.BagItem && m_MallItem.BagItem.Type == EBagItemType.EBagItemType_BaseItem)
        {
            PropsItem item = m_MallItem.BagItem as PropsItem;
            if (null != item && null != item.ItemBase)
            {
                m_bCanGive = item.ItemBase.CanGift;
            }
            m_bCanGive = m_MallItem.BagItem.IsCanGive() && m_bCanGive;
        }

        m_bCanGive = m_bCanGive && !m_MallItem.IsOverDue;
        bool bEquiped = false;
        if (null != m_MallItem && null != m_MallItem.BagItem)
        {
            bEquiped = Wardrobe.Instance.WardrobePlayerEquip.IsWeared(m_MallItem.BagItem.ID);
        }
        VisiableSendGift = m_bCanGive && !bEquiped;
    }

    public override void SetOverDue(bool bOverDue)
    {
        IsOverDue = bOverDue;
        FlushGive();
    }

    public override void ShowLock(bool bShow)
    {
        VisiableLock = bShow;
    }

    /// <summary>
    /// The equipped mark shows only when the player wears the item and the VIP equip does not hold
    /// the same part. Non-avatar items use AttachMax as their part.
    /// </summary>
    public override void UpdateEquiped()
    {
        if (null == m_MallItem || null == m_MallItem.BagItem)
        {
            return;
        }
        FlushGive();
        bool bEquiped = Wardrobe.Instance.WardrobePlayerEquip.IsWeared(m_MallItem.BagItem.ID);
        AvatarItem item = m_MallItem.BagItem as AvatarItem;
        EAvatarParts part = EAvatarParts.AttachMax;
        if(null != item && null != item.AvatarBase)
        {
            part = item.AvatarBase.ePart;
        }
        bEquiped = bEquiped && !Wardrobe.Instance.WardrobeVipEquip.IsWeared(part, false);
        VisiableEquiped = bEquiped;
        // An equipped item never shows the gift button.
        if(m_bCanGive && bEquiped)
        {
            VisiableSendGift = !bEquiped;
        }
    }

    public override void ShowDetail(bool bShow)
    {
        if (null == m_MallItem || null == m_MallItem.BagItem)
        {
            return;
        }
        SetSelect(bShow);
        VisiableDetail = bShow;
        // Overdue avatars and props get Renew. A prop without the CanUse attribute gets None, and
        // a usable prop gets UseItem. A current avatar and any other type get None.
        if (bShow)
        {
            if(m_MallItem.BagItem as AvatarItem != null && m_MallItem.IsOverDue)
            {
                SetBtnState(BtnState.Renew);
            }
            else if (m_MallItem.BagItem as PropsItem != null)
            {
                PropsItem item = (m_MallItem.BagItem as PropsItem);
                if (m_MallItem.IsOverDue)
                {
                    SetBtnState(BtnState.Renew);
                }
                else if (!PropsItem.IsAtrr(item.ItemBase, PropsItem.EItemAttr.CanUse))
                {
                    SetBtnState(BtnState.None);
                }
                else
                {
                    SetBtnState(BtnState.UseItem);
                }
            }
            else
            {
                SetBtnState(BtnState.None);
            }
        }
        else
        {
            SetBtnState(BtnState.None);
        }
    }

    public override void UpdateCount()
    {
        // Only props show a stack count, and other items show 0. Without a bag item the label is
        // left as it was.
        if(null != m_MallItem.BagItem)
        {
            if(EBagItemType.EBagItemType_BaseItem == m_MallItem.BagItem.Type)
            {
                CountLabel = m_MallItem.BagItem.Count;
            }
            else
            {
                CountLabel = 0;
            }
        }
    }
}
