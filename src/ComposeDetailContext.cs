/*
 * Drives a detail panel for one compose/exchange entry. Init finds the panel's child objects under
 * a root path and caches their components. UpdateInfo stores a ComposeDetailData and fills the
 * description, the required-item list, the counters and the prize icon from it. Refresh re-applies
 * the stored data. UpdateCount acts only while Visiable is true and ends in UpdateActiveTime,
 * which enables or greys out the exchange button. The prize icon is a clone of a hidden template
 * texture; the clone is destroyed and its loader widget released before each rebuild and on Clear.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class ComposeDetailContext
{
    /// <summary>
    /// Current entry. UpdateInfo sets it even when null, and Refresh, UpdateCount and
    /// UpdateActiveTime then return early.
    /// </summary>
    private ComposeDetailData m_Data = null;

    //------------------配置详细信息界面
    private GameObject m_Object = null;
    private UILabel    m_DescLabel = null;
    private UILabel m_MaxExchangeLabel = null;
    private UILabel m_DayExchangeLabel = null;
    private GameObject m_objExchangeBtn = null;
    private ComposeEvent m_Event = null;
    private OptListCtrl m_RequireOptList = null;
    private GameObject m_objDayExchange = null;
    private GameObject m_objMaxExchange = null;
    private UISprite m_ExchangeSprite = null;
    private UISprite m_ExchangeSprite1 = null;
    /// <summary>
    /// Collider of the exchange button; it is disabled together with the grey sprites so a greyed
    /// button cannot be clicked.
    /// </summary>
    private BoxCollider m_Collider = null;
    private UILabel    m_ExchangeNameLabel = null;
    private UILabel    m_ExchangeCountLabel = null;
    /// <summary>
    /// Template for the prize icon. Init hides it, and UpdateExchangeItem only clones it, never
    /// shows it directly.
    /// </summary>
    private UITexture m_ExchangeTex = null;
    /// <summary>
    /// Loader handle returned by ChangeItemIconWidget. It is passed back into the next change call
    /// and released in ClearExchangeWidget.
    /// </summary>
    private ItemIconLoaderWidget m_ExhcangeWidget = null;
    /// <summary>
    /// Clone of the template that shows the current prize. This class creates it and destroys it.
    /// </summary>
    private GameObject m_objTex = null;
    /// <summary>
    /// Set only through Visiable. While false, UpdateCount ignores every call, so the counters keep
    /// their old text.
    /// </summary>
    private bool m_bVisiable = false;

    /// <summary>
    /// Looks up every part by a path below strRoot. A missing object or component leaves its field
    /// null, and each private setter below checks for null, so a partial hierarchy only disables
    /// the matching part.
    /// </summary>
    public void Init(string strRoot)
    {
        m_Object = GameObject.Find(strRoot);
        m_objExchangeBtn = GameObject.Find(strRoot + "/ChangeButton/ChangeButton");
        if( null != m_objExchangeBtn )
        {
            m_Collider = m_objExchangeBtn.GetComponent<BoxCollider>();
        }
        m_objMaxExchange = GameObject.Find(strRoot + "/TimesGroup/MaxTimeGroup");
        m_objDayExchange = GameObject.Find(strRoot + "/TimesGroup/PerDayTimeGroup");
        GameObject go = null;
        go = GameObject.Find(strRoot + "/ChangeButton/ChangeButton/Background");
        if (null != go)
        {
            m_ExchangeSprite = go.GetComponent<UISprite>();
        }
        go = GameObject.Find(strRoot + "/ChangeButton/ChangeButton/ButtonFont");
        if( null != go )
        {
            m_ExchangeSprite1 = go.GetComponent<UISprite>();
        }
        go = GameObject.Find(strRoot + "/ChangeButton/ChangeButton");
        if( null != go)
        {
            m_Event = go.GetComponent<ComposeEvent>();
        }
        go = GameObject.Find(strRoot + "/Instruction/Content");
        if( null != go )
        {
            m_DescLabel = go.GetComponent<UILabel>();
        }
        go = GameObject.Find(strRoot + "/TimesGroup/MaxTimeGroup/Number");
        if (null != go)
        {
            m_MaxExchangeLabel = go.GetComponent<UILabel>();
        }
        go = GameObject.Find(strRoot + "/TimesGroup/PerDayTimeGroup/Number");
        if (null != go)
        {
            m_DayExchangeLabel = go.GetComponent<UILabel>();
        }
        go = GameObject.Find(strRoot + "/NeedPanel");
        if( null != go )
        {
            m_RequireOptList = go.GetComponent<OptListCtrl>();
        }
        //exchange preset
        go = GameObject.Find(strRoot + "/AwardItem/ItemImage");
        if( null != go )
        {
            m_ExchangeTex = go.GetComponent<UITexture>();
            if (null != m_ExchangeTex)
            {
                // Only the template is hidden here. Each prize gets its own clone, so the template
                // itself is never changed.
                m_ExchangeTex.gameObject.SetActive(false);
            }
        }
        go = GameObject.Find(strRoot + "/AwardItem/CountLabel");
        if( null != go )
        {
            m_ExchangeCountLabel = go.GetComponent<UILabel>();
        }
        go = GameObject.Find(strRoot + "/AwardItem/NewName");
        if( null != go )
        {
            m_ExchangeNameLabel = go.GetComponent<UILabel>();
        }
    }

    /// <summary>
    /// This and the following write-only properties do nothing when their component was not found
    /// in Init.
    /// </summary>
    private string DescLabel
    {
        set
        {
            if (null == m_DescLabel)
            {
                return;
            }
            m_DescLabel.text = value;
        }
    }

    private ComposeDetailData ComposeDetailDataEvent
    {
        set
        {
            if (null == m_Event)
            {
                return;
            }
            m_Event.mDetail = value;
        }
    }

    private string ExchangeNameLabel
    {
        set
        {
            if (null == m_ExchangeNameLabel)
            {
                return;
            }
            m_ExchangeNameLabel.text = value;
        }
    }

    private string ExchangeCountLabel
    {
        set
        {
            if (null == m_ExchangeCountLabel)
            {
                return;
            }
            m_ExchangeCountLabel.text = value;
        }
    }
    private bool VisiablemMaxExchange
    {
        set
        {
            if( null == m_objMaxExchange )
            {
                return;
            }
            m_objMaxExchange.SetActive(value);
        }
    }
     private string MaxExchangeLabel
    {
        set
        {
            if (null == m_MaxExchangeLabel)
            {
                return;
            }
            m_MaxExchangeLabel.text = value;
        }
    }

     private bool VisiableDayExchange
     {
         set
         {
             if( null == m_objDayExchange )
             {
                 return;
             }
             m_objDayExchange.SetActive(value);
         }
     }
    private string DayExchangeLabel
    {
        set
        {
            if (null == m_DayExchangeLabel)
            {
                return;
            }
            m_DayExchangeLabel.text = value;
        }
    }

    /// <summary>
    /// Re-applies m_Data without replacing it. It first asks each existing require-item entry to
    /// recount, then passes false to UpdateItemList where UpdateInfo passes true. The foreach casts
    /// every summary entry to UIComposeRequireItem.
    /// </summary>
    public void Refresh()
    {
        if( null == m_Data || null == m_Data.ComposeDetail )
        {
            return;
        }
        DescLabel = m_Data.ComposeDetail.ComposeDesc;
        ComposeDetailDataEvent = m_Data;
        LinkedList<OptListCtrl.OptListSummary> list = m_RequireOptList.SummaryList;
        if (null != list)
        {
            foreach( UIComposeRequireItem obj in list )
            {
                if (null == obj)
                {
                    continue;
                }
                obj.UpdateCount();
            }
        }
        if( null != m_RequireOptList && null != m_Data.RequireItemList )
        {
            m_RequireOptList.UpdateItemList(m_Data.RequireItemList, false);
        }
        UpdateCount(m_Data);
        UpdateExchangeItem(m_Data);
    }

    /// <summary>
    /// The assignment comes before the null check. Passing null therefore detaches the panel from
    /// its previous entry, but the labels keep their last text.
    /// </summary>
    public void UpdateInfo(ComposeDetailData param)
    {
        m_Data = param;
        if (null == param || null == param.ComposeDetail)
        {
            return;
        }
        DescLabel = param.ComposeDetail.ComposeDesc;
        ComposeDetailDataEvent = param;
        if (null != m_RequireOptList && null != param.RequireItemList)
        {
            m_RequireOptList.UpdateItemList(param.RequireItemList, true);
        }
        // m_Data and param are the same object here, so the UniqueId check in UpdateCount passes
        // and only visibility decides.
        UpdateCount(m_Data);
        UpdateExchangeItem(m_Data);
    }

     public void Clear()
     {
         ClearExchangeWidget();
     }

     /// <summary>
     /// Destroys the current clone at once, then releases the loader widget. Both steps run even
     /// when no clone exists.
     /// </summary>
     private void ClearExchangeWidget()
     {
         if (null != m_objTex)
         {
             UnityEngine.Object.DestroyImmediate(m_objTex);
         }
         ItemIconLoaderWidget.ReleaseItemIconWidget(m_ExhcangeWidget);
     }

    /// <summary>
    /// Shows only the first prize. For example, with ItemPrizes [{ItemId A, Count 5}, {ItemId B,
    /// Count 1}] the labels become A's name and "5", and B is ignored. The old clone is cleared
    /// before any check, so invalid data leaves no icon.
    /// </summary>
    private void UpdateExchangeItem(ComposeDetailData data)
    {
        ClearExchangeWidget();
        if (null == data || null == data.ComposeDetail || null == data.ComposeDetail.ItemPrizes || data.ComposeDetail.ItemPrizes.Count < 1)
        {
            return;
        }
        if (null == data.ComposeDetail.ItemPrizes[0])
        {
            return;
        }
        ExchangeNameLabel = Item.GetItemName(data.ComposeDetail.ItemPrizes[0].ItemId);
        ExchangeCountLabel = data.ComposeDetail.ItemPrizes[0].Count.ToString();
        if (null != m_ExchangeTex)
        {
            // The clone goes under the template's parent with the template's world position and
            // local scale, and it starts inactive.
            m_objTex = UnityEngine.Object.Instantiate(m_ExchangeTex.gameObject) as GameObject;
            UITexture tmpTexture = null;
            if ( null != m_objTex)
            {
                tmpTexture = m_objTex.GetComponent<UITexture>();
                m_objTex.transform.parent = m_ExchangeTex.gameObject.transform.parent;
                m_objTex.transform.position = m_ExchangeTex.gameObject.transform.position;
                m_objTex.transform.localScale = m_ExchangeTex.gameObject.transform.localScale;
                m_objTex.SetActive(false);
            }
            if (null != tmpTexture)
            {
                // The previous handle is handed in so the loader can reuse or replace it.
                m_ExhcangeWidget = ItemIconLoaderWidget.ChangeItemIconWidget(m_ExhcangeWidget,data.ComposeDetail.ItemPrizes[0].ItemId,tmpTexture);
            }
        }
    }

    private bool VisiableExchangeBtn
    {
        set
        {
            if (null == m_objExchangeBtn)
            {
                return;
            }
            m_objExchangeBtn.SetActive(value);
        }
    }

    /// <summary>
    /// True selects the normal sprites "BtnBack3"/"ButtonFontChange" and enables the collider;
    /// false selects the grey variants and disables clicks.
    /// </summary>
    private bool EnableExchangeBtn
    {
        set
        {
            if (null != m_ExchangeSprite)
            {
                m_ExchangeSprite.spriteName = value ? "BtnBack3" : "BtnBack4";
            }
            if (null != m_ExchangeSprite1)
            {
                m_ExchangeSprite1.spriteName = value ? "ButtonFontChange" : "ButtonFontChangeGray";
            }
        if( null != m_Collider )
        {
            m_Collider.enabled = value;
        }

        }
    }
    /// <summary>
    /// The button is enabled only if the compose data exists, the current time is inside its active
    /// time, the entry is not at its max limit and HaveExchange is true. Every other case greys it,
    /// except a null m_Data, which leaves the button as it was.
    /// </summary>
    public void UpdateActiveTime()
    {
        if (null == m_Data )
        {
            return;
        }
        ComposeData composedata = ComposeMgr.Instance.GetComposeData(m_Data.ComposeId);
        if (null != composedata)
        {
            bool isIn = composedata.IsInActiveTime();
            if (isIn)
            {//active
                if (m_Data.IsMaxLimit())
                {
                    EnableExchangeBtn = false;
                }
                else
                {
                    if (!m_Data.HaveExchange())
                    {//不足
                        EnableExchangeBtn = false;
                    }
                    else
                    {
                        EnableExchangeBtn = true;
                    }
                }
                return;
            }
        }
        EnableExchangeBtn = false;
    }
    /// <summary>
    /// Skipped while hidden, or when param is not the entry currently shown (compared by UniqueId),
    /// so updates for another entry cannot overwrite this panel. A limit of 0 hides its group. For
    /// example, TotalCount 3 and Total 10 show "3/10", while DayTotal 0 hides the daily group.
    /// </summary>
    public void UpdateCount(ComposeDetailData param)
    {
        if (null == param || null == m_Data || null == param.ComposeDetail || !m_bVisiable )
        {
            return;
        }
        if (m_Data.UniqueId != param.UniqueId)
        {
            return;
        }
        if (0 != param.ComposeDetail.Total)
        {
            VisiablemMaxExchange = true;
            MaxExchangeLabel = param.ComposeDetail.TotalCount.ToString() + "/" + param.ComposeDetail.Total.ToString();
        }
        else
        {
            VisiablemMaxExchange = false;
        }

        if (0 != param.ComposeDetail.DayTotal)
        {
            VisiableDayExchange = true;
            DayExchangeLabel = param.ComposeDetail.DayCount.ToString() + "/" + param.ComposeDetail.DayTotal.ToString();
        }
        else
        {
            VisiableDayExchange = false;
        }
        //主要是为了过了同一天
        UpdateActiveTime();
    }

    /// <summary>
    /// The setter only stores the flag and toggles the root object. Counters skipped while hidden
    /// are filled only by a later UpdateCount, Refresh or UpdateInfo call.
    /// </summary>
    public bool Visiable
    {
        get
        {
            return m_bVisiable;
        }
        set
        {
            m_bVisiable = value;
            if (null != m_Object)
            {
                m_Object.SetActive(value);
            }
        }
    }

    public ComposeDetailData Data
    {
        get
        {
            return m_Data;
        }
    }
}
