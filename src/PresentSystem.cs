/*
 * Singleton that runs the gift screens. It loads paged lists of received gifts, per-receiver sent
 * totals and sent gift details from the server, sends gift requests, and plays the chat and
 * on-screen announcement when a gift message arrives. Query methods ask for the next batch,
 * starting at the current list length. The matching Recv method appends new entries, skipping
 * duplicate ids or merging totals, then calls UpdatePresentUIPage, which fires the events the UI
 * listens to. currShowCharId and currShowPage are shared by the query and receive paths, and
 * ClearData resets them when a screen closes.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;
using UnityEngine;

/// <summary>
/// 担任赠送界面的动作处理
/// </summary>
public class PresentSystem
{
    #region 内部类型

    /// <summary>
    /// 特效延迟后, 恢复音效延迟
    /// </summary>
    class SounDownDelay : BaseLoadParam
    {
        /// <summary>
        /// Milliseconds that pass before RestoreSoundVol is pushed to raise the music back.
        /// </summary>
        private int timeMS;//时长
        /// <summary>
        /// Fraction of the configured music volume to drop to, for example 0.6 for a gift sound
        /// ratio of 60.
        /// </summary>
        private float soundRatio; //音效比例
        /// <summary>
        /// Sound id that was current before this one was requested; 0 means none.
        /// </summary>
        private int lastPlaySoundId; //最近一次播放的音效ID

        /// <summary>
        /// PlaySound builds this with the previous lastPlaySoundId, before it overwrites that field
        /// with the new sound.
        /// </summary>
        public SounDownDelay(float ratio, int ms, int lastSoundId)
        {
            this.timeMS = ms;
            this.soundRatio = ratio;
            this.lastPlaySoundId = lastSoundId;
        }

        public override void Handle()
        {   //延迟播放的赠送音效ID
            // Stops the gift sound that was playing before the new one, so two gift sounds don't
            // overlap.
            if (this.lastPlaySoundId != 0)
            {
                SoundTools.StopSound((SOUND_ID)this.lastPlaySoundId);
            }

            // Tweens from full to lowered volume over 0.2 s. With MusicVolume 0.8 and ratio 0.5
            // this goes 0.8 to 0.4.
            SoundTools.TweenMusicVol(SysSettingsLogic.Instance.SysSettingData.MusicVolume,
                SysSettingsLogic.Instance.SysSettingData.MusicVolume * this.soundRatio, 0.2f);

            // Pending restores are removed before a fresh one is pushed. Back-to-back gifts then
            // restart the timeMS countdown instead of stacking restores. The ratio goes in as the
            // event parameter, and RestoreSoundVol unboxes it as a float.
            EventMgr.Instance.PopTimeEvent(new HandleEvent(PresentSystem.RestoreSoundVol));

            EventMgr.Instance.PushTimeEvent(new HandleEvent(PresentSystem.RestoreSoundVol),
                this.soundRatio, this.timeMS);
        }
    }

    /// <summary>
    /// 接受赠送者的显示信息
    /// </summary>
    public class PresentReciverInfo
    {
        public long charId;                                            ///自己角色ID
        public String name;                                          ///赠送者角色名
        public byte sex;                                           ///赠送者性别
        public String headIconId;                                  ///头顶图标ID
        /// <summary>
        /// Stays null until ShowSendPresentUI stores the chosen mall item.
        /// </summary>
        public MallItem presentItem;
        /// <summary>
        /// SetPresentPlayerInfo replaces this list with the caller's list reference.
        /// </summary>
        public List<AvatarEquip> _avatarList = new List<AvatarEquip>();     //正在使用的装扮列表
        public List<AvatarInfo> VipAvatarList = new List<AvatarInfo>(); //VIP形象列表
    }
    #endregion

    #region 成员变量

    /// <summary>
    /// The three page sizes are re-read from the ini "Present" section on every ShowPresentUI, with
    /// 100 as the default.
    /// </summary>
    private int querySizeDonate = 100;                             //查询赠送信息的数量
    private int querySizePresent = 100;				//查询赠送详情的数量
    private int querySizePresentDetail = 100;				//查询赠送详情详细信息数量
    private int startIndexDonate = 0;									//查询赠送信息的起始位置
    private int startIndexPresent = 0;									//查询赠送赠送信息的起始位置
    private int startIndexPresentDetail = 0;								//查询赠送赠送详情详细信息的起始位置
    /// <summary>
    /// In-flight flag for the donate query only. RecvMyDonatesMsg and ClearData reset it.
    /// </summary>
    private bool isQueryingDonate = false;								//赠送信息查询是否等待回复

	private EPresentUIPage currShowPage = EPresentUIPage.Gift;
    /// <summary>
    /// Character whose lists are shown. Gift and donate detail replies for any other id leave the
    /// local lists untouched.
    /// </summary>
    private long currShowCharId = 0;

    private List<Wish> listMyGifts = new List<Wish>();                             //赞美列表
    private List<Donate> listMyDonates = new List<Donate>();	///我的赠送列表
    private List<Wish> listMyDonatesDetail = new List<Wish>();			//我的赠送详情

    /// <summary>
    /// Receiver waiting for a business card reply. OnBusinessCardInfo ignores cards for any other
    /// id, and 0 after CloseBeginSendPresentUI.
    /// </summary>
    private long mPresentReciverCharId = 0;
    private PresentReciverInfo mPresentReciverInfo = null;

    /// <summary>
    /// Both ids use 0 to mean nothing is playing, and StopPresentEffect resets them to 0.
    /// </summary>
    private int lastPlaySoundId = 0;
    private int lastPlayEffectUniqueId = 0;

    /// <summary>
    /// Message text from the latest gift effect message. PlayPresentEffect appends it to the chat
    /// notice.
    /// </summary>
    private String szGiftMessage;

    private float origSoundVol;
    private bool isSoundVolChange;
    #endregion

    #region 接口
    #region 消息构造函数部分
    /// <summary>
    /// Private constructor plus the static readonly instance means handlers are registered once,
    /// when the type is first used.
    /// </summary>
    private PresentSystem()
    {
        EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, new HandleEvent(OnBusinessCardInfo));
        EventMgr.Instance.RegisterEvent(EEventType.Present_ClosePresentEffect, new HandleEvent(OnClosePresentEffect));
    }
    private static readonly PresentSystem s_Instance = new PresentSystem();
    public static PresentSystem Instance
    {
        get
        {
            return s_Instance;
        }
    }

    ~PresentSystem()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo, new HandleEvent(OnBusinessCardInfo));
        EventMgr.Instance.UnRegisterEvent(EEventType.Present_ClosePresentEffect, new HandleEvent(OnClosePresentEffect));
    }
    
    #endregion 消息构建函数部分

    public List<Wish> myGiftList { get { return this.listMyGifts; } }
	public List<Donate> myDonateList { get { return this.listMyDonates; } }
	public List<Wish> myDonateDetailList { get { return this.listMyDonatesDetail; } }

	public long selfCharId { get { return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId; } }
	public EPresentUIPage CurrShowPage { get { return this.currShowPage; } }
	/// <summary>
	/// True when the open screen shows the local player's own data.
	/// </summary>
	public bool isSelf { get { return this.currShowCharId == selfCharId; } }
	public PresentReciverInfo presentReciverInfo { get { return this.mPresentReciverInfo; } }

	///判断是不是我的赠送信息
	public bool HaveDonate(long charId)
	{
		return null != GetMyDonate(charId);
	}

	public Wish GetGift(long wishId)
	{
		// Linear search that returns the first gift with this WishId, or null. RecvMyGiftsMsg uses
		// it to drop duplicates.
		foreach(Wish wish in this.myGiftList)
			if(wish.WishId == wishId)
				return wish;
		return null;
	}

	public Donate GetMyDonate(long charId)
	{
		// Matches on receiver CharId. Because AddDonate merges by CharId, there is at most one
		// entry per receiver.
		foreach(Donate donate in this.myDonateList)
			if(donate.CharId == charId)
				return donate;
		return null;
	}

	public Wish GetMyDonateDetail(long wishId)
	{
		// Returns the first detail with this WishId, or null. It is used to skip duplicate detail
		// replies.
		foreach(Wish wish in this.myDonateDetailList)
			if(wish.WishId == wishId)
				return wish;
		return null;
	}

    #region 打开关闭赠送信息界面函数
    /// <summary>
    /// 点击了自己的道具按钮
    /// </summary>
    /// <param name="charId">打开的玩家CharId</param>
    public void ShowPresentUI(long charId)
    {
        ShowPresentUI(charId, EPresentUIPage.Gift);
    }

    /// <summary>   打开赠送信息界面
    /// </summary>
    /// <param name="charId">打开的玩家CharId</param>
    /// <param name="defPage">默认页</param>
    public void ShowPresentUI(long charId, EPresentUIPage defPage)
    {
        // Page sizes are refreshed before the offline check, so they update even when the screen
        // doesn't open.
        IniReader iniReader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        this.querySizeDonate = iniReader.GetInt("Present", "QuerySizeDonate", 100);
        this.querySizePresent = iniReader.GetInt("Present", "QuerySizePresent", 100);
        this.querySizePresentDetail = iniReader.GetInt("Present", "QuerySizePresentDetail", 100);

        // In offline mode only a tip shows, and the shown character and page are left unchanged.
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }

        this.currShowCharId = charId;

        ChangeUIPage(defPage);
    }

    /// <summary>
    /// 显示赠送界面
    /// </summary>
    /// <param name="page">默认显示页</param>
    public void ChangeUIPage(EPresentUIPage page)
    {
        this.currShowPage = page;
        // Sends the query for the chosen page, then redraws at once from cached data; the reply
        // redraws again. Queries start at the list length, so with 100 gifts cached and size 100
        // the next request starts at 100.
        if (EPresentUIPage.Donate == page)
        {
			QueryMyDonatesMsg(currShowCharId);
        }
        else if (EPresentUIPage.Gift == page)
        {
			QueryMyGiftsMsg(currShowCharId);
        }
        else if (EPresentUIPage.DonateDetail == page)
        {
			QueryMyDonateDetailMsg(currShowCharId);
        }
        UpdatePresentUIPage();
    }

    /// <summary>
    /// 关闭赠送界面
    /// </summary>
    public void ClosePresentUI()
    {
        // Lists are cleared first, so the next opening pages from index 0 again.
        ClearData();

        if (isPresentUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.PresentUI);
        }
    }
    #endregion 打开关闭赠送信息界面函数

    public bool isPresentUIActive
    {
        get
        {
            DynamicUI duit = GlobalScriptInstanceMgr.Instance._DynamicUI;
            return null != duit.PresentUI && duit.PresentUI.IsActive();
        }
    }

    public void SetPresentPlayerInfo(long charId, string name, byte sex, string headIconId, List<AvatarEquip> avatarList, List<AvatarInfo> vipList)
    {
        // A fresh object is built each time, so presentItem starts null until ShowSendPresentUI
        // sets it.
        mPresentReciverInfo = new PresentReciverInfo();
        mPresentReciverInfo.charId = charId;
        mPresentReciverInfo.name = name;
        mPresentReciverInfo.sex = sex;
        mPresentReciverInfo.headIconId = headIconId;
        mPresentReciverInfo._avatarList = avatarList;
        mPresentReciverInfo.VipAvatarList = vipList;
    }

    public void ShowBeginSendPresentUI(long charId)
    {
        // First step of sending. It clears the receiver info so the check in the card overload
        // does not skip, then waits for the BusinessCardInfo event to reach OnBusinessCardInfo.
        mPresentReciverCharId = charId;
        mPresentReciverInfo = null;
        BusinessCardMgr.Instance.QueryBusinessCardInfo(charId);
    }

    public void ShowBeginSendPresentUI(BusinessCardInfo cardInfo)
    {
        // Skips a null card, or a card for a receiver already set up, so a repeated card event
        // does not reopen the mall.
        if (null == cardInfo || (null != mPresentReciverInfo && mPresentReciverInfo.charId == cardInfo.CharId)) return;

        Instance.ShowBeginSendPresentUI(cardInfo.CharId,
			cardInfo.Name,
            cardInfo.Sex,
            cardInfo.HeadIconId,
            AvatarEquip.CreateInstanceByList(cardInfo.AvatarList),
            cardInfo.VipAvatarList);
    }

    public void ShowBeginSendPresentUI(long charId, String name, byte sex, String headIconId, List<AvatarEquip> avatarList, List<AvatarInfo> vipList)
    {
        Instance.SetPresentPlayerInfo(charId, name, sex, headIconId, avatarList, vipList);
        // Hides every dynamic UI before opening the mall in donate mode. CloseBeginSendPresentUI
        // shows them again.
        GlobalScriptInstanceMgr.Instance._DynamicUI.VisbleAllUI(false);
        // The mall's sex is taken from the receiver before OpenMallUI runs.
        Mall.Instance.MallSex = sex;             //打开商城界面
        Mall.Instance.OpenMallUI(EShopUsage.Donate);
    }

    public void CloseBeginSendPresentUI()
    {
        mPresentReciverCharId = 0;
        mPresentReciverInfo = null;
        GlobalScriptInstanceMgr.Instance._DynamicUI.VisbleAllUI(true);
    }

    public void ShowSendPresentUI(MallItem item)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }

        if (null == item)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SHOPPINGCART_NO_DONATE, 1.5f);
            return;
        }

        // Requires receiver info from the ShowBeginSendPresentUI chain; the item is stored there
        // for later sending.
        mPresentReciverInfo.presentItem = item;

        // The send dialog is created only once; while it is open, only the stored item changes.
        if (!isSendPresentUIActive)
        {
            // The send cap is 999 unless the ini "MaxSendCount" key overrides it, and stays 999
            // when no reader is loaded.
            int maxPresentCount = 999;
            IniReader ir = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
            if (null != ir) maxPresentCount = ir.GetInt("Present", "MaxSendCount", 999);

            GUICommonSendPresent.CreateUI(new GUICommonSendPresent.PresentItem()
            {
                m_nID = item.ItemId,
                m_nMaxCount = maxPresentCount,
                m_eType = GUICommonSendPresent.ESendPresentType.Mall,
                m_nPriceForever = item.ForeverCurrencyCount,
                m_nPriceSeven = item.WeekCurrencyCount,
                m_nPriceType = item.ForeverCurrencyType
            });
        }
    }

    public void CloseSendPresentUI()
    {
        // Closing the send dialog also clears the shown character, page and all cached lists.
        ClearData();
        if (isSendPresentUIActive)
        {
            GUICommonSendPresent.Destory();
        }
    }

    private bool isSendPresentUIActive
    {
        get
        {
            DynamicUI duit = GlobalScriptInstanceMgr.Instance._DynamicUI;
            return null != duit.CommonSendPresentUI && duit.CommonSendPresentUI.IsActive();
        }
    }

    public void SendPresent(long charId, MallItem item, int count, EShopBuyTime timeType, String content)
    {
        // A zero count shows an error tip and nothing is sent.
        if (0 == count)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACCOUNT_ERROR, 2f);
            return;
        }

        CSDonateMsg msg = new CSDonateMsg();

        msg.ReciveCharId = charId;
        msg.Item = new BuyItemInfo();
        msg.Item.ItemId = item.ItemId;
        // The purchase duration enum goes out as its byte value.
        msg.Item.ValidTimeType = (byte)timeType;
        msg.Item.Count = count;

        // When DIY data exists for the item, entries 0, 1 and 2 of its parallel color, texture,
        // change, brightness and alpha arrays become three area records. Each array must hold at
        // least three entries.
        DIYDataManager dyd = DIYLogic.Instance.FindDIYDataByID(item.ItemId);
        if (dyd != null)
        {
            msg.Item.Diyareas = new AvatarDiyArea();
            msg.Item.Diyareas.DiyAreas = new List<AvatarDiyAreaItem>();

            AvatarDiyAreaItem diy1 = new AvatarDiyAreaItem();
            diy1.ColorId = dyd.ColorID[0];
            diy1.TexId = dyd.TexID[0];
            diy1.Change = dyd.bChange[0];
            diy1.Brightness = dyd.fBrightness[0];
            diy1.Aplha = dyd.fAplha[0];
            msg.Item.Diyareas.DiyAreas.Add(diy1);
            AvatarDiyAreaItem diy2 = new AvatarDiyAreaItem();
            diy2.ColorId = dyd.ColorID[1];
            diy2.TexId = dyd.TexID[1];
            diy2.Change = dyd.bChange[1];
            diy2.Brightness = dyd.fBrightness[1];
            diy2.Aplha = dyd.fAplha[1];
            msg.Item.Diyareas.DiyAreas.Add(diy2);
            AvatarDiyAreaItem diy3 = new AvatarDiyAreaItem();
            diy3.ColorId = dyd.ColorID[2];
            diy3.TexId = dyd.TexID[2];
            diy3.Change = dyd.bChange[2];
            diy3.Brightness = dyd.fBrightness[2];
            diy3.Aplha = dyd.fAplha[2];
            msg.Item.Diyareas.DiyAreas.Add(diy3);
            // Overall brightness is sent once, beside the three areas.
            msg.Item.Diyareas.AllBrightness = dyd.AllColorBrightness;
        }

        msg.Content = content;
        clientNetwork.StartSendMsg(msg);
    }
    #endregion

    #region 该类型消息接收函数部分
    /// <summary>
    /// 接收到赠送成功消息
    /// </summary>
    /// <param name="msg">消息数据</param>
    public void RecvSendPresentOk(SCDonateOkMsg msg)
    {
        // Only a success tip is shown; no list is reloaded.
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SEND_PRESENT_OK, 2f);
    }

    public void QueryMyDonatesMsg(long charId)
    {
		// Drops the call while an earlier donate query awaits its reply, so batches are not
		// requested twice.
		if (isQueryingDonate) return;
		isQueryingDonate = true;
		CSMyDonatesMsg msg = new CSMyDonatesMsg();
		msg.CharId = charId;
		// Continues paging from what is cached. With 40 donates loaded and size 100, StartIndex is
		// 40.
		msg.StartIndex = listMyDonates.Count;
		msg.Size = querySizeDonate;
		clientNetwork.StartSendMsg(msg);
    }

    /// <summary>
    /// 接收到赠送查询消息得到的回复
    /// </summary>
    /// <param name="msg">消息数据</param>
    public void RecvMyDonatesMsg(SCMyDonatesMsg msg)////消息没带角色ID  所以不判断showid了
    {
		// The flag is cleared before the null check, so an empty reply still unblocks the next
		// query.
		isQueryingDonate = false;
		if(null == msg || null == msg.Donates) return;
		msg.Donates.ForEach(delegate (Donate donate)
		{
			AddDonate(donate);
		});
		UpdatePresentUIPage();
    }

    public void QueryMyGiftsMsg(long charId)
    {
        // Unlike donates, gift queries carry no in-flight flag; overlapping replies are absorbed
        // by the WishId check in RecvMyGiftsMsg.
        QueryPresentMsg(charId, listMyGifts.Count, querySizePresent);
    }

    public void QueryPresentMsg(long charId, int startIndex, int count)
    {
        CSMyGiftsMsg msg = new CSMyGiftsMsg();
        msg.CharId = charId;
        msg.StartIndex = startIndex;
        msg.Size = count;
        clientNetwork.StartSendMsg(msg);
    }

    /// <summary>
    /// 接收到查询赠送信息
    /// </summary>
    /// <param name="msg">消息数据</param>
    public void RecvMyGiftsMsg(SCMyGiftsMsg msg)
    {
		// Only replies for the shown character enter the local list, but every reply is still
		// forwarded below.
		if (msg.CharId == this.currShowCharId)
        {
            if (null != msg.Datas)
            {
                foreach (Wish wish in msg.Datas)
                {
                    if (null != GetGift(wish.WishId)) { continue; }
                    listMyGifts.Add(wish);
                }
            }
			// The message now carries the whole accumulated list, so the listener below gets every
			// loaded gift, not just this batch.
			msg.Datas = listMyGifts;
            if (null == msg.Datas) msg.Datas = new List<Wish>();
			
            UpdatePresentUIPage();
        }

		// Fired for every reply. For other characters the message still holds only the server's
		// batch.
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentList, msg);
    }

    public void QueryMyDonateDetailMsg(long charId)
    {
		QueryMyDonateDetailMsg(charId, listMyDonatesDetail.Count, querySizePresentDetail);
    }

    public void QueryMyDonateDetailMsg(long charId, int startIndex, int count)
    {
        CSQueryWishMsg msg = new CSQueryWishMsg();
        msg.CharId = charId;
        msg.StartIndex = startIndex;
        msg.Size = count;
        msg.Type = WishType.DONATE;
        clientNetwork.StartSendMsg(msg);
    }

    /// <summary>
    /// 查询赠送详情返回信息
    /// </summary>
    /// <param name="msg">消息数据</param>
    public void RecvMyDonateDetailMsg(SCWishListMsg msg)
    {
        // Wish lists of other types share this message and are ignored here.
        if (null == msg || WishType.DONATE != msg.Type) return;

        if (msg.CharId == this.currShowCharId)
        {
            if (null != msg.Wishes)
            {
                foreach (Wish wish in msg.Wishes)
                {
                    if (null != GetMyDonateDetail(wish.WishId)) { continue; }
                    listMyDonatesDetail.Add(wish);
                }
            }
            // As with gifts, the forwarded message is given the full accumulated detail list.
            msg.Wishes = listMyDonatesDetail;
            if (null == msg.Wishes) msg.Wishes = new List<Wish>();
			UpdatePresentUIPage();
        }
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowSendPresentList, msg);
    }
    #endregion

    private ClientNetwork clientNetwork { get { return GlobalScriptInstanceMgr.Instance._NetWork; } }
    
    #region 内部实现
	void AddDonate(Donate newDonate)////增加别人经验 会重复
	{
		// Merges by receiver. With Coupon 10 cached and a new entry of 5, the stored Coupon
		// becomes 15; Ib and Point add the same way.
		Donate donate = GetMyDonate(newDonate.CharId);
		if(null != donate)
		{
            donate.Coupon += newDonate.Coupon;
            donate.Ib += newDonate.Ib;
			donate.Point += newDonate.Point;
		}
		else
			listMyDonates.Add(newDonate);
	}

    public void OnPresentUIInit()
    {
        // Always resets to the Gift page and queries it again.
        ChangeUIPage(EPresentUIPage.Gift);
    }

    void UpdatePresentUIPage()    /// 更新当前界面
    {
        // The page id event fires first, then one list event. Gift and DonateDetail use the same
        // list event with different lists.
        EventMgr.Instance.FireEvent(EEventType.Present_ShowRecvPresentList, this.currShowPage);
        if (EPresentUIPage.Donate == this.currShowPage)
        {
            EventMgr.Instance.FireEvent(EEventType.Present_UpdatePresentSendList, myDonateList);
        }
        else if (EPresentUIPage.Gift == this.currShowPage)
        {
            EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentDetailList, this.listMyGifts);
        }
        else if (EPresentUIPage.DonateDetail == this.currShowPage)
        {
            EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentDetailList, this.listMyDonatesDetail);
        }
    }

    void ClearData()
    {
        // Receiver info and effect state are left as they are; only screen and list state reset.
        this.currShowCharId = 0;
        this.currShowPage = EPresentUIPage.Gift;
        this.listMyGifts.Clear();
        this.listMyDonates.Clear();
        this.isQueryingDonate = false;
        this.listMyDonatesDetail.Clear();
    }
    #endregion
    #region psptest

    /// <summary>
    /// 收到赠送特效消息
    /// </summary>
    /// <param name="msg">消息结构参考proto文件</param>
    public void RecvSendPresentEffect(SCDonteGiftMsg msg)
    {
        long myCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
        int itemId = msg.ItemId;
        long fromCharId = msg.SendCharId;
        long toCharId = msg.RecvCharId;

        // Kept so PlayPresentEffect can add it to the chat notice.
        szGiftMessage = msg.Content;

        //清除上次添加的留言
        publicUI.PlayPresentMsgText(string.Empty);

        //执行道具的赠送功能
        PlayerControl playerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
        // The local player comes from ControlPlayer; others are looked up by CharId.
        DancePlayer fromDancer = (fromCharId == myCharId) ? playerControl.ControlPlayer : playerControl.GetPlayerByCharId(fromCharId);
        DancePlayer toDancer = (toCharId == myCharId) ? playerControl.ControlPlayer : playerControl.GetPlayerByCharId(toCharId);

        // Sender as source, with a one-element receiver array.
        HandleTarget target = new HandleTarget(fromDancer, new DancePlayer[] { toDancer });
        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;

        // Avatars and plain items come from different tables. If the entry is missing, the gift
        // function is skipped, but the message effect still plays.
        if (Item.GetBagType(itemId) == EBagItemType.EBagItemType_BaseAvatar)
        {
            BaseAvatar avatar = dataLoader.GetBaseAvatar(itemId);

            if (null != avatar)
            {
                // The gift function runs with the parameter list sent by the server.
                FuncMethods.HandleFuncExec(target, avatar.SendGiftFunc, msg.FuncRespParamList);
            }
        }
        else
        {
            //取得道具信息
            BaseItem item = dataLoader.GetBaseItem(itemId);

            if (null != item)
            {
                FuncMethods.HandleFuncExec(target, item.SendGiftFunc, msg.FuncRespParamList);
            }
        }
        

        //播放赠送特效
        PlayPresentMsgEffect(msg.Content);
    }

    void StopPresentEffect()
    {
        //停止上次特效的播放
        if (lastPlaySoundId != 0)
        {
            // Zeroing each id after stopping keeps later calls from stopping or deleting the same
            // sound or effect again.
            SoundTools.StopSound((SOUND_ID)lastPlaySoundId);
            lastPlaySoundId = 0;
        }

        if (lastPlayEffectUniqueId != 0)
        {
            EffectTools.Instance.Delete(lastPlayEffectUniqueId);
			lastPlayEffectUniqueId = 0;
        }

        // Clears the text, name, icon and effect group left from the previous gift.
        publicUI.PlayPresentText(string.Empty);
        publicUI.PlayPresentName(string.Empty);
        publicUI.DeletePresentTexture();
        publicUI.ShowPresentEffectGroup(false);
    }

    /// <summary>
    /// 播放赠送特效
    /// </summary>
    /// <param name="fromName">送出道具的玩家名</param>
    /// <param name="toName">收到道具的玩家名</param>
    /// <param name="item">道具养成消息结构体</param>
    /// <param name="effectId">特效Id（为零时播放图标及名称）</param>
    /// <param name="soundId">赠送音效Id</param>
    /// <param name="soundRatio">音效比例（值为百分比）</param>
    /// <param name="soundDownMS">音效降低的持续时间</param>
    public void PlayPresentEffect(String fromName, String toName, byte fromSex, byte toSex, ItemPrize item, int effectId, int soundId, int soundRatio, int soundDownMS)
    {
        // Returns before stopping anything when there is no public UI or no item.
        if (null == publicUI || null == item) return;

        StopPresentEffect();

        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        bool canBroadcast = false;
        string itemName = null;
        string itemIcon = null;
        bool isAvatar = false;

        if (Item.GetBagType(item.ItemId) == EBagItemType.EBagItemType_BaseAvatar)
        {
            BaseAvatar avatar = dataLoader.GetBaseAvatar(item.ItemId);
            // An unknown id ends the call after the previous effect has already been stopped.
            if (null == avatar) return;

            canBroadcast = avatar.CanBroadcast;
            itemName = avatar.szName;
            itemIcon = avatar.szIcon;
            isAvatar = avatar.CanBroadcast;
        }
        else
        {
            BaseItem bitem = dataLoader.GetBaseItem(item.ItemId);
            if (null == bitem) return;
            canBroadcast = bitem.CanBroadcast;
            itemName = bitem.SzName;
            itemIcon = bitem.SzIcon;
        }

        //玩家名称颜色
        Color fromNameColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(fromSex);
        Color toNameColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(toSex);

        //特效文本
        string effectText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PRESENT_EFFECT_TEXT);
        // NGUI color markup: the hex color in brackets, the name, then "[-]" to end the color.
        string fromNameText = "[" + NGUITools.EncodeColor(fromNameColor) + "]" + fromName + "[-]";
        string toNameText = "[" + NGUITools.EncodeColor(toNameColor) + "]" + toName + "[-]";

        // Fills the configured message template with sender, receiver, count, item name and icon.
        effectText = StringFormat.Format(effectText, fromNameText, toNameText, item.Count, itemName, itemIcon);

        string szchatText = effectText;
        //加入赠送者的留言
        if (!string.IsNullOrEmpty(szGiftMessage))
        {
            string szGiftText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SEND_GIFT_MESSAGE_PREFIX);
            szGiftText = StringFormat.Format(szGiftText, szGiftMessage);
            szchatText = szchatText +", "+ szGiftText;
        }
        ECHAT_CHANNEL chatChannel = PlayerChat.Instance.ChatChannel;
        PlayerChat.Instance.AddNoticeToChatMsg(chatChannel, szchatText);
        // The notice goes to the current channel and to world when that differs, plus a local
        // system message. When the current channel is world, world gets it once.
        if (chatChannel != ECHAT_CHANNEL.CHAT_CHANNEL_WORLD)
        {
            PlayerChat.Instance.AddNoticeToChatMsg(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, szchatText);
        }
        PlayerChat.Instance.AddSystemMsg(szchatText); ///由于跳票，本地为自己显示

        ///开始大厅的情侣就不播赠送表现了
        if (MusicDemoMain.isDancing || MusicDemoMain.isWatching) { return; }

        // Broadcastable items stay longer, 5 s against 3 s by default, and either time can be
        // overridden in the ini.
        float defForever = canBroadcast ? 5.0f : 3.0f;
        string forverKey = canBroadcast ? "GlobalTipShowTime" : "NormalTipShowTime";
        float effectForever = dataLoader.DefaultIniReader.GetFloat("Present", forverKey, defForever);

        publicUI.ShowPresentEffectGroup(effectForever);
        // The ratio arrives as a percent: 60 becomes 0.6.
        float soundRealRatio = (float)soundRatio / 100;

        PlaySound(soundId, soundRealRatio, soundDownMS);

        publicUI.PlayPresentText(effectText);

        // With effect id 0, the item icon and name show instead of a particle effect.
        if (0 == effectId)
        {
            publicUI.visablePresentEffect(true);
            publicUI.PlayPresentTexture(item.ItemId);
            publicUI.PlayPresentName(itemName);
        }
        else
        {
            publicUI.visablePresentEffect(false);

            PlayEffect(effectId, effectForever);
        }
    }

    /// <summary>
    /// 播放留言栏消息
    /// </summary>
    /// <param name="msg">播放消息</param>
    public void PlayPresentMsgEffect(string msg)
    {
        // An empty message leaves the message line as it is; RecvSendPresentEffect has already
        // blanked it.
        if (string.IsNullOrEmpty(msg)) { return; }

        String giftText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SEND_GIFT_MESSAGE_PREFIX);
        msg = StringFormat.Format(giftText, msg);
        publicUI.PlayPresentMsgText(msg);
    }

    //播放声音
    private void PlaySound(int soundId, float ratio, int timeMS)
    {
        if (null == publicUI || 0 == soundId) { return; }

        // The previous id is passed in before lastPlaySoundId is overwritten, so the delay handler
        // can stop the earlier sound.
        SoundTools.PlaySound((SOUND_ID)soundId, new SounDownDelay(ratio, timeMS, lastPlaySoundId));
        lastPlaySoundId = soundId;
    }
    //播放特效
    private void PlayEffect(int effectId, float time)
    {
        if (null == publicUI || 0 == effectId) { return; }

		// A leftover effect id is logged as an error and deleted before the new effect starts.
		if (lastPlayEffectUniqueId != 0)
		{
            ClientLog.Instance.LogErrorEx("lastPlayEffectUniqueId = "+lastPlayEffectUniqueId);
			EffectTools.Instance.Delete(lastPlayEffectUniqueId);
		}

		// The returned unique id is kept so StopPresentEffect can delete this effect.
		lastPlayEffectUniqueId = publicUI.PlayPresentEffect(effectId, time);
    }
    #endregion

    #region 工具函数

    /// <summary>
    /// 音效恢复
    /// </summary>
    /// <param name="param">音效比例</param>
    static void RestoreSoundVol(object param)
    {
        // The parameter must be a boxed float, as pushed by SounDownDelay.Handle.
        float ratio = (float)param;
        // While a voice recording runs, the music stays lowered.
        if (!PlayerChat.Instance.soundRecord.isRunning)///录音时不恢复
        {
            SoundTools.TweenMusicVol(SysSettingsLogic.Instance.SysSettingData.MusicVolume * ratio,
                SysSettingsLogic.Instance.SysSettingData.MusicVolume, 0.2f);
        }
    }
    #endregion

    #region 事件函数
    void OnBusinessCardInfo(object param)
    {
        BusinessCardInfo cardInfo = (BusinessCardInfo)param;

        // Reacts only to the card for the receiver requested in ShowBeginSendPresentUI(long).
        if (null == cardInfo || cardInfo.CharId != mPresentReciverCharId) return;

        ShowBeginSendPresentUI(cardInfo);
    }

    void OnClosePresentEffect(object param)
    {
        // The close event stops the sound, the effect and the displayed gift texts.
        StopPresentEffect();
    }
    #endregion 事件函数

    private GUIPublic publicUI { get { return GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI; } }
}
