/*
 * Keeps a single manager for a player's business card screen. A card is shown either from the
 * local player's cached info or by asking the server for another player's card. The shared fields
 * showCharId and businessCardInfo decide which server reply fills the open screen. Saves send only
 * the fields the caller sets, and the sent copy is kept until the server's OK reply, which then
 * updates the local player's cached card. The manager also keeps the photo album list that arrives
 * through events and passes it on to listeners.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using ZenmeTec;
using System.Collections.Generic;

public class BusinessCardMgr
{
    /// <summary>
    /// Id of the card currently requested or shown; 0 means none. RecvBusinessCardInfo compares
    /// replies against it to decide whether they belong on screen.
    /// </summary>
    private long showCharId;
    private BusinessCardInfo businessCardInfo;
    /// <summary>
    /// Copy of the last request sent by SendSaveBusinessCardInfoMsg; RecvSaveBusinessCardInfoOKMsg
    /// reads its __isset flags to learn which fields the save changed.
    /// </summary>
    private BusinessCardInfo saveBusinessCardInfo;
    /// <summary>
    /// True means the other UI is only hidden while the card shows; false means it is destroyed and
    /// the main scene is rebuilt on close. CloseUI and OnUIClose reset it to true.
    /// </summary>
    private bool hideUI = true;
    /// <summary>
    /// Newest photo first, because OnAddNewPhoto inserts at index 0.
    /// </summary>
    private List<Picture> listPhotoAlbumInfo = new List<Picture>();//照片

    /// <summary>
    /// Private, so the only instance is the one made by the Instance getter; the event handlers are
    /// registered once, when that instance is built.
    /// </summary>
    private BusinessCardMgr()
    {
        //事件监听
        EventMgr.Instance.RegisterEvent(EEventType.ControlPlayerLogin, OnControlPlayerLogin);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_AddNewPhoto, OnAddNewPhoto);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_RecvPhotoList, OnRecvPhotoList);
    }

    static BusinessCardMgr mIntance = null;
    public static BusinessCardMgr Instance
    {
        get
        {
            if (mIntance == null)
            {
                mIntance = new BusinessCardMgr();
            }
            return mIntance;
        }
    }

    /// <summary>
    /// The finalizer removes the same three handlers the constructor added.
    /// </summary>
    ~BusinessCardMgr()
    {
        //删除事件监听
        EventMgr.Instance.UnRegisterEvent(EEventType.ControlPlayerLogin, OnControlPlayerLogin);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_AddNewPhoto, OnAddNewPhoto);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_RecvPhotoList, OnRecvPhotoList);
    }

    void OnControlPlayerLogin(object param)
    {
        
    }

    public BusinessCardInfo CurrBusinessCardInfo
    {
        get
        {
            return businessCardInfo;
        }
    }

    public long CharId
    {
        get
        {
            return showCharId;
        }
    }

    public bool isSelf
    {
        get
        {
            return (this.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);
        }
    }

    /// <summary>
    /// For the local player the cached card is used at once. For anyone else the card is cleared
    /// and a query is sent, so ShowBusinessCardImpl creates nothing yet; the screen opens later in
    /// RecvBusinessCardInfo, when a reply whose CharId equals showCharId arrives.
    /// </summary>
    public void ShowBusinessCard(long charId, bool hideUI = true)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2);
            return;
        }
        if (Mall.Instance.shopUsage == EShopUsage.Donate)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_INVALID_WHEN_SEND_PRESENT, 2);
            return;
        }

        // A charId of 0 means no player, and the check also requires a controlled player, whose
        // CharId is read next.
        if (charId == 0 || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;

        long myCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;

        showCharId = charId;
        bool self = (showCharId == myCharId);
        if (self)
        {
            this.businessCardInfo = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;
        }
        else
        {
            this.businessCardInfo = null;
            QueryBusinessCardInfo(charId, BusinessCardQueryType.BusinessCard);
        }
        // The argument is only taken while the stored flag is still true, so once a call sets it
        // to false, later calls cannot set it back until the screen closes. In an invite room the
        // flag is always forced back to true, so the room UI is hidden rather than destroyed.
        if (this.hideUI)
        {
            this.hideUI = hideUI;
            if (MatchRoom.Instance.InInviteRoom)
            {
                this.hideUI = true;
            }
        }
        
        ShowBusinessCardImpl(self);
    }

    /// <summary>
    /// Same flow as the charId overload, but the caller supplies the card, so no server query is
    /// sent and the screen can be built at once.
    /// </summary>
    public void ShowBusinessCard(BusinessCardInfo info, bool hideUI = true)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2);
            return;
        }
        if (Mall.Instance.shopUsage == EShopUsage.Donate)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_INVALID_WHEN_SEND_PRESENT, 2);
            return;
        }

        if (info == null || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;

        long myCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;

        showCharId = info.CharId;
        this.businessCardInfo = info;

        bool self = (showCharId == myCharId);
        if (this.hideUI)
        {
            this.hideUI = hideUI;
            if (MatchRoom.Instance.InInviteRoom)
            {
                this.hideUI = true;
            }
        }

        ShowBusinessCardImpl(self);
    }

    /// <summary>
    /// If the card screen is already active, its contents are only refreshed through OnUIInit;
    /// otherwise the screen is created, and only when card data is present.
    /// </summary>
    public void ShowBusinessCardImpl(bool isSelf)
    {
		PlayerChat.Instance.CloseChat();

        if (isUIActive && businessCardInfo != null)
        {
            OnUIInit();
            return;
        }

        if (this.businessCardInfo != null)
        {
            CreateBusinessCardUI();
        }
    }

    /// <summary>
    /// With hideUI false all dynamic UI is destroyed; with it true the UI is only made invisible,
    /// so CloseUI can show it again. The main stage is then entered with the boy or girl index
    /// taken from SELECTED_SEX, and CloseUI is registered as the public UI's return action.
    /// </summary>
    void CreateBusinessCardUI()
    {
        if (!this.hideUI)
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        else
            GlobalScriptInstanceMgr.Instance._DynamicUI.VisbleAllUI(false);

        PublicUIMgr.Instance.ShowMiniChat = false;

        int iMainStage = (MusicDemoMain.SELECTED_SEX == 0 ? (int)EMainStageIndex.Boy : (int)EMainStageIndex.Girl);
        StageMgr.Instance.EnterStage(GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStage(), GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStageLightMap(), new ParamData(new LoadStageParam(EStageType.Main, iMainStage)));
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.BusinessCard, GUIBase.EUIShowType.Main);
        PublicUIMgr.Instance.SetPublicUIParam(new PublicUIMgr.Return(this.CloseUI), null, true);
    }

    /// <summary>
    /// Each call closes one layer. An open close-friend or lover panel is closed first and the
    /// method returns, so the card stays open until a later call.
    /// </summary>
    public void CloseUI()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.CloseFriendUI && GlobalScriptInstanceMgr.Instance._DynamicUI.CloseFriendUI.IsActive())
        {
            CloseFriendLogicMain.Instance.CloseUI();
            return;
        }
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.LoverUI && GlobalScriptInstanceMgr.Instance._DynamicUI.LoverUI.IsActive())
        {
            LoverLogicMain.Instance.CloseUI();
            return;
        }
        // When hideUI is false, the rest of the UI was destroyed on open, so the main scene is
        // entered again. Otherwise only the card is destroyed and the hidden UI is made visible
        // again. The invite stage is rebuilt when in an invite room that is not dancing, using the
        // main UI name of the Empty asset or an empty string if that entry is missing.
        if (IsCreate)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ShowLoadWaitUI(true);
            long myCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
            if (!this.hideUI)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
                GameMainUILogic.EnterGameMainScene();
            }
            else
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.BusinessCard);
                GlobalScriptInstanceMgr.Instance._DynamicUI.VisbleAllUI(true);
                if (MatchRoom.Instance.InInviteRoom && MatchRoom.Instance.RoomState != MatchRoom.ERoomState.Dancing)
                {
                    UIAssetListTabLine tabline = GlobalScriptInstanceMgr.Instance._DataLoader.GetUIAssetListData(GUIDefines.UI_ASSET_ID.Empty);
                    string szIcon = string.Empty;
                    if (tabline != null)
                        szIcon = tabline.M_szMainUIName;
                    MatchRoom.Instance.EnterInvitStage(szIcon);
                }
                GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Empty, GUIBase.EUIShowType.Main);
            }
        }

        PresentSystem.Instance.ClosePresentUI();

        GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ResetPlayerAnimations();
        this.hideUI = true;
    }

    public void OnUIInit()
    {
        if(businessCardInfo!=null)
            businessCard.setBusinessCardInfo(businessCardInfo);
    }

    /// <summary>
    /// Clears the shown id and card so that later server replies no longer open or refresh the
    /// screen.
    /// </summary>
    public void OnUIClose()
    {
        showCharId = 0;
        this.businessCardInfo = null;
        hideUI = true;
    }

    /// <summary>
    /// Special values mean "leave unchanged": null strings, 255 for the constellation, int.MaxValue
    /// for height and weight, and short.MaxValue for the tag. Those fields are never assigned, so
    /// their __isset flags stay false. For example, SendResetHeadIcon passes only a head icon and
    /// the current Open flag, so the OK reply updates only those two.
    /// </summary>
    public void SendSaveBusinessCardInfoMsg (string headIconName, string Birthday, byte ConstellationId, string MoodMessage, string MoodMessageByVoice, int Height, int Weight, bool open, Int16 tagid)
    {
        CSSaveBusinessCardInfoMsg msg = new CSSaveBusinessCardInfoMsg();
        msg.Info = new BusinessCardInfo();
        if (headIconName != null)
            msg.Info.HeadIconId = headIconName;
        if (Birthday != null)
            msg.Info.Birthday = Birthday;
        if (ConstellationId != 255)
            msg.Info.ConstellationId = ConstellationId;
        if (MoodMessage != null)
            msg.Info.MoodMessage = MoodMessage;
       if(Height != int.MaxValue)
            msg.Info.Height = Height;
        if (Weight != int.MaxValue)
            msg.Info.Weight = Weight;
        if (tagid != short.MaxValue)
            msg.Info.TagId = tagid;
        // A new voice mood means the voice of the card currently held in businessCardInfo is
        // removed from the server.
        if (MoodMessageByVoice != null)
        {
            //在保存上次的心情后(非空，因为保存后会清空)
            msg.Info.MoodMessageByVoice = MoodMessageByVoice;
            ConfigUpdate.Instance.DelUploadServerSound(businessCardInfo.MoodMessageByVoice,CommonHeader.EVOICE_TYPE.KEEP);//删除上一个心情语音
        }
        
        msg.Info.Open = open;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

        // Kept for RecvSaveBusinessCardInfoOKMsg; a second save sent before the first OK replaces
        // it.
        saveBusinessCardInfo = msg.Info;
    }

    public void SendBusinessCardLoacationMsg(string Location, double Latitude, double Longitude)
    {
        CSUpdateGeoInfoMsg msg = new CSUpdateGeoInfoMsg();
        msg.Location = Location;
        msg.Latitude = Latitude;
        msg.Longitude = Longitude;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// Sends the local player's own Open value again, since the Open field is always sent with a
    /// save.
    /// </summary>
    public void SendResetHeadIcon(string szHeadIconId)
    {
        if (string.IsNullOrEmpty(szHeadIconId))
            return;

        BusinessCardInfo businessCardInfo = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;
        SendSaveBusinessCardInfoMsg(szHeadIconId, null, 255, null, null, int.MaxValue, int.MaxValue, businessCardInfo.Open, short.MaxValue);
    }

    /// <summary>
    /// Queries by id with a query type; by-name and type-less overloads follow. Each returns early
    /// on an id of 0 or an empty name, and each result comes back through RecvBusinessCardInfo.
    /// </summary>
    public void QueryBusinessCardInfo(long charId, BusinessCardQueryType type)
    {
        if (charId == 0)
            return;

        CSShowBusinessCardInfoMsg msg = new CSShowBusinessCardInfoMsg();
        msg.FriendCharId = charId;
        msg.Tid = (short)type;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 按昵称查询玩家个性档
    /// </summary>
    public void QueryBusinessCardInfo(string charName, BusinessCardQueryType type)
    {
        if (string.IsNullOrEmpty(charName))
            return;

        CSShowBusinessCardInfoMsg msg = new CSShowBusinessCardInfoMsg();
        msg.FindPlayName = charName;
        msg.Tid = (short)type;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// Leaves Tid unset; RecvSaveBusinessCardInfoOKMsg uses this overload to refresh the local
    /// player's own card.
    /// </summary>
    public void QueryBusinessCardInfo(long charId)
    {
        if (charId == 0)
            return;

        CSShowBusinessCardInfoMsg msg = new CSShowBusinessCardInfoMsg();
        msg.FriendCharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// A reply for the local player is copied into the cached self card whether or not it is on
    /// screen, and an open card starts location updates. Only a reply that matches showCharId
    /// becomes the displayed card and creates the screen if it is not active yet. Both events fire
    /// for every valid reply before the final check.
    /// </summary>
    public void RecvBusinessCardInfo(SCShowBusinessCardInfoResultMsg msg)
    {
        if (msg == null || msg.CardInfo == null || null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;

        long myCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
        if (msg.CardInfo.CharId == myCharId)
        {
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo.Copy(msg.CardInfo);
            if (msg.CardInfo.Open)
                CityEditorCtrl.StartUpdatingLocation();
        }

        if (msg.CardInfo.CharId == showCharId)
        {
            this.businessCardInfo = msg.CardInfo;
            if (!isUIActive)
                CreateBusinessCardUI();
        }

        EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo,msg.CardInfo);
        EventMgr.Instance.FireEvent(EEventType.ShowBusinessCardInfo, msg);
        if (msg.CardInfo.CharId != showCharId)
            return;

        // When the reply has just created the screen and it is already active, this fills it; when
        // the screen was already open, it refreshes it.
        if (isUIActive)
            OnUIInit();
    }

    /// <summary>
    /// Copies into the local player's cached card each field flagged as set in the last sent save.
    /// The constellation and head icon are also pushed onto the controlled player, since other code
    /// reads them from there.
    /// </summary>
    public void RecvSaveBusinessCardInfoOKMsg(SCSaveBusinessCardInfoOKMsg msg)
    {
        if (msg == null || null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;

        BusinessCardInfo info=GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;

        if (this.saveBusinessCardInfo.__isset.birthday)
            info.Birthday = this.saveBusinessCardInfo.Birthday;

        if (this.saveBusinessCardInfo.__isset.location)
            info.Location = this.saveBusinessCardInfo.Location;

        if (this.saveBusinessCardInfo.__isset.moodMessage)
            info.MoodMessage = this.saveBusinessCardInfo.MoodMessage;

        if (this.saveBusinessCardInfo.__isset.moodMessageByVoice)
            info.MoodMessageByVoice = this.saveBusinessCardInfo.MoodMessageByVoice;

        if (this.saveBusinessCardInfo.__isset.latitude)
            info.Latitude = this.saveBusinessCardInfo.Latitude;

        if (this.saveBusinessCardInfo.__isset.longitude)
            info.Longitude = this.saveBusinessCardInfo.Longitude;

        if (this.saveBusinessCardInfo.__isset.height)
            info.Height = this.saveBusinessCardInfo.Height;

        if (this.saveBusinessCardInfo.__isset.weight)
            info.Weight = this.saveBusinessCardInfo.Weight;

        if (this.saveBusinessCardInfo.__isset.open)
            info.Open = this.saveBusinessCardInfo.Open;

        DancePlayer controlPlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        if (this.saveBusinessCardInfo.__isset.constellationId)
        {
            //星座直接显示，依赖于DancePlayer
            if (null != controlPlayer)
                controlPlayer.Constellation = (ZenmeTec.Constellation)this.saveBusinessCardInfo.ConstellationId;
            info.ConstellationId = this.saveBusinessCardInfo.ConstellationId;
        }

        // The mood text is not shown from the local copy; the card is queried again so the
        // server's reply brings the displayed version.
        if (this.saveBusinessCardInfo.__isset.moodMessage)
        {
            //心情特殊：需要查表匹配，所以查询一次
            this.QueryBusinessCardInfo(info.CharId);
        }

        // The old icon is deleted only when it differs from the new one, and before
        // info.HeadIconId is overwritten, because that field is the old name passed to
        // DeleteHeadIcon.
        if (this.saveBusinessCardInfo.__isset.headIconId)
        {
            if (info.HeadIconId != this.saveBusinessCardInfo.HeadIconId)
            {
                //删除旧头像
                DeleteHeadIcon(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo.HeadIconId);                
            }

            info.HeadIconId = this.saveBusinessCardInfo.HeadIconId;

            //DancePlayer控制控制的头像
            if (null != controlPlayer)
                controlPlayer.HeadIconId = this.saveBusinessCardInfo.HeadIconId;
            if (isUIActive)
            {
                this.businessCard.businessCardPanel.headIcon = this.saveBusinessCardInfo.HeadIconId;
                businessCard.businessCardPanel.setBusinessCardInfo(info);

                businessCard.EditMode = false;
                businessCard.isHeadIconIdChange = false;

                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SAVE_SUCCESS, 3f);
            }

            EventMgr.Instance.FireEvent(EEventType.UpdatePublicUIPlayerInfo,0);
        }

        // When the head icon is still changing, no popup is shown here, because it waits for the
        // upload.
        if (isUIActive && businessCard.EditMode && businessCard.isDoneByPlayer && !businessCard.isHeadIconIdChange)//isHeadIconIdChange等于true则等头像上传后弹窗
        {
            businessCard.businessCardPanel.setBusinessCardInfo(info);
            businessCard.EditMode = false;
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SAVE_SUCCESS, 3f);//心情用语音时弹窗放到语音回调
        }
    }

    /// <summary>
    /// 碰触排行
    /// </summary>
    /// <param name="charId"></param>
    public void QueryTouchRecord(long charId)
    {
        // The reply returns through OnQueryTouchRecord, which passes it on as
        // PlayerBodyTouchRecord.
        CSTouchRecordsMsg msg = new CSTouchRecordsMsg();
        msg.Charid = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnQueryTouchRecord(SCTouchingRecordsMsg msg)
    {
        if (msg == null)
            return;

        EventMgr.Instance.FireEvent(EEventType.PlayerBodyTouchRecord, msg);
    }

    
    /// <summary>
    /// Empty names and built-in icons are skipped. Otherwise the icon is removed from the server
    /// together with the two related names that UserPicMgr derives from it.
    /// </summary>
    void DeleteHeadIcon(string szHeadIconId)
    {
        if (string.IsNullOrEmpty(szHeadIconId))
            return;

        //内置头像不删除
        if (UserHeadIconLoader.isInteralHeadIcon(szHeadIconId))
        {
            return;
        }

        string firstName = UserPicMgr.Instance.GetHeadIconTopOneName(szHeadIconId);
        string secondName = UserPicMgr.Instance.GetHeadIconSecondName(szHeadIconId);

        //删除server的
        ConfigUpdate.Instance.DelUploadServerPicture(szHeadIconId);
        ConfigUpdate.Instance.DelUploadServerPicture(firstName);
        ConfigUpdate.Instance.DelUploadServerPicture(secondName);
    }

    #region
    
    /// <summary>
    /// 个性档界面是否可显示
    /// </summary>
    public bool isUIActive
    {
        get
        {
            DynamicUI dynaic = GlobalScriptInstanceMgr.Instance._DynamicUI;

            return (null != dynaic && null != dynaic.BusinessCard && dynaic.BusinessCard.IsActive());
        }
    }

    public bool IsCreate
    {
        get
        {
            DynamicUI dynaic = GlobalScriptInstanceMgr.Instance._DynamicUI;
            return (null != dynaic && null != dynaic.BusinessCard && dynaic.BusinessCard.IsCreate());
        }
    }

    /// <summary>
    /// This reads DynamicUI without a null check, unlike isUIActive, so callers here use it only
    /// after isUIActive is true.
    /// </summary>
    public GUIBusinessCard businessCard
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._DynamicUI.BusinessCard;
        }
    }
    #endregion
    public int PhotoCount
    {
        get
        {
            return listPhotoAlbumInfo.Count;
        }
    }

    /// <summary>
    /// The listeners get the live list itself, not a copy.
    /// </summary>
    void OnAddNewPhoto(object param)
    {
        if (param == null)
            return;
        Picture photo = (Picture)param;
        listPhotoAlbumInfo.Insert(0, photo);
        EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPhotoList, listPhotoAlbumInfo);
    }
    
    /// <summary>
    /// A null parameter or one that is not a List&lt;Picture&gt; leaves the list empty; otherwise
    /// the list's contents are replaced with the received photos in their received order.
    /// </summary>
    void OnRecvPhotoList(object param)
    {
        List<Picture> dataList = param as List<Picture>;
        if (dataList == null)
            dataList = new List<Picture>();
        listPhotoAlbumInfo.Clear();
        if (dataList != null)
            dataList.ForEach(
                delegate(Picture photo)
                {
                    listPhotoAlbumInfo.Add(photo);
                });
        EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPhotoList, listPhotoAlbumInfo);
    }
}
