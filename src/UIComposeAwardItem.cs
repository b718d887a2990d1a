/*
 * List cell showing one compose detail's item name and icon, with its count label left blank.
 * OnLoadData fills the cell from a ComposeDetailData and keeps the icon loader widget it gets
 * back, so OnDestroy can release it. Selecting or clicking the cell does nothing.
 */
using UnityEngine;

public class UIComposeAwardItem : OptListCtrl.OptListSummary
{
    private ComposeDetailData m_Data;
    private UILabel m_NameLabel;
    private UITexture m_Tex;
    private UILabel m_CountLabel;

    private ItemIconLoaderWidget m_Widget;

    void Awake()
    {
        m_NameLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "NewName");
        m_CountLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "CountLabel");
        m_Tex = NGUITools.FindChildComponent<UITexture>(gameObject, "ItemImage");
    }

    void OnDestroy()
    {
        Clear();
    }

    void Clear()
    {
        ItemIconLoaderWidget.ReleaseItemIconWidget(m_Widget);
    }

    public override long UniqueId
    {
        get
        {
            if (m_Data == null)
            {
                return 0;
            }
            return m_Data.UniqueId;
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
        // An item that is not a ComposeDetailData sets the data to null and leaves the labels as
        // they were.
        ComposeDetailData data = item as ComposeDetailData;
        m_Data = data;
        if (null != m_Data)
        {
            if (null != m_NameLabel)
            {
                // Debug mode shows the raw item id in place of the item name.
                m_NameLabel.text = (ComposeMgr.m_bDebug ? m_Data.ItemId.ToString() : Item.GetItemName(m_Data.ItemId));
            }
            if (null != m_Tex)
            {
                // The texture is hidden and passed to the icon loader along with the previous
                // widget; the widget returned is the one kept for release.
                m_Tex.gameObject.SetActive(false);
                m_Widget = ItemIconLoaderWidget.ChangeItemIconWidget(m_Widget, m_Data.ItemId, m_Tex);
            }

            if (null != m_CountLabel)
            {
                m_CountLabel.text = string.Empty; // 不显示数量
            }
        }
    }
}
