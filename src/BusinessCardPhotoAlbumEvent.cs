/*
 * Handles a click on one photo album slot: on one's own card, a slot beyond the current photo
 * count allows upload, may send an upload-click message when a config flag is 1, and opens the
 * album either way.
 */
using UnityEngine;
[AddComponentMenu("rrmusic/BusinessCard/BusinessCardPhotoAlbumEvent")]
public class BusinessCardPhotoAlbumEvent : MonoBehaviour
{

    /// <summary>
    /// Slot position compared with the manager's photo count; with 3 photos, index 4 permits upload
    /// and index 2 does not.
    /// </summary>
    public int index;

    void OnPhotoAlbumClick()
    {
        bool bIsSelf = BusinessCardMgr.Instance.isSelf;
        bool bCanUpLoad = bIsSelf && (index > BusinessCardMgr.Instance.PhotoCount);
        // The message is sent only if the ini key UpLoad/issendpicmsg reads 1; a missing key
        // defaults to 0 and nothing is sent.
        if (bCanUpLoad &&
            GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null && 
            GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("UpLoad", "issendpicmsg", 0) == 1)
        {
            ZenmeTec.CSClickUpLoadPicButtonMsg msg = new ZenmeTec.CSClickUpLoadPicButtonMsg();
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        }
        // Opens the album for the manager's current player whether or not upload is permitted.
        PhotoAlbumMgr.Instance.ShowPhotoAlbum(BusinessCardMgr.Instance.CharId, bCanUpLoad);

    }


}
