/*
 * Handlers for the action buttons in the photo detail view. Each one reads the shown photo's id
 * from the album screen's detail panel and passes it to the album manager, the photo picker or the
 * friend logic. Comment and report only show a not-open tip.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/PhotoAlbum/PhotoAlbumActionBtnEvent")]
public class PhotoAlbumActionBtnEvent : MonoBehaviour
{
    void OnDelPhoto()
    {
        if (null == mainPanel)
            return;

        string photoId = mainPanel.CurrPhotoId;
        if (string.IsNullOrEmpty(photoId))
            return;

        // The photo id rides along as the message box parameter, so the callback deletes the photo
        // that was shown when the box opened even if the user has paged since.
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.DEL_PHOTO_CONFIRM, OnDelMsgCallBack, photoId);
    }

    void OnDelMsgCallBack(bool ok, object param)
    {
        string photoId = (string)param;
        if (ok && !string.IsNullOrEmpty(photoId))
        {
            PhotoAlbumMgr.Instance.PhotoActionDel(photoId);
        }
    }

    void OnLike()
    {
        if (null == mainPanel)
            return;

        // Users cannot like their own photos, and a like already in the local record is not sent
        // again.
        if (PhotoAlbumMgr.Instance.isSelf)
            return;

        string photoId = mainPanel.CurrPhotoId;
        if (string.IsNullOrEmpty(photoId))
            return;

        if (PhotoAlbumMgr.Instance.photoAlbumLikeHateRecord.isRecord(photoId, true))
            return;

        PhotoAlbumMgr.Instance.PhotoActionUp(photoId);
    }

    void OnHate()
    {
        if (null == mainPanel)
            return;

        if (PhotoAlbumMgr.Instance.isSelf)
            return;

        string photoId = mainPanel.CurrPhotoId;
        if (string.IsNullOrEmpty(photoId))
            return;

        // isRecord with false checks the hate record, and with true the like record.
        if (PhotoAlbumMgr.Instance.photoAlbumLikeHateRecord.isRecord(photoId, false))
            return;

        PhotoAlbumMgr.Instance.PhotoActionDown(photoId);
    }

    void OnShare()
    {
        if (null == mainPanel)
            return;

        string photoId = mainPanel.CurrPhotoId;
        if (string.IsNullOrEmpty(photoId))
            return;

        PhotoAlbumMgr.Instance.PhotoActionShare(photoId);
    }

    void OnComment()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2f);
    }

    void OnGift()
    {
        if (null == mainPanel)
            return;

        string photoId = mainPanel.CurrPhotoId;

        PhotoAlbumMgr.Instance.PhotoActionGift(photoId);
    }

    void OnSetAsHeadIcon()
    {
        if (null == mainPanel)
            return;

        string photoId = mainPanel.CurrPhotoId;
        if (string.IsNullOrEmpty(photoId))
            return;

        // Starts a 150×150 head-icon pick from this photo; the detail panel's static callback
        // sends the uploaded file as the new head icon.
        PhotoPickerMgr.Instance.PickHeadIcon(150, 150,
            photoId, PhotoAlbumDetailPanel.OnUploadHeadIconCallBack, EUploadPicType.HeadIcon);
    }

    void OnReport()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2f);
    }

    void OnAddFriend()
    {
        // Uses the album owner's character id, because this button appears only when viewing
        // someone else's album.
        FriendLogicMain.Instance.AddNewFriend(PhotoAlbumMgr.Instance.CharId, EAddFriendUI.Unused);
    }

    void OnClickPhoto()
    {
        if (null == mainPanel)
            return;

        // Tapping the photo toggles the overlay bars through the detail panel's showWidget setter.
        mainPanel.showWidget = !mainPanel.showWidget;
    }

    /// <summary>
    /// Looked up on every access through the dynamic UI's album screen instead of being cached.
    /// </summary>
    PhotoAlbumDetailPanel mainPanel
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._DynamicUI.PhotoAlbum.photoAlbumDetailPanel;
        }
    }
}
