/*
 * Drives the wardrobe screen. On open it binds scene objects found by path under m_strUIRoot,
 * registers handlers for the Wardrobe_* events and UpdateItemCount, and moves the controlled
 * player into a 2D preview slot. On close it sends the avatar changes, puts the player back and
 * unregisters the same handlers. Item pages live in m_lstCachePage as empty shells built by
 * InitGrid, and UpdateGrid fills only the pages near the current one, so every item lookup
 * searches loaded pages only. Normal and VIP wardrobes share this grid but read their items from
 * Wardrobe or from RedDiamondRight.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GUIWardrobeNew : GUIBase 
{
	/// <summary>
	/// Detail panel wrapper, bound to the DetailInfo object in OnInitMainUI and filled by
	/// UpdateItemDetail.
	/// </summary>
	private UIWardrobeItemDetail m_UIMallItemDetail = new UIWardrobeItemDetail();
	/// <summary>
	/// Time of the last expiry check in Time.realtimeSinceStartup seconds; it starts at 0, so the
	/// first comparison in Update is against application start rather than screen open.
	/// </summary>
	private float m_fLaseUpdateTime = 0f;

	/// <summary>
	/// When m_UIObject is null, nothing is registered or bound here, yet OnDestroyUI still runs its
	/// unregister calls.
	/// </summary>
	public override void OnInitMainUI( AssetBundle AssetData )
	{
		if( null == m_UIObject )
		{
			return;
		}
		// Each registration here has a matching UnRegisterEvent in OnDestroyUI; a new event
		// handler must be added to both lists.
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_ShowVipTip, new HandleEvent(ShowVipTip));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_ShowDetail, new HandleEvent(ShowMallItemDetail));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateSelect, new HandleEvent(UpdateSelect));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateLv2, new HandleEvent(UpdateLv2));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateLv3, new HandleEvent(UpdateLv3));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateGrid, new HandleEvent(UpdateGrid));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_ShowLoading, new HandleEvent(ShowLoading));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_InitGrid, new HandleEvent(InitGrid));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateDataInfo, new HandleEvent(UpDataDataInfo));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdatePageInfo, new HandleEvent(UpdatePageInfo));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_ResetGridPos, new HandleEvent(ResetGridPos));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_MoveGrid, new HandleEvent(MoveGrid));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateLockIcon, new HandleEvent(UpdateLockIcon));
		EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateItemNew, new HandleEvent(UpdateItemRenew));
		
		// UpdateItemCount is a general event rather than a Wardrobe_* one, so item count changes
		// raised elsewhere reach this screen while it is open.
		EventMgr.Instance.RegisterEvent(EEventType.UpdateItemCount, new HandleEvent(UpdateItemCount));
		
		//创建UI对象
		GameObject uiObject = null;
		
		// The wrapper and m_objItemDetail point at the same object, which is hidden below and
		// later shown by ShowMallItemDetail.
		m_UIMallItemDetail.Init( m_strUIRoot + "/Main/ItemSlot/DetailInfo" );
		m_objItemDetail = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailInfo");
		
		// ItemCopy is a template: it is hidden here and cloned once per item by LoadSmallPage and
		// LoadVipSmallPage, which activate each clone.
		m_objUIMallItem = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/ItemCopy");
		m_objUIGridItemParent = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/Grid");
		m_objPlayerParent = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerPos");
		m_objSmallPageCopy = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/ItemPage");
		m_objFar = GameObject.Find(m_strUIRoot + "/Far");
		m_objLv3Parent = GameObject.Find(m_strUIRoot + "/Main/Lv3/BodyPart");
		m_objFarLv3 = GameObject.Find(m_strUIRoot + "/Far/Lv3");
		m_MaleRota = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerBackMale");
		m_FemalRoto = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerBackFeMale");
		m_objLoadAssetGroup = GameObject.Find(m_strUIRoot + "/Loading");
		m_NormalTop = GameObject.Find(m_strUIRoot + "/Main/TopBtn");
		m_vipTop = GameObject.Find(m_strUIRoot + "/Main/VIPTip");
		// The VIP tip text comes from the message table and falls back to an empty label when the
		// message is missing.
		if(null != m_vipTop)
		{
			UILabel vipLabel = m_vipTop.GetComponent<UILabel>();
			if(null != vipLabel)
			{
				string msg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.VIP_WARDROBE_TIP);
				if(string.IsNullOrEmpty(msg))
				{
					vipLabel.text = string.Empty;
				}
				else
				{
					vipLabel.text = msg;
				}
			}
		}
		
		uiObject = GameObject.Find(m_strUIRoot + "/Loading/Label");
		if( null != uiObject )
		{
			m_LoadAssetLabel = uiObject.GetComponent<UILabel>();
		}
		
		if( null != m_objItemDetail )
		{
			m_objItemDetail.SetActive( false );
		}
		if( null != m_objSmallPageCopy )
		{
			m_objSmallPageCopy.SetActive( false );
		}
		
		if( null != m_objUIGridItemParent )
		{
			m_SmallPageGrid = m_objUIGridItemParent.GetComponent<UIGrid>();
			m_UICenterChild = m_objUIGridItemParent.GetComponent<UICenterOnChild>();
		}
		
		if( null != m_objUIMallItem  )
		{
			m_objUIMallItem.SetActive( false );
		}
		
		
		// Binds twelve Lv3 buttons, Button0 to Button11 under Far/Lv3, so the arrays sized by
		// EWardrobeSuitType.End must hold at least 12 entries.
		for (int i = 0; i < 12; i++)
		{
			string strPath = m_strUIRoot + "/Far/Lv3/Button" + i;
			m_MallItemCategoryLv3Item[i] = GameObject.Find(strPath);
			
			uiObject = GameObject.Find(strPath + "/Sprite");
			if( null != uiObject )
			{
				m_Lv3Sprite[i] = uiObject.GetComponent<UISprite>();
			}
			uiObject = GameObject.Find(strPath + "/Background");
			if(null != uiObject)
			{
				m_Lv3BackSprite[i] = uiObject.GetComponent<UISlicedSprite>();
			}
		}
		
		for(int i = 0; i < (int)EWardrobeItemType.Count; i++)
		{
			uiObject = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button" + i + "/Background");
			if(null != uiObject)
			{
				m_Lv2Sprite[i] = uiObject.GetComponent<UISprite>();
			}
		}
		
		
		uiObject = GameObject.Find(m_strUIRoot + "/Main/Lv3/BodyPart");
		if( null != uiObject )
		{
			m_MallItemCategoryLv3Grid = uiObject.GetComponent<UIGrid>();
		}
		
		
		uiObject = GameObject.Find(m_strUIRoot + "/Rota");
		if(null != uiObject)
		{
			m_RotaScript = uiObject.GetComponent<PlayerRotationSliderEvent>();
		}
		
		// DetailUp and DetailDown only mark positions; their local positions are copied once, and
		// ShowMallItemDetail places the detail panel at one of them.
		uiObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailUp");
		if(null != uiObject)
		{
			m_DetailUpShowPos = uiObject.transform.localPosition;
		}
		uiObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailDown");
		if(null != uiObject)
		{
			m_DetailDownShowPos = uiObject.transform.localPosition;
		}
		
		uiObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/PageInfo");
		if(null != uiObject)
		{
			m_PageInfoLabel = uiObject.GetComponent<UILabel>();
		}
		
		// Wardrobe data is set up and entered before the player is moved and before the expiry
		// check at the end, which reads Wardrobe.Instance.WardrobeItemList.
		Wardrobe.Instance.InitData();
		Wardrobe.Instance.OnEnterWardrobe();
		
		// Saves the player's transform and moves the player into the preview slot; OnDestroyUI
		// restores it with UpdateWardrobePlayer(false).
		UpdateWardrobePlayer(true);

		VisiableLoadAsset( false );

		ClientCfg clientCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg();
		if(null != clientCfg && null != clientCfg.timeSetting)
		{
			// The configured timeout, in seconds, replaces the default of 7 that Update uses to
			// close the loading overlay.
			AVATAR_TIME_OUT = (float)(clientCfg.timeSetting.AvatarDownloadTimeout);
		}
		
		
		// Lv2Pos is only the tween target for the cloned Lv2 button in UpdateLv2, so it is hidden
		// and only its position is used.
		m_objSelectLv2Pos = GameObject.Find(m_strUIRoot + "/Main/ShopType/Lv2Pos");
		if(null != m_objSelectLv2Pos)
		{
			m_objSelectLv2Pos.SetActive(false);
		}
		m_objSelectLv2Parent = GameObject.Find(m_strUIRoot + "/Main/ShopType");
		m_objLv2Group = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid");
		m_ojReturn = GameObject.Find(m_strUIRoot + "/Main/ShopType/RButton");
		if(null != m_ojReturn)
		{
			m_ojReturn.SetActive(false);
		}
		
		// Lv2 buttons map in order to item types, Button0 to Button4.
		m_Lv2Group[(int)EWardrobeItemType.Head] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button0");
		m_Lv2Group[(int)EWardrobeItemType.Hair] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button1");
		m_Lv2Group[(int)EWardrobeItemType.Top] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button2");
		m_Lv2Group[(int)EWardrobeItemType.Bottom] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button3");
		m_Lv2Group[(int)EWardrobeItemType.Shoe] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button4");
		
		
		// Suit types do not map to button numbers in order; for example AllBody uses Button1 and
		// UpperBody uses Button4, so index m_Lv3Group only by EWardrobeSuitType.
		m_Lv3Group[(int)EWardrobeSuitType.Head] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button0");
		m_Lv3Group[(int)EWardrobeSuitType.UpperBody] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button4");
		m_Lv3Group[(int)EWardrobeSuitType.LowerBody] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button5");
		m_Lv3Group[(int)EWardrobeSuitType.Shoe] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button6");
		m_Lv3Group[(int)EWardrobeSuitType.AllBody] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button1");
		m_Lv3Group[(int)EWardrobeSuitType.Wind] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button2");
		m_Lv3Group[(int)EWardrobeSuitType.Spell] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button3");
		m_Lv3Group[(int)EWardrobeSuitType.BlingBling] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button7");
		
		int count = (int)EWardrobeSuitType.End;
		for(int i = 0; i < count; i++)
		{
			if(null == m_Lv3Group[i])
			{
				continue;
			}
			
			// m_Lv3Back holds the Sprite child of each Lv3 button; UpdateLv3 recolours it to mark
			// the selection.
			m_Lv3Back[i] = NGUITools.FindChildComponent<UISprite>(m_Lv3Group[i], "Sprite");
		}
		
		if(null != m_Lv2Group[(int)EWardrobeItemType.Shoe])
		{
			// The Shoe Lv2 button is shown only when the controlled player has the wardrobe
			// diamond-member right; this line needs ControlPlayer to be set.
			m_Lv2Group[(int)EWardrobeItemType.Shoe].SetActive(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsDiamondMemberRight(EDiamondMemberRight.Wardrobe));
		}
		
		
		// No page is loaded yet, so this sets only the IsOverDue flags on the item data.
		CheckItemValidTime();

		Wardrobe.Instance.CheckOverdue();
	}

	public override void OnDestroyUI()
	{
		// Avatar changes are sent before OnLeaveWardrobe and ResetData run.
		Wardrobe.Instance.SendChangeAvatar();
		Wardrobe.Instance.SendChangeVipAvatar();
		
		// Clearing the flag directly stops Update from driving the overlay, without the object
		// toggling that VisiableLoadAsset would do.
		m_bVisableLoadAsset = false;
		
		// The restore reads the transform values captured by UpdateWardrobePlayer(true) at open.
		UpdateWardrobePlayer(false);
		// Clears every page with Clear(true) and empties the cache, so no page objects carry over
		// to the next open.
		ClearGrid();

		Wardrobe.Instance.OnLeaveWardrobe();
		Wardrobe.Instance.ResetData();

		m_LastSelectMallItem = null;
		m_bShowStype = false;
		m_fVisableLoadAssetTimeOut = 0f;

		// Each handler is removed through a new delegate over the same method; in C#, delegates to
		// the same method and target compare equal.
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_ShowVipTip, new HandleEvent(ShowVipTip));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_ShowDetail, new HandleEvent(ShowMallItemDetail));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateSelect, new HandleEvent(UpdateSelect));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateLv2, new HandleEvent(UpdateLv2));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateLv3, new HandleEvent(UpdateLv3));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateGrid, new HandleEvent(UpdateGrid));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_ShowLoading, new HandleEvent(ShowLoading));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_InitGrid, new HandleEvent(InitGrid));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateDataInfo, new HandleEvent(UpDataDataInfo));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdatePageInfo, new HandleEvent(UpdatePageInfo));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_ResetGridPos, new HandleEvent(ResetGridPos));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_MoveGrid, new HandleEvent(MoveGrid));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateLockIcon, new HandleEvent(UpdateLockIcon));
		EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateItemNew, new HandleEvent(UpdateItemRenew));
		EventMgr.Instance.UnRegisterEvent(EEventType.UpdateItemCount, new HandleEvent(UpdateItemCount));
	}
	
	// Update is called once per frame
	public override void Update () 
	{
		// Expiry is checked every 30 seconds of real time, which the game's time scale does not
		// affect.
		if(Time.realtimeSinceStartup - m_fLaseUpdateTime > 30f)
		{
			CheckItemValidTime();

			m_fLaseUpdateTime = Time.realtimeSinceStartup;
		}
		
		// Closes the overlay once it has been shown for AVATAR_TIME_OUT seconds; the > 0.01 test
		// treats 0 as no timer running. With the default, an overlay shown at 100.0 closes on the
		// first frame at or after 107.0 unless loading finishes first.
		if(m_bVisableLoadAsset && m_fVisableLoadAssetTimeOut > 0.01f && Time.realtimeSinceStartup - m_fVisableLoadAssetTimeOut >= AVATAR_TIME_OUT)
		{
			VisiableLoadAsset(false);
			m_fVisableLoadAssetTimeOut = 0f;
		}
		
		if(m_bVisableLoadAsset && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
		{
			// Reaching 1 closes the overlay and resets the player's progress to 0 for the next
			// load; below 1 the value is truncated to a percentage, so 0.456 shows "45%".
			if(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.LoadAspectProgress >= 1f)
			{
				VisiableLoadAsset(false);
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.LoadAspectProgress = 0f;
			}
			else if(null != m_LoadAssetLabel)
			{
				m_LoadAssetLabel.text =
					((int)(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.LoadAspectProgress * 100f)).ToString() + "%";
			}
		}
		// Sell-item query timeouts advance every frame, whatever the checks above did.
		Wardrobe.Instance.QuerySellItem.UpdateSellItemTimeOut();
	}
	
	public override void		OnFocus( object obj )
	{
		// The shared chat widget is hidden while the chat UI is open and shown otherwise.
		if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
		{
			PublicUIMgr.Instance.ShowChatWidget = false;
		}
		else
		{
			PublicUIMgr.Instance.ShowChatWidget = true;
		}
	}
	
	public override EBackgroundState showBackgroundState
	{
		get {
			// The background is always shown for this screen.
			return EBackgroundState.Show;
		}
	}
	
	
	/// <summary>
	/// Shows exactly one of the two rotation backdrops: the male one when bMale is true, otherwise
	/// the female one.
	/// </summary>
	private void ProcessRoto( bool bMale )
	{
		if( null != m_MaleRota )
		{
			m_MaleRota.SetActive( bMale );
		}
		if( null != m_FemalRoto )
		{
			m_FemalRoto.SetActive( !bMale );
		}
	}
	
	/// <summary>
	/// obj must be a boxed bool, and null is ignored; the VIP tip and the normal top bar are always
	/// shown opposite to each other.
	/// </summary>
	private void ShowVipTip( object obj )
	{
		if(null == obj)
		{
			return;
		}
		
		bool bShow = (bool)obj;
		
		if(null != m_vipTop)
		{
			m_vipTop.SetActive(bShow);
		}
		
		if(null != m_NormalTop)
		{
			m_NormalTop.SetActive(!bShow);
		}
		
	}
	
	/// <summary>
	/// Showing the overlay stamps the start time that Update's timeout reads; hiding it clears the
	/// label and sets the timer back to 0.
	/// </summary>
	public void VisiableLoadAsset( bool bVisiable )
	{
		m_bVisableLoadAsset = bVisiable;
		
		if(null != m_objLoadAssetGroup)
		{
			m_objLoadAssetGroup.SetActive(bVisiable);
		}
		if( !bVisiable )
		{
			if( null != m_LoadAssetLabel )
			{
				m_LoadAssetLabel.text = string.Empty;
			}
			m_fVisableLoadAssetTimeOut = 0f;
		}
		else
		{
			m_fVisableLoadAssetTimeOut = Time.realtimeSinceStartup;
		}
	}
	
	/// <summary>
	/// Clears IsOverDue for items that never expire (ValidTime -1) or whose ValidTime is still
	/// ahead of now, and never sets it; CheckItemValidTime does the opposite. Items on unloaded
	/// pages only get the data flag changed.
	/// </summary>
	private void UpdateItemRenew(object obj)
	{
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			return;
		}
		
		DateTime dt = GlobalValue.ServerSysDateTime;
		// Packs server time as decimal digits, most significant first: two-digit year, month, day,
		// hour, minute. Integer comparison with BagItem.ValidTime then follows time order when
		// ValidTime uses the same packing.
		int qzDate = (dt.Minute + dt.Hour * 100 + dt.Day * 10000 + dt.Month* 1000000 + (dt.Year % 100) * 100000000);
		
		
		List<WardrobeItemData> lst = Wardrobe.Instance.WardrobeItemList;
		foreach(var iter in lst)
		{
			if(null == iter || null == iter.BagItem)
			{
				continue;
			}
			
			// A ValidTime of -1 means the item never expires.
			if(iter.BagItem.ValidTime == -1)
			{
				iter.IsOverDue = false;
				UIWardrobePageItem item = GetItemFromLoaded(iter);
				if(null != item)
				{
					item.SetOverDue(iter.IsOverDue);
				}
			}
			else if(iter.BagItem.ValidTime > qzDate)
			{
				iter.IsOverDue = false;
				UIWardrobePageItem item = GetItemFromLoaded(iter);
				if(null != item)
				{
					item.SetOverDue(iter.IsOverDue);
				}				
			}
		}
	}
	
	/// <summary>
	/// Only sets IsOverDue to true, for items whose ValidTime is at or before now; clearing the
	/// flag is left to UpdateItemRenew. The VIP wardrobe is skipped, and only items on loaded pages
	/// get their UI updated.
	/// </summary>
	private void CheckItemValidTime()
	{
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			return;
		}
		
		DateTime dt = GlobalValue.ServerSysDateTime;
		int qzDate = (dt.Minute + dt.Hour * 100 + dt.Day * 10000 + dt.Month* 1000000 + (dt.Year % 100) * 100000000);
		
		
		List<WardrobeItemData> lst = Wardrobe.Instance.WardrobeItemList;
		if(null == lst)
		{
			return;
		}
		
		foreach(var iter in lst)
		{
			if(null == iter || null == iter.BagItem)
			{
				continue;
			}
			
			if(iter.BagItem.ValidTime == -1)
			{
				continue;
			}
			
			// Equal counts as expired, so an item whose ValidTime matches the current minute is
			// already overdue.
			if(iter.BagItem.ValidTime <= qzDate)
			{
				iter.IsOverDue = true;
				UIWardrobePageItem item = GetItemFromLoaded(iter);
				if(null != item)
				{
					item.SetOverDue(iter.IsOverDue);
				}
			}
		}
	}
	
	
	/// <summary>
	/// obj is the zero-based page index and the label shows it one-based: index 2 of 5 pages gives
	/// "3/5". VIP totals count pages of six items from RedDiamondRight.
	/// </summary>
	private void UpdatePageInfo(object obj)
	{
		if(null == m_PageInfoLabel)
		{
			return;
		}
		
		int nCurr = (int)obj + 1;
		int nTotal = 0;
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			nTotal = CommonHeader.CalcShowPage(RedDiamondRight.Instance.GetTotalSize(), 6);
		}
		else
		{
			nTotal = Wardrobe.Instance.TotalSmallPageCount;
		}
		
		m_PageInfoLabel.text = nCurr.ToString() + "/" + nTotal.ToString();
	}
	
	/// <summary>
	/// With b2D true it saves the player's parent, local position, scale and world rotation, then
	/// puts the player under PlayerPos at the other UI player's place for its sex, on UI2DLayer
	/// with colliders off. With false it restores those saved values, so the true call must come
	/// first. Both modes return early without a player or rotation script.
	/// </summary>
	private void UpdateWardrobePlayer(bool b2D)
	{
		DancePlayer playerRoot = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
		if(null == playerRoot || null == m_RotaScript)
		{
			return;
		}
		
		if( b2D )							//2D界面换装需要调整位置,3D界面换装不动
		{
			//记录状态
			m_OldTrans = playerRoot.transform.parent;
			m_OldPos = playerRoot.transform.localPosition;
			m_OldScale = playerRoot.transform.localScale;
			m_OldRota = playerRoot.transform.rotation;
			
			
			
			m_RotaScript.player = playerRoot;
			
			playerRoot.gameObject.layer = LayerMask.NameToLayer("UI2DLayer");
			playerRoot.PlayerLayer = ELayer.UI2D;
			
			GameObject otherTrans = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans( playerRoot.PlayerSex );
			if( null != otherTrans && null != m_objPlayerParent )
			{
				m_objPlayerParent.transform.position = otherTrans.transform.position;
				m_objPlayerParent.transform.localScale = otherTrans.transform.localScale;		//缩放有可能为负值。
 
				playerRoot.transform.parent = m_objPlayerParent.transform;
			}
			// Identity values relative to the new parent let PlayerPos's position and scale alone
			// place the player.
			playerRoot.PlayerScale = Vector3.one;
			playerRoot.transform.localPosition = Vector3.zero;
			playerRoot.transform.rotation = Quaternion.identity;
			
			playerRoot.SetColliderActive(false);
			
			// The idle animation depends on whether the player can fly.
			if(playerRoot.PlayerCanFly())
			{
				playerRoot.PlayFlyIdle();
			}
			else
			{
				playerRoot.PlayNormalIdle();
			}
			// PlayerSex 0 selects the male backdrop.
			ProcessRoto(playerRoot.PlayerSex == 0);
		}
		else
		{
			m_RotaScript.player = playerRoot;
			
			// Puts back both the default layer and the saved parent, scale, local position and
			// world rotation.
			playerRoot.gameObject.layer = LayerMask.NameToLayer("Default");
			playerRoot.PlayerLayer = ELayer.Default;
			playerRoot.transform.parent = m_OldTrans;
			playerRoot.PlayerScale = m_OldScale;
			playerRoot.transform.localPosition = m_OldPos;
			
			playerRoot.transform.rotation = m_OldRota;
			playerRoot.SetColliderActive(true);
		}
	}
	
	
	private void VisiableLv2(bool bVisialbe)
	{
		if(null == m_objLv2Group)
		{
			return;
		}
		m_objLv2Group.SetActive(bVisialbe);
	}
	
	private void VisiableReturn(bool bVisiable)
	{
		if(null != m_ojReturn)
		{
			m_ojReturn.SetActive(bVisiable);
		}
	}

	/// <summary>
	/// Undoes UpdateLv2: destroying the clone lets UpdateLv2's guard accept a new selection, the
	/// Lv2 buttons come back, the return button hides and the Lv3 buttons are parked.
	/// </summary>
	public void ReturnFormLv2(object obj)
	{
		if(null != m_objLv2TpyeClone)
		{
			GameObject.DestroyImmediate(m_objLv2TpyeClone);
			m_objLv2TpyeClone = null;
		}
		
		VisiableLv2(true);
		VisiableReturn(false);
		
		ResetLv3();
	}
	
	/// <summary>
	/// Moves every Lv3 button under m_objFar at unit scale and zero position, hides the parent of
	/// m_objLv3Parent, and queues ShowFar through PushEvent to show it again rather than showing it
	/// in this call. It does nothing unless both m_objFarLv3 and m_objLv3Parent exist.
	/// </summary>
	void ResetLv3()
	{
		if(null != m_objFarLv3 && null != m_objLv3Parent)
		{
			for(int i = 0; i < m_Lv3Group.Length; i++)
			{
				if(null == m_Lv3Group[i])
				{
					continue;
				}
				
				m_Lv3Group[i].transform.parent = m_objFar.transform;
				m_Lv3Group[i].transform.localScale = Vector3.one;
				m_Lv3Group[i].transform.localPosition = Vector3.zero;
			}
			(m_objLv3Parent.transform.parent).gameObject.SetActive(false);
			
			EventMgr.Instance.PushEvent(new HandleEvent(ShowFar), null);
		}
	}
	
	void ShowFar(object obj)
	{
		if(null == m_objLv3Parent)
		{
			return;
		}
		(m_objLv3Parent.transform.parent).gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Tween callback from UpdateLv2. When the clone arrives, its background becomes the white
	/// WhiteBack sprite, the return button shows, the Lv3 buttons are parked, and those listed in
	/// Wardrobe.Instance.Lv3List move into the Lv3 grid. Each list entry is cast to int and used as
	/// an index into m_Lv3Group, so it must be below EWardrobeSuitType.End.
	/// </summary>
	private void OnFinished(UITweener tween)
	{
		if(null != m_objLv2TpyeClone)
		{
			UISprite spirte = NGUITools.FindChildComponent<UISprite>(m_objLv2TpyeClone, "Background");
			if(null != spirte)
			{
				spirte.spriteName = "WhiteBack";
				spirte.color = Color.white;
			}
		}
		
		VisiableReturn(true);
		
		ResetLv3();
		
		//重新显示LV3
		
		if(Wardrobe.Instance.Lv3List.Count > 0)
		{
			if(null != m_objFarLv3 && null != m_objLv3Parent)
			{
				for(int i = 0; i < Wardrobe.Instance.Lv3List.Count; i++)
				{
					int nIndex = (int)Wardrobe.Instance.Lv3List[i];
					if(null == m_Lv3Group[nIndex])
					{
						continue;
					}
					
					m_Lv3Group[nIndex].transform.parent = m_objLv3Parent.transform;
					m_Lv3Group[nIndex].transform.localScale = Vector3.one;
					m_Lv3Group[nIndex].transform.localPosition = Vector3.zero;
				}
			}
			if(null != m_MallItemCategoryLv3Grid)
			{
				// Asks the grid to lay out the buttons that were just moved in.
				m_MallItemCategoryLv3Grid.repositionNow = true;
			}
		}
	}
	
	
	/// <summary>
	/// At most one clone exists: while m_objLv2TpyeClone is set, calls return at once until
	/// ReturnFormLv2 destroys it. Lv2Type must be from 1 to Count-1, so 0 (Head) and out-of-range
	/// values are ignored.
	/// </summary>
	private void UpdateLv2(object obj)
	{
		if(null != m_objLv2TpyeClone)
		{
			return;
		}
		
		if(null == m_objSelectLv2Parent || null == m_objSelectLv2Pos)
		{
			return;
		}
		
		int nIndex = Wardrobe.Instance.Lv2Type;
		if(nIndex <= 0 || nIndex >= (int)EWardrobeItemType.Count)
		{
			return;
		}
		
		GameObject obj2Copy = m_Lv2Group[nIndex];			
		if(null == obj2Copy)
		{
			return;
		}
		
		if(null != m_objLv2TpyeClone)
		{
			GameObject.DestroyImmediate(m_objLv2TpyeClone);
			m_objLv2TpyeClone = null;
		}
		
		Vector3 currentPos = m_objSelectLv2Pos.transform.localPosition;
		
		// The clone starts at the source button's world position under ShopType and moves over 0.3
		// seconds to Lv2Pos's local position, with OnFinished running on arrival; meanwhile the
		// real Lv2 buttons are hidden.
		m_objLv2TpyeClone = GameObject.Instantiate(obj2Copy) as GameObject;
		m_objLv2TpyeClone.transform.parent = m_objSelectLv2Parent.transform;
		m_objLv2TpyeClone.transform.localScale = Vector3.one;
		m_objLv2TpyeClone.transform.position = obj2Copy.transform.position;
		m_objLv2TpyeClone.SetActive(true);
		
		TweenPosition.Begin(m_objLv2TpyeClone, 0.3f, currentPos, new UITweener.OnFinished(OnFinished));
		
		VisiableLv2(false);
	}
	
	/// <summary>
	/// Sets every Lv3 back to white, then tints the one for Lv3Type with RGB 216, 255, 77; an
	/// out-of-range type leaves all of them white.
	/// </summary>
	private void UpdateLv3(object obj)
	{
		//设置Lv0，Lv3状态数据
		for(int i = 0; i < (int)EWardrobeSuitType.End; i++)
		{
			if(null == m_Lv3Back[i])
			{
				continue;
			}
			m_Lv3Back[i].color = Color.white;
		}
		
		if(Wardrobe.Instance.Lv3Type < 0 || Wardrobe.Instance.Lv3Type >= (int)EWardrobeSuitType.End)
		{
			return;
		}
		
		if(null == m_Lv3Back[Wardrobe.Instance.Lv3Type])
		{
			return;
		}
		
		m_Lv3Back[Wardrobe.Instance.Lv3Type].color = new Color(216.0f/255.0f, 1f, 77.0f/255.0f, 1f);
	}
	
	#region UI Update
	/// <summary>
	/// mUserParam carries the bool that ShowMallItemDetail passes as TweenScale.Begin's last
	/// argument. True restores full scale; false deactivates the panel after it has shrunk.
	/// </summary>
	public void OnShowMallItemDetailFinished(UITweener tween)
	{
		if(null == tween || null == tween.mUserParam || null == m_objItemDetail)
		{
			return;
		}
		bool bSow = (bool)tween.mUserParam;
		
		if(bSow)
		{
			m_objItemDetail.transform.localScale = Vector3.one;
		}
		
		m_objItemDetail.SetActive((bool)(tween.mUserParam));
	}
	
	/// <summary>
	/// The panel is placed at the up or down position on every call, whether showing or hiding.
	/// Showing it while it is already active returns without refreshing its content. Showing it
	/// from inactive grows it over 0.2 seconds and fills it; hiding shrinks it to zero, and the
	/// tween callback deactivates it.
	/// </summary>
	private void ShowMallItemDetail(object obj)
	{
		if(null == obj || null == m_objItemDetail)
		{
			return;
		}
		
		bool bShow = (bool)obj;
		
		if(Wardrobe.Instance.IsUpShowDetail)
		{
			m_objItemDetail.transform.localPosition = m_DetailUpShowPos;
		}
		else
		{
			m_objItemDetail.transform.localPosition = m_DetailDownShowPos;
		}

		if(bShow)
		{
			if(m_objItemDetail.activeSelf)
			{
				return;
			}
			
			m_objItemDetail.SetActive(true);

			TweenScale.Begin(m_objItemDetail, 0.2f, Vector3.one, new UITweener.OnFinished(OnShowMallItemDetailFinished), true);
		
			UpdateItemDetail();
		}
		else
		{			
			TweenScale.Begin(m_objItemDetail, 0.2f, Vector3.zero, new UITweener.OnFinished(OnShowMallItemDetailFinished), false);
		}
	}
	
	void UpdateItemDetail()
	{
		if(m_UIMallItemDetail == null)
		{
			return;
		}
		
		// Fills the panel from the current selection and its use condition.
		m_UIMallItemDetail.SetDetailInfo(Wardrobe.Instance.SelectItem, Wardrobe.Instance.UseItemCondition);
	}
	#endregion
	
	
	#region UpdateSelect
	/// <summary>
	/// Collapses the previously selected item and fires Wardrobe_ShowDetail false, which shrinks
	/// the panel through ShowMallItemDetail. It leaves m_LastSelectMallItem set; callers overwrite
	/// it.
	/// </summary>
	void HideLastSelectMallItem()
	{
		if(null == m_LastSelectMallItem)
		{
			return;
		}
		
		m_LastSelectMallItem.ShowDetail(false);
		
		EventMgr.Instance.FireEvent(EEventType.Wardrobe_ShowDetail, false);
	}
	
	/// <summary>
	/// Refreshes the single loaded item whose bag ID matches the given WardrobeItemData, in the
	/// normal wardrobe only; obj of any other type becomes null and changes nothing.
	/// </summary>
	void UpDataDataInfo(object obj)
	{
		if(null == obj)
		{
			return;
		}
		
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			return;
		}
		
		WardrobeItemData  itemData = obj as WardrobeItemData;
		UIWardrobePageItem item = GetItemFromLoaded(itemData);
		if(null != item)
		{
			item.SetInfo();
		}
	}
	
	/// <summary>
	/// Returns the first match by item ID from loaded pages; items on unloaded pages give null.
	/// </summary>
	VipWardrobeItem GetVipItemFromLoaded(int nId)
	{
		for(int i = 0; i < m_lstCachePage.Count; i++)
		{
			UIWardrobeSmallPage pageData = m_lstCachePage[i];
			
			if(null == pageData)
			{
				continue;
			}
			
			if(!pageData.IsLoaded)
			{
				continue;
			}
			
			VipWardrobeItem item = pageData.GetVipItemByID(nId);
			
			if(null != item)
			{
				return item;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Used by UpdateLockIcon; the first loaded page that returns a non-null item for nIndex wins.
	/// </summary>
	UIWardrobePageItem GetItemFromLoaded(int nIndex)
	{
		for(int i = 0; i < m_lstCachePage.Count; i++)
		{
			UIWardrobeSmallPage pageData = m_lstCachePage[i];
			
			if(null == pageData)
			{
				continue;
			}
			
			if(!pageData.IsLoaded)
			{
				continue;
			}
			
			UIWardrobePageItem item = pageData.GetUIItemByIndex(nIndex);
			
			if(null != item)
			{
				return item;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Looks up by bag item ID for UpdateItemCount; the first loaded page with a match wins.
	/// </summary>
	UIWardrobePageItem GetItemFromLoaded(long id)
	{
		for(int i = 0; i < m_lstCachePage.Count; i++)
		{
			UIWardrobeSmallPage pageData = m_lstCachePage[i];
			
			if(null == pageData)
			{
				continue;
			}
			
			if(!pageData.IsLoaded)
			{
				continue;
			}
			
			UIWardrobePageItem item = pageData.GetUIItemByID(id);
			
			if(null != item)
			{
				return item;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Same search as the long overload, keyed by Data.BagItem.ID; null Data or a null BagItem
	/// gives null.
	/// </summary>
	UIWardrobePageItem GetItemFromLoaded(WardrobeItemData Data)
	{
		if(null == Data || null == Data.BagItem)
		{
			return null;
		}
		
		for(int i = 0; i < m_lstCachePage.Count; i++)
		{
			UIWardrobeSmallPage pageData = m_lstCachePage[i];
			
			if(null == pageData)
			{
				continue;
			}
			
			if(!pageData.IsLoaded)
			{
				continue;
			}
			
			UIWardrobePageItem item = pageData.GetUIItemByID(Data.BagItem.ID);
			
			if(null != item)
			{
				return item;
			}
		}
		return null;
	}
	/// <summary>
	/// Calls UpdateEquiped on every item of every loaded page so their equipped markers follow the
	/// current selection.
	/// </summary>
	void UpdateTry()
	{
		for(int i = 0; i < m_lstCachePage.Count; i++)
		{
			UIWardrobeSmallPage pageData = m_lstCachePage[i];
			
			if(null == pageData)
			{
				continue;
			}
			
			if(!pageData.IsLoaded)
			{
				continue;
			}
			
			List<WardrobeItemBase> lstItemItemList = pageData.ItemList;
			if(null != lstItemItemList)
			{
				for(int j = 0; j < lstItemItemList.Count; j++)
				{
					if(null == lstItemItemList[j])
					{
						continue;
					}
					
					lstItemItemList[j].UpdateEquiped();
				}
			}
		}
	}
	/// <summary>
	/// Always collapses the previous selection, even when the same item is picked again, then
	/// expands the VIP item found for the selected ID. m_LastSelectMallItem becomes null when no
	/// loaded item matches.
	/// </summary>
	void UpdateVipSelect( object obj )
	{
		VipWardrobeItem item = null;
		if(Wardrobe.Instance.SelectVipItem != null &&
			Wardrobe.Instance.SelectVipItem.Item != null)
			item = GetVipItemFromLoaded(Wardrobe.Instance.SelectVipItem.Item.ItemId);
		
		HideLastSelectMallItem();
		
		UpdateTry();
		
		if(null == m_lstCachePage)
		{
			return;
		}
		
		if(null != item)
		{
			item.ShowDetail(true);
		}
		
		m_LastSelectMallItem = item;
	}
	void UpdateSelect( object obj )
	{
		if(Wardrobe.Instance.IsVipWardrobe)
			UpdateVipSelect(obj);
		else
		{
			UIWardrobePageItem item = GetItemFromLoaded(Wardrobe.Instance.SelectItem);
			
			// The previous item stays expanded when the same item is still selected, and collapses
			// only when the selection changed or was cleared.
			if(item != m_LastSelectMallItem || Wardrobe.Instance.SelectItem == null)
			{
				HideLastSelectMallItem();
			}
			
			UpdateTry();
			
			if(null == m_lstCachePage)
			{
				return;
			}
			
			if(null == Wardrobe.Instance.SelectItem)
			{
				return;
			}
			
			// When the selected item is on no loaded page, m_LastSelectMallItem keeps its old
			// reference.
			if(null == item)
			{
				return;
			}
			
			item.ShowDetail(true);
			
			m_LastSelectMallItem = item;
		}
	}
	#endregion
	
	#region 网格相关
	void ShowLoading(object obj)
	{
	}
	
	/// <summary>
	/// Unlike the per-page unloading in UpdateGrid and the Load methods, which use Clear(false),
	/// this calls Clear(true) on every page and then empties the list.
	/// </summary>
	void ClearGrid()
	{
		if(null == m_lstCachePage)
		{
			return;
		}
		
		foreach(UIWardrobeSmallPage iter in m_lstCachePage)
		{
			if(null == iter)
			{
				continue;
			}
			
			iter.Clear(true);
		}
		m_lstCachePage.Clear();
	}
	
	
	
	/// <summary>
	/// Builds one empty page shell per page counted by Wardrobe, cloned from ItemPage under the
	/// outer grid; LoadSmallPage adds the items later. With zero pages the page label is emptied.
	/// </summary>
	void InitNormalGrid(int nCurrPage)
	{
		if(Wardrobe.Instance.TotalSmallPageCount == 0)
		{
			if(null != m_PageInfoLabel)
			{
				m_PageInfoLabel.text = string.Empty;
			}
		}
		
		int nTotalPage = Wardrobe.Instance.TotalSmallPageCount;
		for(int i = 0; i < nTotalPage; i++)
		{
			UIWardrobeSmallPage pageData = new UIWardrobeSmallPage();
			
			pageData.CreateSmallPage(m_objSmallPageCopy, m_objUIGridItemParent, m_objUIMallItem, m_strUIRoot + "/Main/ItemSlot/Pannel/Grid", i);
			
			m_lstCachePage.Add(pageData);
		}
	}
	
	/// <summary>
	/// Page count comes from RedDiamondRight's total size at six items per page; the shells are
	/// built the same way as in InitNormalGrid.
	/// </summary>
	void InitVipGrid(int nCurrPage)
	{
		int nDataCount = RedDiamondRight.Instance.GetTotalSize();
		int nTotalPage = CommonHeader.CalcShowPage(nDataCount, 6);
		
		if(nTotalPage == 0)
		{
			if(null != m_PageInfoLabel)
			{
				m_PageInfoLabel.text = string.Empty;
			}
		}
		
		for(int i = 0; i < nTotalPage; i++)
		{
			UIWardrobeSmallPage pageData = new UIWardrobeSmallPage();
			
			pageData.CreateSmallPage(m_objSmallPageCopy, m_objUIGridItemParent, m_objUIMallItem, m_strUIRoot + "/Main/ItemSlot/Pannel/Grid", i);
			
			m_lstCachePage.Add(pageData);
		}
	}
	
	/// <summary>
	/// obj is the requested page index. It collapses the selection and rebuilds the shells; an
	/// out-of-range index falls back to 0, so 7 with 5 pages becomes 0. Page 0 also queues
	/// ResetGridPos, and then UpdateGrid is queued to load the pages around it.
	/// </summary>
	void InitGrid(object obj)
	{
		if(null == obj)
		{
			return;
		}
		
		int nCurrPage = (int)obj; 
		
		HideLastSelectMallItem();
		ClearGrid();
		
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			InitVipGrid(nCurrPage);
		}
		else
		{
			InitNormalGrid(nCurrPage);
		}

		if(null != m_SmallPageGrid)
		{
			m_SmallPageGrid.Reposition();
		}
		
		if(nCurrPage < 0 || nCurrPage >= m_lstCachePage.Count)
		{
			nCurrPage = 0;
		}
		
		if(nCurrPage == 0)
		{
			EventMgr.Instance.PushEvent(EEventType.Wardrobe_ResetGridPos, null);
		}
		
		EventMgr.Instance.PushEvent(EEventType.Wardrobe_UpdateGrid, nCurrPage);
	}
	
	/// <summary>
	/// Centres the outer grid on page nIndex through UICenterOnChild.
	/// </summary>
	void MoveGrid(object obj)
	{
		if(null == obj)
		{
			return;
		}
		
		int nIndex = (int)obj;
		
		if(null != m_UICenterChild)
		{
			m_UICenterChild.MoveIndex(nIndex);
		}
	}
	
	/// <summary>
	/// Centres the outer grid on the first page.
	/// </summary>
	void ResetGridPos(object obj)
	{
		if(null != m_UICenterChild)
		{
			m_UICenterChild.MoveIndex(0);
		}
	}
	
	/// <summary>
	/// Clears the page and refills it with RedDiamondRight's items for page nIndex, six per page.
	/// When no items come back, the page stays cleared and is not marked loaded.
	/// </summary>
	void LoadVipSmallPage(int nIndex)
	{
		if(null == m_lstCachePage || nIndex < 0 || nIndex >= m_lstCachePage.Count)
		{
			return;
		}
		
		UIWardrobeSmallPage pageData = m_lstCachePage[nIndex];
		
		if(null != pageData)
		{
			pageData.Clear(false);
		}
		
		List<RedDiamondRight.RedDiamondWardtobeItem> lstItem = RedDiamondRight.Instance.GetItems(nIndex, 6);
		if(null == lstItem || lstItem.Count <= 0)
		{
			return;
		}
		
		GameObject smallPage = pageData.ObjSmallPage;
		
		for(int i = 0; i < lstItem.Count; i++)
		{
			GameObject objInstance = GameObject.Instantiate(m_objUIMallItem) as GameObject;
			if(null == objInstance)
			{
				continue;
			}
			objInstance.SetActive(true);

			objInstance.transform.parent = smallPage.transform.GetChild(0);
			objInstance.transform.localScale = Vector3.one;
			objInstance.transform.localPosition = Vector3.zero;
			// Zero-padded names such as Item0000 form part of the full scene path that the item's
			// Init receives.
			objInstance.name = "Item" + i.ToString().PadLeft(4, '0');

			// Add UI GameObject
			VipWardrobeItem item = new VipWardrobeItem();
			// The last argument is true for items from index 3 on.
			item.Init(objInstance, lstItem[i], m_strUIRoot + "/Main/ItemSlot/Pannel/Grid/" + smallPage.name + "/Grid/" + objInstance.name, i >= 3);
			pageData.ItemList.Add(item);
		}
		
		// The page is marked loaded only after all its items are added; lookups skip it until
		// then.
		pageData.IsLoaded = true;
		
		// The page's first child holds its item grid; repositionNow makes that grid lay out the
		// new items.
		UIGrid gird = smallPage.transform.GetChild(0).gameObject.GetComponent<UIGrid>();
		if(null != gird)
		{
			gird.repositionNow = true;
		}
	}
	
	/// <summary>
	/// Same steps as LoadVipSmallPage, with items from Wardrobe.GetSmallPageData; missing data or a
	/// missing page object leaves the page cleared and not loaded.
	/// </summary>
	void LoadSmallPage(int nIndex)
	{
		if(null == m_lstCachePage || nIndex < 0 || nIndex >= m_lstCachePage.Count)
		{
			return;
		}
		
		UIWardrobeSmallPage pageData = m_lstCachePage[nIndex];
		
		if(null != pageData)
		{
			pageData.Clear(false);
		}
		
		WardrobeSmallPageData wardrobeSmllPageData = Wardrobe.Instance.GetSmallPageData(nIndex);
		if(null == wardrobeSmllPageData || null == wardrobeSmllPageData.ItemList || null == pageData.ObjSmallPage)
		{
			return;
		}
		
		//处理一页。
		GameObject smallPage = pageData.ObjSmallPage;
		
		for(int i = 0; i < wardrobeSmllPageData.ItemList.Count; i++)
		{
			//加载图片
			GameObject objInstance = GameObject.Instantiate(m_objUIMallItem) as GameObject;
			if(null == objInstance)
			{
				continue;
			}
			objInstance.SetActive(true);

			objInstance.transform.parent = smallPage.transform.GetChild(0);
			objInstance.transform.localScale = Vector3.one;
			objInstance.transform.localPosition = Vector3.zero;
			objInstance.name = "Item" + i.ToString().PadLeft(4, '0');
			
			// Add UI GameObject
			UIWardrobePageItem item = new UIWardrobePageItem();
			item.Init(objInstance, wardrobeSmllPageData.ItemList[i], m_strUIRoot + "/Main/ItemSlot/Pannel/Grid/" + smallPage.name + "/Grid/" + objInstance.name, i >= 3);
			pageData.ItemList.Add(item);
		}
		
		pageData.IsLoaded = true;
		
		UIGrid gird = smallPage.transform.GetChild(0).gameObject.GetComponent<UIGrid>();
		if(null != gird)
		{
			gird.repositionNow = true;
		}
	}
	
	/// <summary>
	/// Marks the current page and at most one after it as not loaded, so the next UpdateGrid
	/// reloads them; an out-of-range index changes nothing.
	/// </summary>
	void ResetGridStateCurrPageBehind(object obj)
	{
		if(null == obj || null == m_lstCachePage)
		{
			return;
		}
		
		int nCurrPage = (int)obj;
		
		if(nCurrPage < 0 || nCurrPage >= m_lstCachePage.Count)
		{
			return;
		}
		
		//设置当前页后面几页的状态为未加载。
		for(int i = nCurrPage; i < m_lstCachePage.Count && i < nCurrPage + 2; i++)
		{
			m_lstCachePage[i].IsLoaded = false;
		}
	}
	
	/// <summary>
	/// Keeps a window of pages within two of the current one. With 10 pages and current page 5,
	/// pages 3 to 7 are loaded if they are not already, and pages 0 to 2 and 8 to 9 are cleared.
	/// The page label is updated through FireEvent first.
	/// </summary>
	void UpdateGrid(object obj)
	{
		if(null == obj || null == m_lstCachePage)
		{
			return;
		}

		// Runs before the loading loop, so its UI updates reach only the pages that are already
		// loaded.
		CheckItemValidTime();
		
		int nCurrPage = (int)obj;
		
		//设置当前页面指示
		EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdatePageInfo, nCurrPage);
		
		for(int i = 0; i < m_lstCachePage.Count; i++)
		{
			if(null == m_lstCachePage[i])
			{
				continue;
			}
			
			if(i < nCurrPage - 2 || i > nCurrPage + 2)
			{
				m_lstCachePage[i].Clear(false);
				continue;
			}
			
			if(!m_lstCachePage[i].IsLoaded)
			{
				if(Wardrobe.Instance.IsVipWardrobe)
				{
					LoadVipSmallPage(i);
				}
				else
				{
					LoadSmallPage(i);
				}
			}
		}
	}
	
	/// <summary>
	/// obj must be a boxed long bag item ID; the VIP wardrobe is ignored, and only a loaded item's
	/// count is refreshed.
	/// </summary>
	private void UpdateItemCount(object obj)
	{
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			return;
		}
		if(null == obj)
		{
			return;
		}
		
		long id = (long)obj;
		
		UIWardrobePageItem item = GetItemFromLoaded(id);
		if(null != item)
		{
			item.UpdateCount();
		}
	}
	
	/// <summary>
	/// obj is the number of newly unlocked slots, and GetFirstLockIndex is read as the first slot
	/// still locked. The slots just below it lose their lock icon: with the first locked slot at 10
	/// and 3 unlocked, slots 7, 8 and 9. Counts of zero or less are ignored, and slots on unloaded
	/// pages are skipped.
	/// </summary>
	private void UpdateLockIcon(object obj)
	{
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			return;
		}
		int nUnlockCount = (int)obj;
		if(nUnlockCount <= 0)
		{
			return;
		}
		
		if(Wardrobe.Instance.IsVipWardrobe)
		{
			return;
		}
		
		int nFirstIndex = Wardrobe.Instance.GetFirstLockIndex();
		
		nFirstIndex -= nUnlockCount;
		for(int i = 0; i < nUnlockCount; i++)
		{
			UIWardrobePageItem item = GetItemFromLoaded(nFirstIndex + i);
			
			if(null != item)
			{
				item.ShowLock(false);
			}
		}
	}
	#endregion
	
	/// <summary>
	/// Static entry point for download progress: it finds the wardrobe UI instance and forwards the
	/// progress only while that screen is shown.
	/// </summary>
	public static void AssetDownloadProgress( string szName, float fProgress, bool bBeginDown )
	{
		GUIWardrobeNew curUI = GlobalScriptInstanceMgr.Instance._DynamicUI.WardrobeNewMainUI;
		if( null == curUI || !curUI.IsShow() )
		{
			return;
		}

		curUI.UpdateMallItemLoadedProgress( szName, fProgress );
	}
	
	/// <summary>
	/// Passes the asset name and progress to every loaded page.
	/// </summary>
	public void UpdateMallItemLoadedProgress( string strName, float fProgress )
	{
		for ( int i = 0; i < m_lstCachePage.Count; ++i )
		{
			UIWardrobeSmallPage pageData = m_lstCachePage[i];
			if( null == pageData )
			{
				continue;
			}
			
			if( !pageData.IsLoaded )
			{
				continue;
			}
			
			pageData.UpdateItemDownloadProgress( strName, fProgress );
		}
	}
	
#region 控件变量

	private GameObject m_objItemDetail;
	private UIGrid m_MallItemCategoryLv3Grid;
	private GameObject m_objUIMallItem;
	private GameObject m_objUIGridItemParent;
	private UICenterOnChild m_UICenterChild;
	private PlayerRotationSliderEvent m_RotaScript;
	private GameObject m_objPlayerParent;
	private GameObject m_objSmallPageCopy;
	private UIGrid m_SmallPageGrid;


	private GameObject m_objFar;
	/// <summary>
	/// Item whose detail is expanded; HideLastSelectMallItem collapses it and OnDestroyUI clears
	/// it.
	/// </summary>
	private WardrobeItemBase m_LastSelectMallItem = null;
	private GameObject m_objLv3Parent;
	private GameObject m_objFarLv3;
	private bool m_bShowStype = false;
	/// <summary>
	/// Transform saved by UpdateWardrobePlayer(true) and put back by UpdateWardrobePlayer(false).
	/// </summary>
	private Vector3 m_OldPos;
	private Vector3 m_OldScale;
	private Quaternion m_OldRota;
	private Transform m_OldTrans;
	private Vector3 m_DetailUpShowPos;
	private Vector3 m_DetailDownShowPos;
	private UILabel m_PageInfoLabel;
	private GameObject m_objLoadAssetGroup;
	private UILabel m_LoadAssetLabel;
	GameObject[]m_MallItemCategoryLv3Item = new GameObject[(int)EWardrobeSuitType.End];
	/// <summary>
	/// Whether Update drives the loading overlay.
	/// </summary>
	private bool m_bVisableLoadAsset = false;
	/// <summary>
	/// Time the overlay was shown; 0 means no timeout is running.
	/// </summary>
	private float m_fVisableLoadAssetTimeOut = 0f;

	UISprite[] m_Lv2Sprite = new UISprite[(int)EWardrobeItemType.Count];
	UISprite[] m_Lv3Sprite = new UISprite[(int)EWardrobeSuitType.End];
	
	private GameObject m_objSelectLv2Pos;
	
	private GameObject m_objSelectLv2Parent;
	private GameObject m_objLv2Group;
	/// <summary>
	/// Clone of the selected Lv2 button; while it is set, UpdateLv2 does nothing until
	/// ReturnFormLv2 destroys it.
	/// </summary>
	private GameObject m_objLv2TpyeClone;
	private GameObject m_ojReturn;
	
	string[] m_strStyle = new string[]{
		"AllFont",
		"CosPlay",
		"Stage",
		"Rihan",
		"Oumei",
	};
	
	UISlicedSprite[] m_Lv3BackSprite = new UISlicedSprite[(int)EWardrobeSuitType.End];
	
	/// <summary>
	/// Seconds before the loading overlay closes by itself; OnInitMainUI may replace it with the
	/// configured value.
	/// </summary>
	float AVATAR_TIME_OUT  = 7f;
	
	/// <summary>
	/// Indexed by EWardrobeItemType and EWardrobeSuitType; entries whose objects are not found stay
	/// null and are skipped.
	/// </summary>
	GameObject[] m_Lv2Group = new GameObject[(int)EWardrobeItemType.Count];
	GameObject[] m_Lv3Group = new GameObject[(int)EWardrobeSuitType.End];
	UISprite[] m_Lv3Back = new UISprite[(int)EWardrobeSuitType.End];
	
	GameObject m_MaleRota; 
	GameObject m_FemalRoto;
	
	GameObject m_NormalTop;
	GameObject m_vipTop;
	
	/// <summary>
	/// One shell per page, with the list index equal to the page index; only pages inside
	/// UpdateGrid's window hold items.
	/// </summary>
	private List<UIWardrobeSmallPage> m_lstCachePage = new List<UIWardrobeSmallPage>();
#endregion
}
