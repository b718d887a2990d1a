/*
 * Handlers for the album list buttons: uploading a new photo, toggling delete mode and leaving the
 * detail panel. They act through the album manager's state and event broadcasts.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/PhotoAlbum/PhotoAlbumBtnEvent")]
public class PhotoAlbumBtnEvent : MonoBehaviour
{
    void OnUploadNewPhoto()
    {
        // The photo-count limit stops the upload before any message is sent.
        if (PhotoAlbumMgr.Instance.selfReachMaxCount)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.MAX_PHOTO_COUNT_LIMIT, 3f);
            return;
        }

        // A click notification goes to the server only when the ini key UpLoad/issendpicmsg equals
        // 1.
        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null &&
            GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("UpLoad", "issendpicmsg", 0) == 1)
        {
            ZenmeTec.CSClickUpLoadPicButtonMsg ClickBtnMsg = new ZenmeTec.CSClickUpLoadPicButtonMsg();
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(ClickBtnMsg);
        }

        // Leaves delete mode and broadcasts that before the picker opens.
        PhotoAlbumMgr.Instance.ReadyDelete = false;
        EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_ReadyDeletePhoto, false);

        EventMgr.Instance.FireEvent(EEventType.PhotoPick_ShowPrePickerCtrl, true);
    }

    void OnReadyDelPhoto()
    {
        PhotoAlbumMgr.Instance.ReadyDelete = !PhotoAlbumMgr.Instance.ReadyDelete;
        EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_ReadyDeletePhoto, PhotoAlbumMgr.Instance.ReadyDelete);
    }

    void OnReturnPhotoAlbum()
    {
        EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_ShowPhotoDetailPanel, false);
    }
}
