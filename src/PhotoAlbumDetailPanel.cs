/*
 * Full-screen viewer that pages through the album manager's picture list using a looping drag
 * panel with three slots. Each slot pairs a texture with a loader widget. The slot at the panel's
 * current index shows the full photo, and the slots on either side show thumbnails of the previous
 * and next photos, wrapping at both ends of the list. When a drag or spring settles, the change in
 * slot index becomes a step of one photo forward or back, the neighbours are reloaded, and the old
 * full-size loader is released once its replacement has loaded. Album events pick a photo, refresh
 * like data, or move away from a deleted photo.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

[AddComponentMenu("rrmusic/PhotoAlbum/PhotoAlbumDetailPanel")]
public class PhotoAlbumDetailPanel : MonoBehaviour
{
    /// <summary>
    /// Slot count of the looping panel; the photo list can be any length, because slot and photo
    /// indices are tracked separately.
    /// </summary>
    const int MAX_COUNT = 3;

    public bool isSelf { get { return PhotoAlbumMgr.Instance.isSelf; } }

    public bool Visible
    {
        get
        {
            return gameObject.activeInHierarchy;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// An index past the end of the list gives an empty string, which the action handlers treat as
    /// "no photo".
    /// </summary>
    public string CurrPhotoId
    {
        get
        {
            List<Picture> pics = PhotoAlbumMgr.Instance.PhotoAlbumInfoList;
            return (CurrPhotoIndex < pics.Count ? pics[CurrPhotoIndex].Pic : string.Empty);
        }
    }

    /// <summary>
    /// The setter does nothing unless the value changes. It shows either the own-photo or the
    /// other-user widgets, and shows add-friend only for another user who is not already a friend.
    /// It then tweens over 0.2 s: when hiding, the top bar moves up 100 and the bottom bar down
    /// 100; when showing, both go back to the positions from InitCtrl.
    /// </summary>
    public bool showWidget
    {
        get
        {
            return bShowWidget;
        }
        set
        {
            if (bShowWidget != value)
            {
                bShowWidget = value;

                if (null != objSelfWidgets)
                {
                    objSelfWidgets.SetActive(isSelf);
                }

                if (null != objOtherWidgets)
                {
                    objOtherWidgets.SetActive(!isSelf);
                }

                if (null != objAddFriendBtn)
                {
                    objAddFriendBtn.SetActive(false);
                }

                if (!isSelf)
                {
                    bool bHaveFriend = FriendLogicMain.Instance.HaveThisFriend(PhotoAlbumMgr.Instance.CharId);
                    if (null != objAddFriendBtn)
                    {
                        objAddFriendBtn.SetActive(!bHaveFriend);
                    }
                }

                Vector3 vTopPos = vTopOrigPos;
                Vector3 vBottomPos = vBottomOrigPos;

                if (!bShowWidget)
                {
                    vTopPos.y += 100f;
                    vBottomPos.y -= 100f;
                }

                if (null != objTopWidgets)
                {
                    TweenPosition.Begin(objTopWidgets, 0.2f, vTopPos);
                }

                if (null != objBottomWidgets)
                {
                    TweenPosition.Begin(objBottomWidgets, 0.2f, vBottomPos);
                }
            }
        }
    }

    int CurrPhotoIndex { get; set; }
    int CurrPanelIndex { get { return panel.CurrIndex; } }
    /// <summary>
    /// Wraps around the three slots: current slot 0 gives previous 2, and NextPanelIndex on slot 2
    /// gives 0.
    /// </summary>
    int PrevPanelIndex 
    { 
        get 
        {
            int index = CurrPanelIndex;
            int prev = index - 1;
            if (prev < 0)
                prev = MAX_COUNT - 1;
            return prev;
        } 
    }
    int NextPanelIndex 
    { 
        get 
        {
            int index = CurrPanelIndex;
            int next = index + 1;
            if (next >= MAX_COUNT)
                next = 0;
            return next;
        } 
    }

    /// <summary>
    /// Refreshes the page labels, the like count and the like button state for the current photo.
    /// It changes nothing if the list is empty or the index is out of range.
    /// </summary>
    void ResetCurrInfo()
    {
        List<Picture> pics = PhotoAlbumMgr.Instance.PhotoAlbumInfoList;
        if (null == pics || pics.Count == 0
            || CurrPhotoIndex < 0 || CurrPhotoIndex >= pics.Count)
            return;

        Picture pic = pics[CurrPhotoIndex];

        string txt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PHOTO_ALBUM_CURR_PAGE);
        if (null != txtCurrPage)
        {
            // The label is 1-based: index 0 shows page 1.
            txtCurrPage.text = StringFormat.Format(txt, CurrPhotoIndex + 1);
        }

        txt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PHOTO_ALBUM_TOTAL_PAGE);
        if (null != txtTotalPage)
        {
            txtTotalPage.text = StringFormat.Format(txt, pics.Count);
        }

        if (null != txtTotalPage && null != pic)
        {
            cboLikeCount.Count = pic.UpCount;
            cboLikeCount.Visible = pic.UpCount > 0;
        }

        bool bSelf = PhotoAlbumMgr.Instance.isSelf;
        // The like button and its press, scale and rotation effects are disabled on one's own
        // photos or once a like is recorded. On own photos the sprite stays white instead of
        // taking the disabled colour.
        bool bRecorded = PhotoAlbumMgr.Instance.photoAlbumLikeHateRecord.isRecord(pic.Pic, true);

        if (null != btnLike)
        {
            btnLike.enabled = !bSelf && !bRecorded;
            var sprite = btnLike.gameObject.GetComponentInChildren<UISprite>();
            if (sprite)
            {
                if (bSelf)
                {
                    sprite.color = Color.white;
                }
                else
                {
                    sprite.color = bRecorded ? btnLike.disabledColor : Color.white;
                }
            }
            var buttonOffset = btnLike.gameObject.GetComponent<UIButtonOffset>();
            if (buttonOffset)
            {
                buttonOffset.enabled = !bSelf && !bRecorded;
            }
            var buttonScale = btnLike.gameObject.GetComponent<UIButtonScale>();
            if (buttonScale)
            {
                buttonScale.enabled = !bSelf && !bRecorded;
            }
            var buttonRotation = btnLike.gameObject.GetComponent<UIButtonRotation>();
            if (buttonRotation)
            {
                buttonRotation.enabled = !bSelf && !bRecorded;
            }
        }
    }

    /// <summary>
    /// Loads thumbnails of the photos before and after the current one into the slots next to the
    /// current slot, wrapping in both the list and the slots. Example: with 5 photos, current photo
    /// 0 and current slot 1, slot 0 gets photo 4 and slot 2 gets photo 1. With a single photo, both
    /// neighbours are photo 0.
    /// </summary>
    void ResetCurrPhotoThumbnail()
    {
        List<Picture> pics = PhotoAlbumMgr.Instance.PhotoAlbumInfoList;
        if (null == pics || pics.Count == 0
            || CurrPhotoIndex < 0 || CurrPhotoIndex >= pics.Count)
            return;

        int prevPhotoIndex = CurrPhotoIndex - 1;
        int nextPhotoIndex = CurrPhotoIndex + 1;
        if (prevPhotoIndex < 0)
            prevPhotoIndex = pics.Count - 1;
        if (nextPhotoIndex >= pics.Count)
            nextPhotoIndex = 0;

        // Sets the baseline that OnDragFinished compares against. Because of this, a repeated
        // OnDragFinished without a new drag returns early.
        LastPanelIndex = CurrPanelIndex;

        int iCurrPanel = CurrPanelIndex;
        int iPrevPanel = PrevPanelIndex;
        int iNextPanel = NextPanelIndex;

        // The current slot is not touched here; OnSpringFinished loads the full-size photo into
        // it.
        photoWidget[iPrevPanel] = UserHeadIconWidget.ChangeUserHeadIconWidget(photoWidget[iPrevPanel],
            pics[prevPhotoIndex].Thumbnails, texPhoto[iPrevPanel], OnPhotoLoadOK);

        photoWidget[iNextPanel] = UserHeadIconWidget.ChangeUserHeadIconWidget(photoWidget[iNextPanel],
            pics[nextPhotoIndex].Thumbnails, texPhoto[iNextPanel], OnPhotoLoadOK);

        ResetCurrInfo();
    }

    void Awake()
    {
        // The panel sends its messages to this object and calls OnSpringFinished when it settles.
        panel = NGUITools.FindChildComponent<DraggableLoopPanel>(gameObject, "PhotoPanel");
        if (null != panel)
        {
            panel.msgTarget = gameObject;
            panel.onSpringFinished = OnSpringFinished;
        }

        texPhoto[0] = NGUITools.FindChildComponent<UITexture>(gameObject, "PhotoPanel/Photo0/Photo");
        texPhoto[1] = NGUITools.FindChildComponent<UITexture>(gameObject, "PhotoPanel/Photo1/Photo");
        texPhoto[2] = NGUITools.FindChildComponent<UITexture>(gameObject, "PhotoPanel/Photo2/Photo");

        // 元素设置
        objTopWidgets = NGUITools.FindChild(gameObject, "Widgets/Top");
        objBottomWidgets = NGUITools.FindChild(gameObject, "Widgets/Bottom");
        objSelfWidgets = NGUITools.FindChild(gameObject, "Widgets/Bottom/MyPhoto");
        objOtherWidgets = NGUITools.FindChild(gameObject, "Widgets/Bottom/OtherPhoto");
        txtCurrPage = NGUITools.FindChildComponent<UILabel>(gameObject, "Widgets/Top/Label/currPage");
        txtTotalPage = NGUITools.FindChildComponent<UILabel>(gameObject, "Widgets/Top/Label/totalPage");
        btnReturn = NGUITools.FindChildComponent<UIButton>(gameObject, "Widgets/Top/ReturnButton");

        GameObject objHateBtn = NGUITools.FindChild(gameObject, "Widgets/Top/DisLikeButton");
        btnHate = NGUITools.FindChildComponent<UIButton>(gameObject, "Widgets/Top/DisLikeButton/Button");
        cboHateCount = NGUITools.FindChildComponent<CountTip>(gameObject, "Widgets/Top/DisLikeButton/InfoNumber");
        if (null != objHateBtn)
        {
            // The hate button's parent is hidden, so the detail view only offers liking.
            objHateBtn.SetActive(false);
        }

        btnLike = NGUITools.FindChildComponent<UIButton>(gameObject, "Widgets/Top/LikeButton/Button");
        cboLikeCount = NGUITools.FindChildComponent<CountTip>(gameObject, "Widgets/Top/LikeButton/InfoNumber");

        objShareBtn = NGUITools.FindChild(gameObject, "Widgets/Bottom/ButtonShare");
        objAddFriendBtn = NGUITools.FindChild(gameObject, "Widgets/Top/ButtonAddFriend");

        // 事件
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_ShowDetailPhoto, OnShowPhoto);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_PhotoActionDelete, OnPhotoActionDelete);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_PhotoActionUpdate, OnPhotoActionUpdate);
    }

    void Start()
    {

    }

    /// <summary>
    /// Must run before the first showWidget change; otherwise the tween targets stay at
    /// Vector3.zero.
    /// </summary>
    public void InitCtrl()
    {
        if (null != objTopWidgets)
        {
            vTopOrigPos = objTopWidgets.gameObject.transform.localPosition;
        }

        if (null != objBottomWidgets)
        {
            vBottomOrigPos = objBottomWidgets.gameObject.transform.localPosition;
        }
    }

    /// <summary>
    /// Releases only the slot loaders; lastShowWidget has its own release path.
    /// </summary>
    void ClearPhoto()
    {
        for (int i = 0; i < MAX_COUNT; ++i)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(photoWidget[i]);
            photoWidget[i] = null;
        }
    }

    /// <summary>
    /// Neighbour thumbnails load first, then the full current photo. OnDisable drops every slot
    /// loader, so each reshow starts from empty slots.
    /// </summary>
    void OnEnable()
    {
        ResetCurrPhotoThumbnail();
        OnSpringFinished();
    }

    void OnDisable()
    {
        ClearPhoto();
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_ShowDetailPhoto, OnShowPhoto);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_PhotoActionDelete, OnPhotoActionDelete);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_PhotoActionUpdate, OnPhotoActionUpdate);

        ClearPhoto();
        ReleaseLastUserHeadIconWidget();
    }

    /// <summary>
    /// Expects a boxed int photo index. Only the slot contents change; the panel is not scrolled.
    /// </summary>
    void OnShowPhoto(object param)
    {
        CurrPhotoIndex = (int)param;
        ResetCurrPhotoThumbnail();
        OnSpringFinished();
    }

    void OnDragIndexChange(int index)
    {
        OnDragFinished();
    }

    /// <summary>
    /// Finds the direction from the slot change. A larger slot means forward and a smaller one
    /// means back, except at the wrap: with 3 slots, moving from 0 to 2 is back and from 2 to 0 is
    /// forward. The photo index also wraps, so stepping back from photo 0 in a list of 4 gives
    /// photo 3.
    /// </summary>
    void OnDragFinished()
    {
        if (CurrPanelIndex == LastPanelIndex)
            return;

        bool bNext = true;
        if (CurrPanelIndex > LastPanelIndex)
        {
            bNext = true;
            if (CurrPanelIndex == MAX_COUNT - 1 && LastPanelIndex == 0)
            {
                bNext = false;
            }
        }
        else
        {
            bNext = false;
            if (CurrPanelIndex == 0 && LastPanelIndex == MAX_COUNT - 1)
            {
                bNext = true;
            }
        }

        CurrPhotoIndex += bNext ? 1 : -1;
        List<Picture> pics = PhotoAlbumMgr.Instance.PhotoAlbumInfoList;
        if (CurrPhotoIndex >= pics.Count)
            CurrPhotoIndex = 0;
        if (CurrPhotoIndex < 0)
            CurrPhotoIndex = pics.Count - 1;

        ResetCurrPhotoThumbnail();
    }

    /// <summary>
    /// First settles the photo index from any finished drag, then loads the full-size picture into
    /// the current slot.
    /// </summary>
    void OnSpringFinished()
    {
        OnDragFinished();

        List<Picture> pics = PhotoAlbumMgr.Instance.PhotoAlbumInfoList;
        if (null == pics || pics.Count == 0
            || CurrPhotoIndex < 0 || CurrPhotoIndex >= pics.Count)
            return;
        int iPanelIndex = CurrPanelIndex;
        // The slot's previous loader is set aside rather than released, so the old image stays
        // visible until the new one arrives.
        lastShowWidget = photoWidget[iPanelIndex];
        lastShowPhoto = texPhoto[iPanelIndex];
        photoWidget[iPanelIndex] = UserHeadIconWidget.ChangeUserHeadIconWidget(photoWidget[iPanelIndex],
            pics[CurrPhotoIndex].Pic, texPhoto[iPanelIndex], OnPhotoLoadOK, true);
    }

    /// <summary>
    /// Assigns the texture only when it differs and marks the widget changed so it redraws. It then
    /// scales the widget using PhotoPickHandleCtrl's display size for the texture.
    /// </summary>
    void OnPhotoLoadOK(UITexture texWidget, Texture2D tex2D)
    {
        if (null != texWidget)
        {
            if (texWidget.mainTexture != tex2D)
            {
                texWidget.mainTexture = tex2D;
                texWidget.MarkAsChanged();
            }

            if (null != tex2D)
            {
                Vector2 size = PhotoPickHandleCtrl.GetShowPhotoMinSizeByRoot(tex2D, 0);
                texWidget.gameObject.transform.localScale = new Vector3(size.x, size.y, 0f);
            }
        }

        // Only the load into the current slot frees the set-aside loader, and the release is
        // passed to EventMgr.PushEvent instead of being done inside this callback.
        if (texWidget == lastShowPhoto)
        {
            EventMgr.Instance.PushEvent(ReleaseLastUserHeadIconWidgetDelay, null);
        }
    }

    void ReleaseLastUserHeadIconWidgetDelay(object param)
    {
        ReleaseLastUserHeadIconWidget();
    }

    void ReleaseLastUserHeadIconWidget()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(lastShowWidget);
        lastShowWidget = null;
        lastShowPhoto = null;
    }

    void OnPhotoActionUpdate(object param)
    {
        string picIdx = (string)param;
        // Refreshes only when the event is about the photo currently shown.
        if (string.IsNullOrEmpty(picIdx) || picIdx != CurrPhotoId)
            return;

        ResetCurrInfo();
    }

    /// <summary>
    /// If photos remain, the same index is kept while it is still in range, otherwise it wraps to
    /// 0. Deleting at index 3 of 4 leaves 3 photos, so photo 0 is shown. With no photos left, the
    /// view returns to the list.
    /// </summary>
    void OnPhotoActionDelete(object param)
    {
        string picIdx = (string)param;
        if (string.IsNullOrEmpty(picIdx))
            return;

        int nPhotoCount = PhotoAlbumMgr.Instance.PhotoAlbumInfoList.Count;
        if (nPhotoCount > 0)
        {
            OnShowPhoto(CurrPhotoIndex >= nPhotoCount ? 0 : CurrPhotoIndex);
        }
        else
        {
            EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_ShowPhotoDetailPanel, false);
        }
    }

    /// <summary>
    /// Static so it can be passed without an instance. It ignores uploads that are not head icons
    /// or did not succeed, sends the server file name as the new head icon when there is one, and
    /// then closes the picker.
    /// </summary>
    public static void OnUploadHeadIconCallBack(UploadPicParam param)
    {
        if (null == param)
            return;

        if (param.UploadType != EUploadPicType.HeadIcon)
            return;

        if (EUploadPicState.Success != param.CurrState)
            return;

        string fullPath = param.GetSrvFileName(EUploadSubPicType.HeadIcon);
        if (!string.IsNullOrEmpty(fullPath))
        {
            BusinessCardMgr.Instance.SendResetHeadIcon(fullPath);
        }

        PhotoPickerMgr.Instance.CloseUI();
    }

    /// <summary>
    /// Starts false, so the first showWidget = true runs the full refresh.
    /// </summary>
    bool bShowWidget = false;
    DraggableLoopPanel panel;

    Vector3 vTopOrigPos = Vector3.zero;
    Vector3 vBottomOrigPos = Vector3.zero;

    /// <summary>
    /// Indexed by slot: photoWidget[i] is the loader that feeds texPhoto[i].
    /// </summary>
    UITexture[] texPhoto = new UITexture[MAX_COUNT];
    UserHeadIconWidget[] photoWidget = new UserHeadIconWidget[MAX_COUNT];
    /// <summary>
    /// The loader moved out of the current slot, together with its texture, held until the
    /// replacement finishes loading.
    /// </summary>
    UserHeadIconWidget lastShowWidget;
    UITexture lastShowPhoto;

    UILabel txtCurrPage;
    UILabel txtTotalPage;
    UIButton btnReturn;
    UIButton btnHate;
    CountTip cboHateCount;
    UIButton btnLike;
    CountTip cboLikeCount;
    GameObject objTopWidgets;
    GameObject objBottomWidgets;
    GameObject objSelfWidgets;
    GameObject objOtherWidgets;
    GameObject objShareBtn;
    GameObject objAddFriendBtn;

    /// <summary>
    /// Slot index at the last thumbnail refresh, used as the baseline for working out drag
    /// direction.
    /// </summary>
    int LastPanelIndex;
}
