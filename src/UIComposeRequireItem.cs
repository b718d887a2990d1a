/*
 * Drives one row of a compose requirement list. Each row shows an item's name, its icon, and how
 * many the player owns against how many are needed. OnLoadData fills the label and icon and then
 * calls UpdateCount. UpdateCount can also be called on its own to refresh the numbers after the
 * bag changes. The icon loader widget is kept between loads and released when the row is
 * destroyed.
 */
using UnityEngine;
using ZenmeTec;


public class UIComposeRequireItem : OptListCtrl.OptListSummary
{
    ComposeRequireItemData m_Data = null;
    UILabel m_NameLabel = null;
    UITexture m_Tex = null;
    UILabel m_CountLabel = null;
    UILabel m_PreCountLabel = null;
    ItemIconLoaderWidget m_Widget = null;

    void Awake()
    {
        m_NameLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "NewName");
        m_CountLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "CountLabel");
        m_PreCountLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "PreCountLabel");
        m_Tex = NGUITools.FindChildComponent<UITexture>(gameObject, "ItemImage");
    }
    void OnDestroy()
    {
        Clear();
    }
    void Clear()
    {
        // Releases the most recent widget returned by ChangeItemIconWidget.
        ItemIconLoaderWidget.ReleaseItemIconWidget(m_Widget);
    }

    public override long UniqueId
    {
        get
        {
            if (m_Data == null)
                return 0;
            else return m_Data.UniqueId;
        }
    }
    public override void OnSelectItem(bool select)
    {
    }

    public override void OnClick()
    {
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        m_Data = item as ComposeRequireItemData;
        if(m_Data != null && m_Data.Data != null)
        {
            if (null != m_NameLabel)
            {
                // In debug mode the raw item id is shown instead of the item name.
                if(ComposeMgr.m_bDebug)
                    m_NameLabel.text = m_Data.Data.ItemId.ToString();
                else
                    m_NameLabel.text = Item.GetItemName(m_Data.Data.ItemId);
            }

            if (null != m_Tex)
            {                
                m_Tex.gameObject.SetActive(false);
                // The previous widget is passed in and replaced by the returned one, so only one
                // widget per row is kept for Clear.
                m_Widget = ItemIconLoaderWidget.ChangeItemIconWidget(m_Widget, m_Data.Data.ItemId, m_Tex);
            }
            UpdateCount();
        }
    }

    public void UpdateCount()
    {
        // Does nothing unless both count labels and the data are present.
        if(null != m_CountLabel && m_Data != null && m_Data.Data != null && null != m_PreCountLabel)
        {
            int itemCount = Bag.Instance.GetItemCount(m_Data.Data.ItemId, false);
            int  reqCount = m_Data.Data.ItemCount;
            m_PreCountLabel.text = itemCount.ToString();
            m_CountLabel.text = '/' + reqCount.ToString();
            // The owned count turns red when short and green otherwise. For example, owning 3 of 5
            // shows a red "3" followed by "/5".
            if (itemCount < reqCount)
            {
                m_PreCountLabel.color = Color.red;
            }
            else
            {
                m_PreCountLabel.color = Color.green;
            }
        
        
        }
    }
}
