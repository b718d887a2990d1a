/*
 * Base class for one wardrobe slot's view. It locates the slot's child objects and UI components
 * by path under a root, and its protected setters toggle overlays, buttons, count text and
 * background sprite, skipping any child that was not found. Subclasses call InitCtrl first,
 * because every setter relies on the references it caches. They then drive the view through the
 * virtual hooks, LoadIcon and SetBtnState, and call DestoryCtrl to remove the object. Download
 * progress reaches the slot through SetDownloadProgress, matched against the asset name that
 * LoadIcon records.
 */
using UnityEngine;

public class WardrobeItemBase 
{
    public enum BtnState
    {
        None,
        TakeOut,
        PutOn,
        UseItem,
        Renew,
    }

    private GameObject m_objMallItem;
    private GameObject m_objEqiped;
    private GameObject m_objSendGift;
    private GameObject m_objDetail;
    private GameObject m_objLock;
    private GameObject m_objRenew;

    private GameObject m_objUseItem;

    private GameObject m_objLoading;

    private WardrobeBtnEvent m_Event;
    private WardrobeBtnEvent m_DetailEvent;
    private WardrobeBtnEvent m_RenewEvent;

    private UITexture m_IconTex;

    private UILabel m_CountLabel;
    private UISprite m_BackSprite;

    private UILabel m_LoadingProgressLabel;
    private UILabel m_NameLabel;

    /// <summary>
    /// Stays -1 until a subclass assigns a slot; page lookups skip -1.
    /// </summary>
    private int m_nSlotIndex = -1;
    private BtnState m_eBtnState = BtnState.None;

    /// <summary>
    /// Remembered so SetSelect can return an unselected slot to gray rather than normal.
    /// </summary>
    private bool m_bOverdue = false;
	private bool m_bUpShow = false;
    /// <summary>
    /// Icon asset name recorded by LoadIcon; while empty, no progress updates are accepted.
    /// </summary>
    private string m_strAssetName;

    private UIButtonMessage m_btnMsg = null;

    public WardrobeItemBase()
    { }

    /// <summary>
    /// Each child is found with GameObject.Find on strRoot plus a fixed relative path; any not
    /// found stays null and its setter does nothing. The detail button's event is fetched before
    /// IsUpShow is assigned so the flag reaches it. The back sprite and button message are cached
    /// before the resets at the end use them. The slot then starts with no action button, not
    /// overdue, all overlays hidden, unselected, no asset name and the count hidden.
    /// </summary>
    protected void InitCtrl( GameObject objItem, string strRoot, bool bUpShow)
    {
        GameObject obj = null;
        m_objMallItem = objItem;
        m_objEqiped = GameObject.Find( strRoot + "/HotLabel" );
        m_objDetail = GameObject.Find( strRoot + "/Detail" );
        m_objLock = GameObject.Find( strRoot + "/Lock" );
        m_objRenew = GameObject.Find( strRoot + "/Renew" );
        m_objLoading = GameObject.Find( strRoot + "/LoadingProcess" );
        m_objUseItem = GameObject.Find( strRoot + "/UseItem" );
        m_objSendGift = GameObject.Find( strRoot + "/SendGift" );

        obj = GameObject.Find( strRoot + "/LoadingProcess/Label" );
        if( null != obj )
        {
            m_LoadingProgressLabel = obj.GetComponent<UILabel>();
        }
        if( null != m_objRenew )
        {
            m_RenewEvent = m_objRenew.GetComponent<WardrobeBtnEvent>();
        }

        obj = GameObject.Find( strRoot + "/ClothBackButton/Background" );
        if( null != obj )
        {
            m_BackSprite = obj.GetComponent<UISprite>();
        }
        obj = GameObject.Find( strRoot + "/Count" );
        if( null != obj )
        {
            m_CountLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find( strRoot + "/Detail/DetailButton" );
        if( null != obj )
        {
            m_DetailEvent = obj.GetComponent<WardrobeBtnEvent>();
        }
		IsUpShow = bUpShow;
        obj = GameObject.Find( strRoot + "/Clothes" );
        if( null != obj )
        {
            m_IconTex = obj.GetComponent<UITexture>();
        }

        obj = GameObject.Find( strRoot + "/NewName" );
        if( null != obj )
        {
            m_NameLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find( strRoot + "/ClothBackButton" );
        if( null != obj )
        {
            m_Event = obj.GetComponent<WardrobeBtnEvent>();
            m_btnMsg = obj.GetComponent<UIButtonMessage>();
        }
        SetBtnState( BtnState.None );

        IsOverDue = false;
        VisiableLoading = false;
        VisiableEquiped = false;
        VisiableDetail = false;
        VisiableLock = false;
        VisiableSendGift = false;
        SetSelect( false );

        m_strAssetName = string.Empty;
        
        CountLabel = 0;
    }

    /// <summary>
    /// Destroys the slot's root object immediately rather than at the end of the frame.
    /// </summary>
    protected void DestoryCtrl()
    {
        if( null != m_objMallItem )
        {
            Object.DestroyImmediate( m_objMallItem );
        }
    }

    /// <summary>
    /// Accepts progress only for the asset this slot is loading. It converts the 0 to 1 fraction to
    /// a truncated percentage, so 0.457 is shown as "45".
    /// </summary>
    public void SetDownloadProgress(string strName, float fProgress)
    {
        if (string.IsNullOrEmpty(strName) || string.IsNullOrEmpty(m_strAssetName))
        {
            return;
        }

        if (m_strAssetName != strName)
        {
            return;
        }

        SetProgress(((int)(fProgress * 100)).ToString());        
    }

    /// <summary>
    /// Empty hooks for subclasses to override; the page calls Destory on each slot when clearing.
    /// </summary>
    public virtual void Destory() { }
    public virtual void SetInfo() { }
    public virtual void SetOverDue( bool bOverDue ) { }
    public virtual void ShowLock( bool bShow ) { }
    public virtual void UpdateEquiped( ) { }
    public virtual void ShowDetail( bool bShow ) { }
    public virtual void UpdateCount() { }

    public int SlotIndex
    {
        get
        {
            return m_nSlotIndex;
        }
        set
        {
            m_nSlotIndex = value;
        }
    }

    protected void SetProgress( string str )
    {
        if( null == m_LoadingProgressLabel )
        {
            return;
        }
        m_LoadingProgressLabel.text = str;
    }

    protected string BackSprite
    {
        set
        {
            if( null == m_BackSprite )
            {
                return;
            }
            m_BackSprite.spriteName = value;
        }
    }

    /// <summary>
    /// Stores the flag first, then recolours only when the slot is not showing the blue selected
    /// sprite. A selected slot that is marked overdue keeps its highlight until SetSelect(false)
    /// picks gray.
    /// </summary>
    protected bool IsOverDue
    {
        set
        {
            m_bOverdue = value;
            if( null == m_BackSprite )
            {
                return;
            }

            if (m_BackSprite.spriteName == "ClothBlueSlice")
            {
                return;
            }

            if( value )
            {
                BackSprite = "ClothGraySlice";
            }
            else
            {
                BackSprite = "ClothNormalSlice";
            }
        }
    }
    /// <summary>
    /// Completion callback given to the icon loader; it only hides the loading overlay.
    /// </summary>
    protected void IconLoadedCallback(object obj)
    {
        VisiableLoading = false;
    }

    /// <summary>
    /// Runs when the detail scale tween ends, with mUserParam carrying the target visibility. On
    /// show the scale is snapped back to one, and the final active state is applied here.
    /// </summary>
    void OnShowBtnDetailFinished(UITweener tween)
    {
        if (null == tween || tween.mUserParam == null || null == m_objDetail)
        {
            return;
        }

        bool show = (bool)tween.mUserParam;
        
        if (show)
        {
            m_objDetail.transform.localScale = Vector3.one;
        }

        m_objDetail.SetActive(show);
    }

    /// <summary>
    /// Picks the template table by GetBagType, records the template's icon name for progress
    /// matching and shows its name, which stays empty if no template exists. The loading overlay is
    /// shown before the load starts so IconLoadedCallback can hide it, and
    /// GUIWardrobeNew.AssetDownloadProgress receives the progress reports.
    /// </summary>
    protected void LoadIcon(int nID)
    {
        string strName = string.Empty;
        EBagItemType eType = Item.GetBagType(nID);
        switch (eType)
        {
            case EBagItemType.EBagItemType_BaseItem:
                {
                    BaseItem itemBase = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(nID);
                    if (null != itemBase)
                    {
                        m_strAssetName = itemBase.SzIcon;
                        strName = itemBase.SzName;
                    }
                }
                break;
            case EBagItemType.EBagItemType_BaseAvatar:
                {
                    BaseAvatar itemBase = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nID);
                    if (null != itemBase)
                    {
                        m_strAssetName = itemBase.szIcon;
                        strName = itemBase.szName;
                    }
                }
                break;
        }

        if (null != m_NameLabel)
        {
            m_NameLabel.text = strName;
        }
        VisiableLoading = true;
        ItemIconLoader.Instance.LoadIcon(nID, m_IconTex, IconLoadedCallback, GUIWardrobeNew.AssetDownloadProgress);
    }

    /// <summary>
    /// Drops the loader's entry for the ID and falls back to the loader's default texture.
    /// </summary>
    protected void DeleteIcon(int nID)
    {
        ItemIconLoader.Instance.Delete(nID);
        if (null != m_IconTex)
        {
            m_IconTex.mainTexture = ItemIconLoader.Instance.DefaultTex;
        }
    }

    protected bool VisiableEquiped
    {
        set
        {
            if( null == m_objEqiped )
            {
                return;
            }
            m_objEqiped.SetActive( value );
        }
    }

    /// <summary>
    /// Sets the active state at once, then tweens the scale to one or zero over 0.2 seconds. The
    /// target visibility is passed on to OnShowBtnDetailFinished.
    /// </summary>
    protected bool VisiableDetail
    {
        set
        {
            if( null == m_objDetail )
            {
                return;
            }

            Vector3 toScale = value ? Vector3.one : Vector3.zero;
            m_objDetail.SetActive(value);

            TweenScale.Begin(m_objDetail, 0.2f, toScale, OnShowBtnDetailFinished, value);
        }
    }

    /// <summary>
    /// Zero or negative hides the label. Otherwise the text is the COUNT_TEST message followed by
    /// the number, so 3 shows as that prefix plus "3", or just "3" when the message is empty.
    /// </summary>
    protected int CountLabel
    {
        set
        {
            if( null == m_CountLabel )
            {
                return;
            }
            if( value <= 0 )
            {
                m_CountLabel.gameObject.SetActive( false );
            }
            else
            {
                string strText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( MESSAGE_ID.COUNT_TEST );
                if( !string.IsNullOrEmpty( strText ) )
                {
                    m_CountLabel.text = strText + value.ToString();
                }
                else
                {
                    m_CountLabel.text = value.ToString();
                }
                m_CountLabel.gameObject.SetActive( true );
            }
        }
    }

    protected WardrobeBtnEvent RenewScriptEvent
    {
        get
        {
            return m_RenewEvent;
        }
    }

    protected WardrobeBtnEvent BtnScriptEvent
    {
        get
        {
            return m_Event;
        }
    }

    /// <summary>
    /// Changes which WardrobeBtnEvent method the slot button sends when clicked.
    /// </summary>
    protected string BtnMsgFunctionName
    {
        set
        {
            if( null == m_btnMsg )
            {
                return;
            }
            m_btnMsg.functionName = value;
        }
    }

    protected WardrobeBtnEvent DetailScriptEvent
    {
        get
        {
            return m_DetailEvent;
        }
    }

    protected bool VisiableLock
    {
        set
        {
            if( null == m_objLock )
            {
                return;
            }
            m_objLock.SetActive( value );
        }
    }

    protected bool VisiableUseItemBtn
    {
        set
        {
            if( null == m_objUseItem )
            {
                return;
            }
            m_objUseItem.SetActive( value );
        }
    }

    protected bool VisiableSendGift
    {
        set
        {
            if( null == m_objSendGift )
            {
                return;
            }
            m_objSendGift.SetActive( value );
        }
    }

    protected bool VisiableLoading
    {
        set
        {
            if( null == m_objLoading )
            {
                return;
            }
            m_objLoading.SetActive( value );
        }
    }

    protected bool VisiableRenewBtn
    {
        set
        {
            if( null == m_objRenew )
            {
                return;
            }
            m_objRenew.SetActive( value );
        }
    }

    /// <summary>
    /// Hides both the use-item and renew buttons first, then shows at most one. UseItem and Renew
    /// each reveal their own button, while None, PutOn and TakeOut leave both hidden.
    /// </summary>
    protected void SetBtnState( BtnState eState )
    {
        m_eBtnState = eState;
        VisiableUseItemBtn = false;
        VisiableRenewBtn = false;
        switch( m_eBtnState )
        {
            case BtnState.None:
                break;
            case BtnState.PutOn:break;
            case BtnState.TakeOut:break;
            case BtnState.UseItem:
                {
                    VisiableUseItemBtn = true;
                }
                break;
            case BtnState.Renew:
                {
                    VisiableRenewBtn = true;
                }
                break;
        }
    }

    /// <summary>
    /// The setter also copies the flag to the detail button's mUpShow, which OnDetail passes to
    /// Wardrobe.ShowDetail.
    /// </summary>
    protected bool IsUpShow
	{
		get {
			return m_bUpShow;
		}
		set 
		{
			m_bUpShow = value;
			if( null != DetailScriptEvent )
			{
				DetailScriptEvent.mUpShow = IsUpShow;
			}
		}
	}
    

    /// <summary>
    /// Selection wins over expiry: blue when selected, else gray if m_bOverdue, else normal.
    /// </summary>
    protected void SetSelect(bool bSelect)
    {
        if (bSelect)
        {
            BackSprite = "ClothBlueSlice";
        }
        else if (m_bOverdue)
        {
            BackSprite = "ClothGraySlice";
        }
        else
        {
            BackSprite = "ClothNormalSlice";
        }
    }
}
