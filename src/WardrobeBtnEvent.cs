/*
 * Receives button messages for the wardrobe screens and forwards each click to the Wardrobe
 * singleton, the mall, or the renew dialog. The public fields are filled by the slot or category
 * that owns the button, so handlers such as OnSlot, OnClickLv2 and OnOpenRenew act on the data
 * stored there. Which handler a slot button invokes is chosen by name through the slot's
 * UIButtonMessage.
 */
using UnityEngine;
using ZenmeTec;

public class WardrobeBtnEvent : MonoBehaviour 
{
    public MallItem mMallItem;
    public WardrobeItemData mItem;
	public bool mUpShow;

    public ESecondCategory mLv2;
    public EThirdCategory mLv3;
    public RedDiamondRight.RedDiamondWardtobeItem mVipItem;
    public int ListItemIndex = -1;
    
    private GUIWardrobeNew m_WardrobeMainUI;
	/// <summary>
	/// Caches the wardrobe main UI once; OnReturnLv2 tolerates it being null.
	/// </summary>
	void Start()
	{
        m_WardrobeMainUI = GlobalScriptInstanceMgr.Instance._DynamicUI.WardrobeNewMainUI;
	}

    /// <summary>
    /// Fires Wardrobe_MoveGrid with the previous page index. On page 0 the index becomes -1 and
    /// nothing is sent.
    /// </summary>
    void OnMoveLeft()
    {
        // 把当前页打开
        int nIndex = Wardrobe.Instance.CurrShowSmallPage - 1;
        if (nIndex < 0)
        {
            return;
        }
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_MoveGrid, nIndex);
    }

    /// <summary>
    /// Same for the next page, bounded by TotalSmallPageCount. For example, with 3 pages, page 2
    /// stops because index 3 is out of range.
    /// </summary>
    void OnMoveRight()
    {
        // 把当前页打开
        int nIndex = Wardrobe.Instance.CurrShowSmallPage + 1;
        if (nIndex >= Wardrobe.Instance.TotalSmallPageCount)
        {
            return;
        }
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_MoveGrid, nIndex);
    }

    /// <summary>
    /// Resets the second-level filter to ALL before telling the main UI to leave the second level.
    /// </summary>
    void OnReturnLv2()
    {
        Wardrobe.Instance.SelectLv2((int)ESecondCategory.ALL);

        if (null != m_WardrobeMainUI)
        {
            m_WardrobeMainUI.ReturnFormLv2(0);
        }
    }

    void OnClickLv2()
    {
        Wardrobe.Instance.SelectLv2((int)mLv2);
    }

    void OnClickLv3()
    {
        Wardrobe.Instance.SelectLv3((int)mLv3);
    }

    void OnOK() 
    {

    }

    void OnDel()
    {
        Wardrobe.Instance.DelItem();
    }

    void OnSell()
    {
       Wardrobe.Instance.SellItem();
    }

    void OnReset()
    {
        Wardrobe.Instance.Refresh();
    }

	void OnDetail()
	{
		Wardrobe.Instance.ShowDetail(mUpShow);
	}

    void OnClickSendGiftBtn()
    {
        Wardrobe.Instance.OpenSendGiftUI();
    }

    void OnHideDetail()
    {
        Wardrobe.Instance.ShowDetail(Wardrobe.Instance.IsUpShowDetail);
    }

    void OnSlot()
    {
        Wardrobe.Instance.ClickSlot(mItem);
    }

    void OnVipSlot()
    {
        Wardrobe.Instance.ClickVipSlot(mVipItem);
    }

    void OnMovePage(int nIndex)
    {
        Wardrobe.Instance.MoveSmallPage(nIndex);
    }

    /// <summary>
    /// In offline play this shows a tip and stops; otherwise every dynamic UI is destroyed before
    /// the mall opens.
    /// </summary>
    void OnMall()
    {
        if( OfflinePlay.Offline )
        {
            MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.OFFLINE_NOT_OPEN_SHOP );
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI( true );
        Mall.Instance.OpenMallUI();
    }

    void OnOpenRenew()
    {
        Wardrobe.Instance.OpenRenewUI(mItem);
    }

    void OnRenewClose()
    {
        Wardrobe.Instance.CloseRenewUI();
    }

    void OnRenew()
    {
        Wardrobe.Instance.Renew();
    }

    void OnClickRenew7()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.RenewMainUI.SelectForever(false);
    }

    void OnClickRenewForever()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.RenewMainUI.SelectForever(true);
    }

    void OnPutOn()
    {

    }

    void TakeOut()
    {

    }

    void UseItem()
    {
        Wardrobe.Instance.UseItem();
    }
}
