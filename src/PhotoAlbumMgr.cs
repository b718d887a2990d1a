/*
 * A lazy singleton holding the album being viewed: owner id and name, picture list, delete-mode
 * flag, like/dislike record and upload record. ShowPhotoAlbum stores the owner and opens the
 * window, which then calls OnUIInit to send the query. RecvQueryPhotoAlbum fills the list from the
 * reply and fires the refresh event. Action methods send CSPicActionMsg; the Recv methods apply
 * server replies to the list and fire EventMgr events that PhotoAlbumListPanel listens to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PhotoAlbumMgr
{
    #region 构造、析构及其他

    private PhotoAlbumMgr()
    {
    }

    private static PhotoAlbumMgr mInstance = null;
    public static PhotoAlbumMgr Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new PhotoAlbumMgr();
            }
            return mInstance;
        }
    }

    ~PhotoAlbumMgr()
    {
    }

    private ClientNetwork clientNetwork
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._NetWork;
        }
    }

    private bool isUIActive
    {
        get
        {
            DynamicUI dyUIMgr = GlobalScriptInstanceMgr.Instance._DynamicUI;
            // False when the dynamic UI manager or its album window is missing.
            if (null == dyUIMgr || dyUIMgr.PhotoAlbum == null)
                return false;

            return dyUIMgr.PhotoAlbum.IsActive();
        }
    }
	#endregion

    public long CharId
    {
        get { return currCharId; }
    }
    public string Name
    {
        get { return currName; }
    }

    /// <summary>
    /// 0 means no album is open; CloseUI resets it so the next ShowPhotoAlbum is not skipped.
    /// </summary>
    private long currCharId = 0;
    private bool showUploadPanel = false;
    private string currName = string.Empty;

    private List<ZenmeTec.Picture> listPhotoAlbumInfo = new List<ZenmeTec.Picture>();

    /// <summary>
    /// Total from the server reply, kept apart from PhotoCount, which counts the pictures actually
    /// held.
    /// </summary>
    private int totalPhotoCount = 0; //总相片数量

    private PhotoAlbumLikeHateRecord mPhotoAlbumLikeHateRecord = new PhotoAlbumLikeHateRecord();
    private PhotoAlbumUploadRecord mPhotoAlbumUploadRecord = new PhotoAlbumUploadRecord();


    /// <summary>
    /// 可删除状态
    /// </summary>
    public bool ReadyDelete { get; set; }
    public bool isSelf
    {
        get { return CharId == selfCharId; }
    }

    public long selfCharId
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
        }
    }

    public PhotoAlbumLikeHateRecord photoAlbumLikeHateRecord
    {
        get
        {
            return mPhotoAlbumLikeHateRecord;
        }
    }

    public List<ZenmeTec.Picture> PhotoAlbumInfoList
    {
        get { return listPhotoAlbumInfo; }
    }

    public int PhotoCount
    {
        get { return listPhotoAlbumInfo == null ? 0 : listPhotoAlbumInfo.Count; }
    }

    public int TotalPhotoCount
    {
        get { return totalPhotoCount; }
    }


    public bool selfReachMaxCount
    {
        get
        {
            // Another player's album always reports as full.
            if (!isSelf)
                return true;

            int max = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetMaxPhotoCount();
            // With a maximum of 20, holding 20 pictures gives true.
            return (PhotoCount >= max);
        }
    }

    public ZenmeTec.Picture GetPhoto(string szPhotoId)
    {
        foreach (ZenmeTec.Picture item in listPhotoAlbumInfo)
        {
            if (item.Pic == szPhotoId)
                return item;
        }

        return null;
    }

    /// <summary>
    /// 显示相册
    /// </summary>
    public void ShowPhotoAlbum(long charId)
    {
        ShowPhotoAlbum(charId, false);
    }

    public void ShowPhotoAlbum(long charId, bool showUploadPanel)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2.0f);
            return;
        }

        // Delete mode is reset on every call, even when the same album is requested again.
        ReadyDelete = false;

        // Asking for the album already open stops here, so no new query or window is created.
        if (this.currCharId == charId)
            return;
        this.currCharId = charId;
        this.showUploadPanel = showUploadPanel;

        // Cleared here because RecvQueryPhotoAlbum appends rather than replaces.
        listPhotoAlbumInfo.Clear();
        //显示相册窗口
        if (isUIActive)
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.PhotoAlbum);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PhotoAlbum, GUIBase.EUIShowType.PopChild);
    }

    public void CloseUI()
    {
        currCharId = 0;
        listPhotoAlbumInfo.Clear();

        if (isUIActive)
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.PhotoAlbum);
    }

    // UI 初始化之后 调用
    public void OnUIInit()
    {
        QueryPhotoAlbum(currCharId);
        EventMgr.Instance.FireEvent(EEventType.PhotoPick_ShowPrePickerCtrl, showUploadPanel);
        // The upload CRC record is loaded after the query is sent.
        mPhotoAlbumUploadRecord.LoadSelfCRCRecord();
    }

    /// <summary>
    /// 是否已经记录，以确定重复上传
    /// </summary>
    public bool CheckRepeatUpload(uint photoCRC)
    {
        return mPhotoAlbumUploadRecord.isRecord(photoCRC);
    }

    //////////////////////////////////////////////////////////////////////////
    /// 相册查询

    public void QueryPhotoAlbum(long charId)
    {
        QueryPhotoAlbum(charId, 0, 10000); //start和count先用不到
    }


    public void QueryPhotoAlbum(long charId, int startIndex, int count)
    {
        ZenmeTec.CSPicShowMsg msg = new ZenmeTec.CSPicShowMsg();
        msg.StartIndex = startIndex;
        // For example, 0 and 10000 request indices 0 through 10000.
        msg.EndIndex = startIndex + count;
        msg.CharId = charId;

        clientNetwork.StartSendMsg(msg);
    }

    public void RecvQueryPhotoAlbum(ZenmeTec.SCPicturesMsg msg)
    {
        if (msg == null)
            return;

        if (msg.Ps == null)
            msg.Ps = new List<ZenmeTec.Picture>();

        // A reply for a different character is not stored; its pictures are only passed on through
        // PhotoAlbum_RecvPhotoList.
        if (currCharId != msg.CharId)
        {
            EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_RecvPhotoList, msg.Ps);
            return;
        }

        totalPhotoCount = msg.Total;
        currName = msg.CharName;

        // Appended to whatever the list holds, relying on ShowPhotoAlbum or CloseUI having cleared
        // it.
        if (msg.Ps != null)
            msg.Ps.ForEach(photo =>
            {
                listPhotoAlbumInfo.Add(photo);
            });

        EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_RefreshPhotoList, true);
    }

    //////////////////////////////////////////////////////////////////////////
    /// 相册上传
    public void UploadPhoto(string szPhotoId, string szThumbnail)
    {
        ZenmeTec.CSPicUploadMsg msg = new ZenmeTec.CSPicUploadMsg();
        msg.Pic = szPhotoId;
        msg.Thumbnails = szThumbnail;

        clientNetwork.StartSendMsg(msg);
    }

    public void RecvUploadPhoto(ZenmeTec.SCPicUploadOkMsg msg)
    {
        if (msg == null || msg.Pic == null)
            return;

        // The newest upload goes first, which places it right after the upload button in the
        // panel's sort.
        listPhotoAlbumInfo.Insert(0, msg.Pic);
        EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_AddNewPhoto, msg.Pic);
        // The CRC is read from the picker's last loaded texture when this reply arrives, so
        // CheckRepeatUpload can later match the same image.
        mPhotoAlbumUploadRecord.RecordPhoto(msg.Pic.Pic, GUIPhotoPicker.LastStoreLoadTextueCRC);
    }

    //////////////////////////////////////////////////////////////////////////
    /// 相应动作

    /// <summary>
    /// 赞
    /// </summary>
    public void PhotoActionUp(string szPhotoId)
    {
        // CheckSendMsg must pass for this message type, or nothing is sent and nothing is
        // recorded.
        if (!CommonHeader.CheckSendMsg(ZenmeTec.CSMessageHelper.getMessageType(typeof(ZenmeTec.CSPicActionMsg)), 1.0f))
            return;

        PhotoAction(szPhotoId, ZenmeTec.PicAction.UP);
        // The like is marked locally before the reply arrives; RecvPhotoAction clears it if the
        // server does not answer with state 1.
        Instance.photoAlbumLikeHateRecord.RecordPhoto(szPhotoId, true);
    }

    /// <summary>
    /// 丑  踩
    /// </summary>
    public void PhotoActionDown(string szPhotoId)
    {
        if (!CommonHeader.CheckSendMsg(ZenmeTec.CSMessageHelper.getMessageType(typeof(ZenmeTec.CSPicActionMsg)), 1.0f))
            return;

        PhotoAction(szPhotoId, ZenmeTec.PicAction.DOWN);
        Instance.photoAlbumLikeHateRecord.RecordPhoto(szPhotoId, false);
    }

    /// <summary>
    /// 删
    /// </summary>
    public void PhotoActionDel(string szPhotoId)
    {
        // Delete goes straight to PhotoAction without the CheckSendMsg gate.
        PhotoAction(szPhotoId, ZenmeTec.PicAction.DEL);
    }

    /// <summary>
    /// 送礼
    /// </summary>
    public void PhotoActionGift(string szPhotoId)
    {
        if (!CommonHeader.CheckSendMsg(ZenmeTec.CSMessageHelper.getMessageType(typeof(ZenmeTec.CSPicActionMsg)), 2.0f))
            return;

        PhotoAction(szPhotoId, ZenmeTec.PicAction.GIFT);
    }

    /// <summary>
    /// 分享（向服务器发消息）
    /// </summary>
    /// <param name="szPhotoId"></param>
    public void PhotoActionShare(string szPhotoId)
    {
        if (!CommonHeader.CheckSendMsg(ZenmeTec.CSMessageHelper.getMessageType(typeof(ZenmeTec.CSPicActionMsg)), 2.0f))
            return;

        PhotoAction(szPhotoId, ZenmeTec.PicAction.SHARE);
    }

    //设置头像
    public void PhotoActionHead(string szPhotoId)
    {
        if (!CommonHeader.CheckSendMsg(ZenmeTec.CSMessageHelper.getMessageType(typeof(ZenmeTec.CSPicActionMsg)), 2.0f))
            return;

        PhotoAction(szPhotoId, ZenmeTec.PicAction.HEAD);
    }

    public void PhotoAction(string szPhotoId, ZenmeTec.PicAction action)
    {
        // Only pictures in the current list can be acted on; unknown or empty ids send nothing.
        if (string.IsNullOrEmpty(szPhotoId) || GetPhoto(szPhotoId) == null)
            return;

        ZenmeTec.CSPicActionMsg msg = new ZenmeTec.CSPicActionMsg();
        // CharId is the album owner, not the acting player.
        msg.CharId = CharId;
        msg.Pic = szPhotoId;
        msg.Action = action;
        clientNetwork.StartSendMsg(msg);
    }

    public void RecvPhotoAction(ZenmeTec.SCPicActionResultMsg msg)
    {
        if (msg == null)
            return;

        // Replies for pictures no longer in the list are ignored.
        ZenmeTec.Picture pic = GetPhoto(msg.Pic);
        if (pic == null)
            return;

        switch (msg.Action)
        {
            case ZenmeTec.PicAction.UP:
                // State 1 is the only value treated as success here.
                if (msg.State == 1)
                {
                    pic.UpCount++;
                    EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_PhotoActionUpdate, msg.Pic);
                    EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_PhotoActionPraise, currCharId);
                }
                else
                {
                    Instance.photoAlbumLikeHateRecord.EraserRecordPhoto(msg.Pic, true);
                }
                break;
            case ZenmeTec.PicAction.DOWN:
                if (msg.State == 1)
                {
                    pic.DownCount++;
                    EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_PhotoActionUpdate, msg.Pic);
                }
                break;
            case ZenmeTec.PicAction.DEL:
                if (msg.State == 1)
                {
                    listPhotoAlbumInfo.Remove(pic);
                    // The shortened list is broadcast first, then the delete event for the single
                    // picture.
                    EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_RecvPhotoList, listPhotoAlbumInfo);
                    EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_PhotoActionDelete, msg.Pic);

                    // The thumbnail name is looked up by picture id so both server files can be
                    // removed. The upload record entry is then dropped, so the same image is no
                    // longer reported as a repeat.
                    string szThumbnail = UserPicMgr.Instance.GetPhotoThumbnailName(msg.Pic);
                    ConfigUpdate.Instance.DelUploadServerPicture(msg.Pic);
                    ConfigUpdate.Instance.DelUploadServerPicture(szThumbnail);

                    mPhotoAlbumUploadRecord.EraserRecordPhoto(msg.Pic);
                }
                break;
            case ZenmeTec.PicAction.GIFT: // 送礼物
                // Gift, share and head replies only ask the panel to redraw the entry; no data
                // changes and State is not checked.
                EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_PhotoActionUpdate, msg.Pic);
                break;
            case ZenmeTec.PicAction.SHARE: // 分享
                EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_PhotoActionUpdate, msg.Pic);
                break;
            case ZenmeTec.PicAction.HEAD: // 设为头像
                EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_PhotoActionUpdate, msg.Pic);
                break;
        }
    }

}
