/*
 * Selectable list cell for one compose detail. It shows the item name, and marks itself selected
 * when its index equals ComposeMgr's selected detail id. It also shows a mark when the detail can
 * be exchanged, and fires the click event with its detail.
 */
using UnityEngine;
using ZenmeTec;

public class UIComposeDetail : OptListCtrl.OptListSummary
{
    private ComposeDetailData m_DetailData;
    private GameObject m_objSelect;
    private UILabel m_NameLabel;
    private bool m_bSelect = false;
    private GameObject m_objCanExchange;

    void Awake()
    {
        m_NameLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        m_objSelect = NGUITools.FindChild(gameObject, "SelectedState");
        m_objCanExchange = NGUITools.FindChild(gameObject, "Mark");
    }

    public bool IsSelect
    {
        get
        {
            return m_bSelect;
        }
    }

    public override long UniqueId
    {
        get
        {
            if (m_DetailData == null)
            {
                return 0;
            }
            return m_DetailData.UniqueId;
        }
    }

    public override void OnSelectItem(bool select)
    {
        // The flag is recorded even when the cell has no selection object to show.
        m_bSelect = select;
        if (null == m_objSelect)
        {
            return;
        }
        m_objSelect.SetActive(select);
    }

    public override void OnClick()
    {
        EventMgr.Instance.FireEvent(EEventType.Compose_ClickComposeDetail, m_DetailData);
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        ComposeDetailData data = item as ComposeDetailData;
        // A non-detail item leaves the previous data in place.
        if (null == data)
        {
            return;
        }
        m_DetailData = data;
        if (null != m_NameLabel)
        {
            m_NameLabel.text = (ComposeMgr.m_bDebug ? data.ItemId.ToString() : Item.GetItemName(data.ItemId));
        }
        // Both values are item indices, so the cell for the detail last requested through
        // SendReqComposeDetail shows as selected.
        if (data.UniqueId == ComposeMgr.Instance.SelectDetailID)
        {
            OnSelectItem(true);
        }

        UpdateExchange();
    }

    /// <summary>
    /// Checks HaveExchange against the current bag and toggles the mark. It also returns false when
    /// the cell has no data or no mark object.
    /// </summary>
    public bool UpdateExchange()
    {
        if (null == m_DetailData || null == m_objCanExchange)
        {
            return false;
        }

        bool bCanExchange = m_DetailData.HaveExchange();
        m_objCanExchange.SetActive(bCanExchange);

        return bCanExchange;
    }
}
