/*
 * Drives the card-exchange screen. OnInitMainUI finds and hides the gift, card and award
 * templates, grays the exchange button, registers RefreshExchangeInfo for the
 * Refresh_AcitveExchange event, and asks ActiveExchangeMgr for exchange data. InitGiftLst builds
 * one tab per entry of the manager's PrizeList. Each refresh event then rebuilds the needed-card
 * and award rows for one prize, sets the button from CheckCanExchange and highlights the matching
 * tab. A popup with a number input holds the exchange count, which is clamped to between 1 and
 * ExchangeCountMax when the input loses focus. OnDestroyUI unregisters the handler and destroys
 * all rows.
 */
using System;
using System.Collections.Generic;


using UnityEngine;

public class GUIActiveExchange : GUIBase
{
	/// <summary>
	/// Gift tabs built by InitGiftLst; they survive card/award refreshes and are removed only by
	/// ClearGiftLst.
	/// </summary>
	private List<ActiveExchangeGift> m_GiftLst;
	private GameObject m_GiftBaseObj;
	private UIGrid m_GiftLstGrid;

	/// <summary>
	/// Card and award rows for the prize currently shown; ClearData destroys both on every refresh.
	/// </summary>
	private List<ActiveExchangeItem> m_CardLst;
	private GameObject m_CardBaseObj;
	private UIGrid m_CardLstGrid;

	private List<ActiveExchangeItem> m_AwardLst;
	private GameObject m_AwardBaseObj;
	private UIGrid m_AwardLstGrid;

	private UISlicedSprite m_ExchangeBtnSpr;
	private BoxCollider m_ExchangeBtnBox;

	private UILabel m_ActiveTitleLab;
	private UILabel m_ActiveContentLab;
	private UILabel m_LeftExchangeCountLab;

	private GameObject m_ExchangeGroup;
	private UIInput m_ExchangeInput;
	private UILabel m_ExchangeLabel;
	private ActiveExchangeEvent m_ExchangeLabelEvent;

	public GUIActiveExchange()
	{
	}

	public override void OnInitMainUI( AssetBundle AssetData )
	{
		if ( null == m_UIObject )
		{
			return;
		}

		// Other Init
		m_GiftLst = new List<ActiveExchangeGift>();
		m_GiftBaseObj = NGUITools.FindChild( m_UIObject, "Main/GiftPanel/GiftBase" );
		if ( null != m_GiftBaseObj )
		{
			// Templates are hidden so that only their clones appear in the grids.
			m_GiftBaseObj.SetActive( false );
		}
		m_GiftLstGrid = NGUITools.FindChildComponent<UIGrid>( m_UIObject, "Main/GiftPanel/Grid" );

		m_CardLst = new List<ActiveExchangeItem>();
		m_CardBaseObj = NGUITools.FindChild( m_UIObject, "Main/RightArea/CardPanel/CardBase" );
		if ( null != m_CardBaseObj )
		{
			m_CardBaseObj.SetActive( false );
		}
		m_CardLstGrid = NGUITools.FindChildComponent<UIGrid>( m_UIObject, "Main/RightArea/CardPanel/Grid" );

		m_AwardLst = new List<ActiveExchangeItem>();
		m_AwardBaseObj = NGUITools.FindChild( m_UIObject, "Main/RightArea/AwardPanel/AwardBase" );
		if ( null != m_AwardBaseObj )
		{
			m_AwardBaseObj.SetActive( false );
		}
		m_AwardLstGrid = NGUITools.FindChildComponent<UIGrid>( m_UIObject, "Main/RightArea/AwardPanel/Grid" );

		m_ExchangeBtnBox = NGUITools.FindChildComponent<BoxCollider>( m_UIObject, "Main/RightArea/ChangeButton" );
		m_ExchangeBtnSpr = NGUITools.FindChildComponent<UISlicedSprite>( m_UIObject, "Main/RightArea/ChangeButton/Background" );
		// The button starts gray and unclickable until a refresh reports that the exchange is
		// possible.
		SetChangeButtonType( false );

		m_ActiveTitleLab = NGUITools.FindChildComponent<UILabel>( m_UIObject, "Main/RightArea/Instruction/Title" );
		m_ActiveContentLab = NGUITools.FindChildComponent<UILabel>( m_UIObject, "Main/RightArea/Instruction/Content" );
		m_LeftExchangeCountLab = NGUITools.FindChildComponent<UILabel>( m_UIObject, "Main/RightArea/TimeLeftGroup/Number" );
		SetActiveDis( string.Empty, string.Empty, 0, 0 );

		m_ExchangeGroup = NGUITools.FindChild( m_UIObject, "Main/ExchangePopUpUI" );
		if ( null != m_ExchangeGroup )
		{
			m_ExchangeInput = NGUITools.FindChildComponent<UIInput>( m_ExchangeGroup, "NumberGroup/Input" );
			if ( null != m_ExchangeInput )
			{
				// Count validation runs on focus changes; see OnInputFocus.
				m_ExchangeInput.onFocus = OnInputFocus;
			}

			m_ExchangeLabel = NGUITools.FindChildComponent<UILabel>( m_ExchangeGroup, "NumberGroup/Input/Label" );
			m_ExchangeLabelEvent = NGUITools.FindChildComponent<ActiveExchangeEvent>( m_ExchangeGroup, "OkButton/OkButton" );
		}
		ActiveExchangeGroup( false );
		// Default count, written to both the input and its label.
		ExchangeCount = 1;

		// Paired with the UnRegisterEvent in OnDestroyUI; without that pairing the handler would
		// keep running against destroyed widgets.
		EventMgr.Instance.RegisterEvent( EEventType.Refresh_AcitveExchange, RefreshExchangeInfo );

		// Send Msg
		ActiveExchangeMgr.Instance.Send_GetCollectExchangeInfoMsg();
	}

	public override void OnDestroyUI()
	{
		// Unregistered first so later events no longer reach this screen; then tabs, rows and the
		// manager's cached data are cleared.
		EventMgr.Instance.UnRegisterEvent( EEventType.Refresh_AcitveExchange, RefreshExchangeInfo );

		ClearGiftLst();
		ClearData();
		ActiveExchangeMgr.Instance.ClearData();
	}

	public override void OnFocus( object obj )
	{
	}

	/// <summary>
	/// Destroys every card and award row, skipping null entries, and empties both lists; the gift
	/// tabs are left alone.
	/// </summary>
	private void ClearData()
	{
		if ( null != m_CardLst )
		{
			for ( int i = 0; i < m_CardLst.Count; ++i )
			{
				if ( null == m_CardLst[i] )
				{
					continue;
				}

				m_CardLst[i].Destroy();
			}
			m_CardLst.Clear();
		}

		if ( null != m_AwardLst )
		{
			for ( int i = 0; i < m_AwardLst.Count; ++i )
			{
				if ( null == m_AwardLst[i] )
				{
					continue;
				}

				m_AwardLst[i].Destroy();
			}
			m_AwardLst.Clear();
		}
	}

	/// <summary>
	/// Handler for Refresh_AcitveExchange. obj must be a CardExchangePrizeInfo with a CardList, or
	/// the screen is left unchanged. All rows are rebuilt from scratch rather than updated.
	/// </summary>
	private void RefreshExchangeInfo( object obj )
	{
		if ( null == obj )
		{
			return;
		}

		ZenmeTec.CardExchangePrizeInfo Info = (ZenmeTec.CardExchangePrizeInfo)obj;
		if ( null == Info || null == Info.CardList )
		{
			return;
		}

		ClearData();

		// Card
		if ( null != m_CardBaseObj && null != m_CardLstGrid )
		{
			if ( null == m_CardLst )
			{
				m_CardLst = new List<ActiveExchangeItem>();
			}

			for ( int i = 0; i < Info.CardList.Count; ++i )
			{
				ZenmeTec.CardItemInfo CardInfo = Info.CardList[i];
				if ( null == CardInfo )
				{
					continue;
				}

				// Owned count comes from the bag and LimitCount is the needed amount; for example,
				// 3 owned of 5 needed shows the not-enough text.
				int iCount = Bag.Instance.GetPropItemCount( CardInfo.ItemId );
				int iTotalCount = CardInfo.LimitCount;
				ActiveExchangeItem Item = new ActiveExchangeItem( m_CardBaseObj, m_CardLstGrid.transform, i, CardInfo.ItemId, iCount, iTotalCount );
				m_CardLst.Add( Item );
			}
			// Asks the grid to lay out the newly added children.
			m_CardLstGrid.repositionNow = true;
		}

		// Award
		if ( null != m_AwardBaseObj && null != m_AwardLstGrid )
		{
			if ( null == m_AwardLst )
			{
				m_AwardLst = new List<ActiveExchangeItem>();
			}

			// One index runs across number prizes and item prizes so clone names keep counting.
			// For example, two number prizes give 000 and 001, and the first item prize gets 002.
			// A skipped number prize uses no index.
			int index = 0;
			if ( null != Info.NumberPrizes )
			{
				for ( int i = 0; i < Info.NumberPrizes.Count; ++i )
				{
					ZenmeTec.NumberPrize NumberPrize = Info.NumberPrizes[i];
					if ( null == NumberPrize )
					{
						continue;
					}

					string szIconAssetName = string.Empty;
					string szName = string.Empty;
					CourseLogic.Instance.GetIconAssetName( NumberPrize.Numbertype, out szIconAssetName, out szName );
					// Number prize types without an icon asset are left out.
					if ( string.IsNullOrEmpty( szIconAssetName ) )
					{
						continue;
					}

					ActiveExchangeItem Item = new ActiveExchangeItem( m_AwardBaseObj, m_AwardLstGrid.transform, index++, szName, szIconAssetName, NumberPrize.Count );
					m_AwardLst.Add( Item );
				}
			}

			if ( null != Info.ItemPrizes )
			{
				for ( int i = 0; i < Info.ItemPrizes.Count; ++i )
				{
					ZenmeTec.ItemPrize ItemPrize = Info.ItemPrizes[i];
					if ( null == ItemPrize )
					{
						continue;
					}

					// A total of 0 makes the row show a plain "x" quantity.
					ActiveExchangeItem Item = new ActiveExchangeItem( m_AwardBaseObj, m_AwardLstGrid.transform, index++, ItemPrize.ItemId, ItemPrize.Count, 0 );
					m_AwardLst.Add( Item );
				}
			}

			m_AwardLstGrid.repositionNow = true;
		}

		// Button Type
		SetChangeButtonType( ActiveExchangeMgr.Instance.CheckCanExchange( Info.Index ) );

		// Dis
		SetActiveDis( Info.Title, Info.Content, Info.ExchangedCount, Info.ExchangeTotalCount );

		// Gift Button
		RefreshGiftBtn( Info.Index );
	}

	/// <summary>
	/// Swaps the sprite and turns the collider on or off, so a gray button also ignores clicks.
	/// </summary>
	private void SetChangeButtonType( bool bActive )
	{
		if ( null != m_ExchangeBtnSpr )
		{
			string szSpr = bActive ? "ChangeBtn" : "ChangeBtnGray";
			m_ExchangeBtnSpr.spriteName = szSpr;
		}

		if ( null != m_ExchangeBtnBox )
		{
			m_ExchangeBtnBox.enabled = bActive;
		}
	}

	/// <summary>
	/// A total of 0 means no limit and shows the EXCHANGE_INFINITE text; otherwise the label shows
	/// count over total, so 2 and 5 give "2/5".
	/// </summary>
	private void SetActiveDis( string szTitle, string szContent, int iCount, int iTotalCount )
	{
		if ( null != m_ActiveTitleLab )
		{
			m_ActiveTitleLab.text = szTitle;
		}

		if ( null != m_ActiveContentLab )
		{
			m_ActiveContentLab.text = szContent;
		}

		if ( null != m_LeftExchangeCountLab )
		{
			string szMsg = string.Empty;
			if ( iTotalCount == 0 )
			{
				szMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtString( MESSAGE_ID.EXCHANGE_INFINITE );
			}
			else
			{
				szMsg = iCount.ToString() + "/" + iTotalCount.ToString();
			}
			m_LeftExchangeCountLab.text = szMsg;
		}
	}

	/// <summary>
	/// Destroys all gift tabs, then blanks the title, content and count labels.
	/// </summary>
	private void ClearGiftLst()
	{
		if ( null != m_GiftLst )
		{
			for ( int i = 0; i < m_GiftLst.Count; ++i )
			{
				if ( null == m_GiftLst[i] )
				{
					continue;
				}

				m_GiftLst[i].Destroy();
			}
			m_GiftLst.Clear();
		}
		SetActiveDis( string.Empty, string.Empty, 0, 0 );
	}

	/// <summary>
	/// Builds the gift tabs from ActiveExchangeMgr's ExchangeData.PrizeList, and does nothing until
	/// that data, the gift template and the grid all exist. Existing tabs are destroyed first, so
	/// calling it again does not duplicate them.
	/// </summary>
	public void InitGiftLst()
	{
		if ( ActiveExchangeMgr.Instance.ExchangeData == null || null == ActiveExchangeMgr.Instance.ExchangeData.PrizeList
			|| null == m_GiftBaseObj || null == m_GiftLstGrid )
		{
			return;
		}

		if ( null == m_GiftLst )
		{
			m_GiftLst = new List<ActiveExchangeGift>();
		}

		ClearGiftLst();

		List<ZenmeTec.CardExchangePrizeInfo> lstCardExchangePrize = ActiveExchangeMgr.Instance.ExchangeData.PrizeList;
		for ( int i = 0; i < lstCardExchangePrize.Count; ++i )
		{
			ZenmeTec.CardExchangePrizeInfo Info = lstCardExchangePrize[i];
			if ( null == Info )
			{
				continue;
			}

			ActiveExchangeGift Gift = new ActiveExchangeGift( m_GiftBaseObj, m_GiftLstGrid.transform, Info.Index, Info.PrizeName );
			m_GiftLst.Add( Gift );
		}
		m_GiftLstGrid.repositionNow = true;
	}

	/// <summary>
	/// Highlights only the tab whose id equals bId, and shows the mark on each tab the manager
	/// reports as exchangeable.
	/// </summary>
	public void RefreshGiftBtn( byte bId )
	{
		if ( null == m_GiftLst )
		{
			return;
		}

		for ( int i = 0; i < m_GiftLst.Count; ++i )
		{
			if ( null == m_GiftLst[i] )
			{
				continue;
			}

			m_GiftLst[i].HighLight( m_GiftLst[i]._bId == bId );
			m_GiftLst[i].ActiveMark( ActiveExchangeMgr.Instance.CheckCanExchange( m_GiftLst[i]._bId ) );
		}
	}

	public void ActiveExchangeGroup( bool bActive )
	{
		if ( null != m_ExchangeGroup )
		{
			m_ExchangeGroup.SetActive( bActive );
		}
	}

	/// <summary>
	/// Reading parses the input's label text and returns 0 when the label is missing or its text is
	/// not an integer. Setting writes the same text to both the input and the label.
	/// </summary>
	public int ExchangeCount
	{
		get
		{
			if ( null == m_ExchangeLabel )
			{
				return 0;
			}

			int iCount = 0;
			int.TryParse( m_ExchangeLabel.text, out iCount );
			return iCount;
		}

		set
		{
			string szValue = value.ToString();
			if ( null != m_ExchangeInput )
			{
				m_ExchangeInput.text = szValue;
			}
			if ( null != m_ExchangeLabel )
			{
				m_ExchangeLabel.text = szValue;
			}
		}
	}

	/// <summary>
	/// Acts only when the input loses focus while the popup is open. Values below 1 become 1 and
	/// values above ExchangeCountMax become that maximum, each with a two-second tip; for example,
	/// with a maximum of 10, typing 15 resets the count to 10.
	/// </summary>
	public void OnInputFocus( bool bIsSelect, string input )
	{
		if ( null == m_ExchangeGroup || !m_ExchangeGroup.activeSelf || bIsSelect )
		{
			return;
		}

		if ( ExchangeCount < 1 )
		{
			ExchangeCount = 1;
			MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.EXCHANGE_NUM_MIN, 2.0f );
			return;
		}
		else if ( ExchangeCount > ActiveExchangeMgr.Instance.ExchangeCountMax )
		{
			ExchangeCount = ActiveExchangeMgr.Instance.ExchangeCountMax;
			MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.EXCHANGE_NUM_MAX, 2.0f );
			return;
		}
	}
}
