/*
 * Client state and message handling for wishes, kept in a singleton created on first access. It
 * records whose wishes are shown, caches that character's realized and unrealized wishes in two
 * lists, and tracks which wish is being achieved or offered to a friend for help. UI calls send
 * query, make, delete, invite and achieve messages over the network. The Recv methods update the
 * lists and fire events such as Wishing_UpdateWishingList for the panels. Per-page query flags let
 * a page switch reuse cached data, and the cache is cleared when another character is shown or the
 * UI closes.
 */
using UnityEngine;
using System.Collections.Generic;

public class WishingSystem
{
	/// <summary>
	/// Zero until OpenWishingUI first sets it; compared against incoming card and wish replies so
	/// that replies for other characters are dropped.
	/// </summary>
	long currShowCharId;
    ZenmeTec.BusinessCardInfo currBusinessCardInfo; 

    public enum EWishUIPage
    {
        Realized = 0,
        UnRealized = 1,
    }
    EWishUIPage currPage = EWishUIPage.UnRealized;
    /// <summary>
    /// Set only when a reply actually holds a wish of that kind, so an empty reply leaves the flag
    /// false and the next visit to that page queries again.
    /// </summary>
    bool isQueryRealized = false;
    bool isQueryUnRealized = false;

    List<ZenmeTec.Wish> listRealizedWishing = new List<ZenmeTec.Wish>();
    List<ZenmeTec.Wish> listUnRealizedWishing = new List<ZenmeTec.Wish>();

    /// <summary>
    /// A nonzero value means the achieve popup should open for this wish once the shown character's
    /// wishes have arrived.
    /// </summary>
    long achieveWishId = 0;
    /// <summary>
    /// Remembered while the friend list is open; InviteAchieveWishing sends it with the chosen
    /// friend.
    /// </summary>
    long inviteAchieveWishId = 0;
    ZenmeTec.Wish achieveWish;
    
    #region interface
	private WishingSystem()
	{
		// Runs once, on first access to Instance, so card replies reach this single object from
		// then on.
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, OnRecvBusinessCardInfo);
	}

    private static WishingSystem mInstance = null;
    public static WishingSystem Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new WishingSystem();
            }
            return mInstance;
        }
    }

	~WishingSystem()
	{
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, OnRecvBusinessCardInfo);
	}

	public long CurrShowCharId
	{
		get { return currShowCharId; }
	}

    public bool isSelf
    {
        // True when the shown character is the local player; several calls use this to gate
        // owner-only actions.
        get { return currShowCharId == selfCharId; }
    }

	public ZenmeTec.BusinessCardInfo CurrBusinessCardInfo
	{
		get { return currBusinessCardInfo; }
	}

    public int UnRealizedWishCount
    {
        get { return listUnRealizedWishing.Count; }
    }

    public long RealizedWishCount
    {
        get { return listRealizedWishing.Count; }
    }

    public long AchieveWishId
    {
        get { return achieveWishId; }
    }

    public ZenmeTec.Wish AchieveWish
    {
        get { return achieveWish; }
    }

    public long InviteAchieveWishId
    {
        get { return inviteAchieveWishId; }
    }

	/// <summary>
	/// Clears only the wish cache; the shown character id, card info and achieve state stay as they
	/// are.
	/// </summary>
	void ClearWishingData()
	{
		isQueryRealized = false;
		isQueryUnRealized = false;
        listRealizedWishing.Clear();
		listUnRealizedWishing.Clear();
	}
    #endregion

    #region ShowWishingUI
    public void OpenWishingUI(long charId)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }
        OpenWishingUI(charId, EWishUIPage.UnRealized);
    }

    public void OpenWishingUI(long charId, EWishUIPage page)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }
        // Showing the same character again keeps the cache, so a page already loaded is shown
        // without a new query.
        if (currShowCharId != charId)
        {
            ClearWishingData();

            currShowCharId = charId;
        }

        ChangeWishingUIPage(page);

        // The UI is created only if it is not already active; an open UI is updated through the
        // events that ChangeWishingUIPage fires.
        if (!isWishingUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.WishingUI, GUIBase.EUIShowType.PopMain);
        }
    }

    public void ChangeWishingUIPage(EWishUIPage page)
    {
        currPage = page;

		// The first visit to the Realized page sends a query; after a reply with at least one
		// realized wish sets the flag, later visits refresh from the cached list.
		if (EWishUIPage.Realized == page && isQueryRealized)
		{
            RefreshWishingList(true);
            return;
        }

		if (EWishUIPage.UnRealized == page && isQueryUnRealized)
		{
			RefreshWishingList(false);
			return;
		}

        QueryWishingAndPlayerInfo(currShowCharId, page);
    }

    void QueryWishingAndPlayerInfo(long charId, EWishUIPage page)
    {
		// Reuses the card manager's current card when it belongs to the shown character; otherwise
		// the reply comes back through the BusinessCardInfo event to OnRecvBusinessCardInfo.
		ZenmeTec.BusinessCardInfo cardInfo = BusinessCardMgr.Instance.CurrBusinessCardInfo;
		if (null != cardInfo && cardInfo.CharId == currShowCharId)
		{
            OnRecvBusinessCardInfo(cardInfo);
		}
		else
		{
			BusinessCardMgr.Instance.QueryBusinessCardInfo(charId);
		}

        QueryWishingMsg(charId, page);
    }

    public void CloseWishingUI()
    {
        ClearWishingData();

        if (isWishingUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.WishingUI);
        }
    }

    public void OnWishingUIInit()
    {
        // The UI starts on the unrealized list, which is still empty if the query reply has not
        // arrived; the reply refreshes it later.
        RefreshWishingList(false);
    }

    public void RefreshWishingList(bool realized)
    {
        // The first event selects the tab, and the second passes the cached list itself rather
        // than a copy.
        EventMgr.Instance.FireEvent(EEventType.Wishing_ShowWishTypeRealized, realized);
        EventMgr.Instance.FireEvent(EEventType.Wishing_UpdateWishingList,
                                    realized ? listRealizedWishing : listUnRealizedWishing);
    }

    #endregion

    #region ShowAchieveWishingUI

    public void ShowInviteAchieveWishingUI(long wishId)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }
        inviteAchieveWishId = wishId;
        FriendLogicMain.Instance.ShowFriendListUI(EFriendListUsage.Wishing);
    }

    public void ShowAchieveWishingUI(long charId, long wishId)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }
        if (charId <= 0 || wishId <= 0)
        {
            return;
        }

        // Stored before opening so that RecvQueryWishingMsg can open the achieve popup once this
        // character's wishes arrive.
        achieveWishId = wishId;
        OpenWishingUI(charId);
    }
    
    public void OnShowAchieveWishingUI(long wishId)
    {
        // Only an unrealized wish can be achieved; an unknown id clears the pending id and shows
        // nothing.
        ZenmeTec.Wish wishInfo = GetUnRealizedWish(wishId);
        if (null == wishInfo)
        {
            achieveWishId = 0;
            return;
        }
        
        achieveWishId = wishId;
        achieveWish = wishInfo;
        
        if (!isAchieveWishingUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.AchieveWishingUI, GUIBase.EUIShowType.PopChild);
        }
    }
    
    public void CloseAchieveWishingUI()
    {
        achieveWishId = 0;
        achieveWish = null;
        
        if (isAchieveWishingUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.AchieveWishingUI);
        }
    }
    
    public void OnAchieveWishingUIInit()
    {
        if (null != CurrBusinessCardInfo)
        {
            EventMgr.Instance.FireEvent(EEventType.Wishing_PlayerInfo, CurrBusinessCardInfo);
        }
        // achieveWish must already be set, which OnShowAchieveWishingUI does before creating this
        // popup.
        EventMgr.Instance.FireEvent(EEventType.Wishing_UpdateAchieveWishItemList, achieveWish.Items);
    }
    #endregion

    #region BusinessCardInfo
    public void OnRecvBusinessCardInfo(object param)
    {
		ZenmeTec.BusinessCardInfo RemoteMusicCardInfo = (ZenmeTec.BusinessCardInfo)param;
		if (null == RemoteMusicCardInfo)
			return;

        // Card replies for any character other than the one shown are ignored.
        if (RemoteMusicCardInfo.CharId != CurrShowCharId)
            return;

        currBusinessCardInfo = RemoteMusicCardInfo;

		EventMgr.Instance.FireEvent(EEventType.Wishing_PlayerInfo, CurrBusinessCardInfo);
    }
    #endregion

    #region Query

    public void QueryWishingMsg(long charId, EWishUIPage page)
    {
        ZenmeTec.CSQueryWishMsg queryWishingMsg = new ZenmeTec.CSQueryWishMsg();
        queryWishingMsg.CharId = charId;
        queryWishingMsg.StartIndex = 0;
        // Asks for the first 300 wishes of one type: MAKED for the unrealized page, OVERED for the
        // realized one.
        queryWishingMsg.Size = 300;
        queryWishingMsg.Type = (page == EWishUIPage.UnRealized) ? ZenmeTec.WishType.MAKED : ZenmeTec.WishType.OVERED;
        clientNetwork.StartSendMsg(queryWishingMsg);
    }

    public void RecvQueryWishingMsg(ZenmeTec.SCWishListMsg msg)
    {
        if (null == msg)
            return;

		// Donate-type lists come in the same message and are passed to PresentSystem instead of
		// being cached here.
		if (msg.Type == ZenmeTec.WishType.DONATE)
		{
			PresentSystem.Instance.RecvMyDonateDetailMsg(msg);
			return;
		}

        // A reply for a character who is no longer shown is dropped.
        if (msg.CharId != currShowCharId)
        {
            return;
        }
        if (null != msg.Wishes && msg.Wishes.Count > 0)
        {
            foreach(ZenmeTec.Wish wish in msg.Wishes)
            {
                if (wish.isOver)
                {
                    isQueryRealized = true;
                }
                else
                {
                    isQueryUnRealized = true;
                }

                // AddWish skips ids already cached, so a repeated reply adds no duplicates.
                AddWish(wish);
            }
        }
        
        if (isWishingUIActive)
        {
            RefreshWishingList(currPage == EWishUIPage.Realized);
        }
        
        // Completes a request from ShowAchieveWishingUI that was waiting for this character's
        // wishes.
        if (achieveWishId != 0)
        {
            OnShowAchieveWishingUI(achieveWishId);
        }
    }
    #endregion

    #region Make

    public void MakeWish(List<ShoppingCartItem> listWishItem)
    {
        ZenmeTec.CSMakeWishMsg makeWishMsg = new ZenmeTec.CSMakeWishMsg();
        makeWishMsg.Items = new List<ZenmeTec.BuyItemInfo>();
        foreach(ShoppingCartItem wishInfo in listWishItem)
        {
            ZenmeTec.BuyItemInfo wishItemInfo = new ZenmeTec.BuyItemInfo();
            wishItemInfo.ItemId = wishInfo.MallItem.ItemId;
            // Every item in the message gets the cart's single BuyTime as its validity type.
            wishItemInfo.ValidTimeType = (byte)ShoppingCart.Instance.BuyTime;
            wishItemInfo.Count = wishInfo.Count;
            
            makeWishMsg.Items.Add(wishItemInfo);
        }
        
        clientNetwork.StartSendMsg(makeWishMsg);
    }

    public void RecvMakeWishMsg(ZenmeTec.SCMakeWishOkMsg msg)
    {
        ShoppingCart.Instance.CloseMenu();

        // The new wish is cached only while the player's own wishes are shown. Otherwise
        // OpenWishingUI(selfCharId) switches to them, clears the cache and queries again, which
        // fetches it from the server.
        if (isSelf)
        {
            AddWish(msg.Wish);
        }
        
        if (isWishingUIActive && isSelf)
        {
            EventMgr.Instance.FireEvent(EEventType.Wishing_UpdateWishingList, listUnRealizedWishing);
        }
        else
        {
            OpenWishingUI(selfCharId);
        }
    }
    #endregion

    #region Del
    public void DelWishing(long wishId)
    {
        // Only wishes on the local player's own list can be deleted.
        if (currShowCharId != selfCharId)
            return;
        
        ZenmeTec.CSDelWishMsg delWishMsg = new ZenmeTec.CSDelWishMsg();
        delWishMsg.WishId = wishId;
        clientNetwork.StartSendMsg(delWishMsg);
    }

    public void RecvDelWishingMsg(ZenmeTec.SCDelWishOkMsg msg)
    {
        // DelWish finds the wish in whichever list holds it and refreshes that list.
        DelWish(msg.WishId);
    }

    #endregion

    #region Achieve

    public void InviteAchieveWishing(long charId, string charName)
    {
        // A player cannot invite themselves, and the id sent is the one stored by
        // ShowInviteAchieveWishingUI.
        if (charId == selfCharId)
            return;

        ZenmeTec.CSRequestHelpWishMsg inviteAchieveWish = new ZenmeTec.CSRequestHelpWishMsg();
        inviteAchieveWish.CharId = charId;
        inviteAchieveWish.WishId = inviteAchieveWishId;
        inviteAchieveWish.CharName = charName;
        clientNetwork.StartSendMsg(inviteAchieveWish);
    }

    public void AchieveWishing(long charId, long wishId)
    {
        if (charId == selfCharId)
            return;
        
        ZenmeTec.CSOverWishMsg achieveWish = new ZenmeTec.CSOverWishMsg();
        achieveWish.CharId = charId;
        achieveWish.WishId = wishId;
        clientNetwork.StartSendMsg(achieveWish);
    }

    public void RecvAchieveWishing(ZenmeTec.SCOverWishOkMsg msg)
    {
        // The wish moves to the realized list with the local player as its fulfiller and the
        // current time as its realized time.
        RealizeWish(msg.WishId);
        EventMgr.Instance.FireEvent(EEventType.Wishing_WishingAchieved, msg.WishId);

        MessageTxt msgTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.YOU_HELP_OTHER_REALIZE_WISH);
        if (null != msgTxt)
        {
            string szMsgTxt = msgTxt.SzMessage;
            // The tip names the shown character from the current card info, so that card must have
            // arrived before this reply.
            szMsgTxt = StringFormat.Format(szMsgTxt, CurrBusinessCardInfo.Name);
            MessageBox.Instance.CreateTipBox(szMsgTxt, msgTxt);
        }
    }
    #endregion

    #region properties

    ClientNetwork clientNetwork
    {
        get { return GlobalScriptInstanceMgr.Instance._NetWork; }
    }

    bool isWishingUIActive
    {
        get
        {
			DynamicUI dUI = GlobalScriptInstanceMgr.Instance._DynamicUI; 
            // The UI counts as active only when it exists and IsActive reports true.
            return null != dUI.WishingUI && dUI.WishingUI.IsActive();
        }
    }

    bool isAchieveWishingUIActive
    {
        get
        {
            GUIAchieveWishing guiUI = GlobalScriptInstanceMgr.Instance._DynamicUI.AchieveWishingUI;
            return null != guiUI && guiUI.IsActive();
        }
    }

    ZenmeTec.Wish GetRealizedWish(long wishId)
    {
        foreach (ZenmeTec.Wish wish in listRealizedWishing)
        {
            if (wish.WishId == wishId)
            {
                return wish;
            }
        }

        return null;
    }

    ZenmeTec.Wish GetUnRealizedWish(long wishId)
    {
        foreach (ZenmeTec.Wish wish in listUnRealizedWishing)
        {
            if (wish.WishId == wishId)
            {
                return wish;
            }
        }

        return null;
    }

    void RealizeWish(long wishId)
    {
        ZenmeTec.Wish wish = GetUnRealizedWish(wishId);
        if (null == wish)
            return;
        
        ZenmeTec.BusinessCardInfo selfData = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;
        wish.OverCharId = selfData.CharId;
        wish.OverCharName = selfData.Name;
        wish.OverHeadIconId = selfData.HeadIconId;
        wish.OverSex = selfData.Sex;
        wish.OverTime = MathUtility.GetTimeStamp();
        
        listUnRealizedWishing.Remove(wish);
        listRealizedWishing.Add(wish);
        
        // Only the unrealized list is fired, so after an achieve the list panel shows the open
        // wishes whichever tab is selected.
        EventMgr.Instance.FireEvent(EEventType.Wishing_UpdateWishingList, listUnRealizedWishing);
    }

    /// <summary>
    /// Skips a wish whose id is already in its list, keeping the cached object.
    /// </summary>
    void AddWish(ZenmeTec.Wish wish)
    {        
        if (wish.isOver)
        {
            if (null == GetRealizedWish(wish.WishId))
            {
                listRealizedWishing.Add(wish);
            }
        }
        else
        {
            if (null == GetUnRealizedWish(wish.WishId))
            {
                listUnRealizedWishing.Add(wish);
            }
        }
    }

    void DelWish(long wishId)
    {
        // Checks the realized list first, then fires the event with the list the wish was removed
        // from.
        ZenmeTec.Wish wish = GetRealizedWish(wishId);
        if (null != wish)
        {
            listRealizedWishing.Remove(wish);
            EventMgr.Instance.FireEvent(EEventType.Wishing_UpdateWishingList,
                                        listRealizedWishing);
            return;
        }
        
        wish = GetUnRealizedWish(wishId);
        if (null != wish)
        {
            listUnRealizedWishing.Remove(wish);
            EventMgr.Instance.FireEvent(EEventType.Wishing_UpdateWishingList,
                                        listUnRealizedWishing);
        }
    }

    long selfCharId
    {
        get { return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId; }
    }

	#endregion
}
