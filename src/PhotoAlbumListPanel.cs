/*
 * Drives the album window: one cloned PhotoAlbumSummary per picture inside an NGUI grid, plus the
 * upload button, delete toggle, picker area and wait indicator. It reacts to events fired by
 * PhotoAlbumMgr to add, update, delete and refresh entries. Upload callbacks from
 * PrePhotoPickerEvent components create placeholders and show progress. Grid order comes from
 * renaming each entry by its position in the manager's picture list. Thumbnails load lazily, only
 * for entries visible in the scroll panel, and are all unloaded when the panel is disabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("rrmusic/PhotoAlbum/PhotoAlbumListPanel")]
public class PhotoAlbumListPanel : MonoBehaviour
{
    UILabel txtName = null;
    UILabel txtTotalCount = null;
    GameObject objUploadBtn = null;
    GameObject objDelPhotoBtn = null;
    GameObject objLoadWaitUI = null;
    GameObject objPrePhotoPicker = null;
    UIPanel panel = null;
    UIDraggablePanel dragPanel = null;
    UIGrid gridSummaryList = null;
    PhotoAlbumSummary cboPhotoSummaryTemplate = null;
    /// <summary>
    /// Summaries currently shown, in creation order; the on-screen order is set by object names,
    /// not by this list.
    /// </summary>
    List<PhotoAlbumSummary> listPhotoSummary = new List<PhotoAlbumSummary>();

    // 可删除前提下的待删除状态
    private bool readyDelete
    {
        get
        {
            return PhotoAlbumMgr.Instance.ReadyDelete;
        }
    }

    public bool Visible
    {
        get { return gameObject.activeInHierarchy; }
        set { gameObject.SetActive(value); }
    }

    public bool showLoadWaitUI
    {
        // Reads false when the wait object was not found in Awake.
        get { return null != objLoadWaitUI ? objLoadWaitUI.activeInHierarchy : false; }
        set
        {
            if (null != objLoadWaitUI)
                objLoadWaitUI.SetActive(value);
        }
    }

    private string PlayerName
    {
        set
        {
            if (null == txtName)
                return;
            txtName.text = value;

            ZenmeTec.BusinessCardInfo businessCardInfo = BusinessCardMgr.Instance.CurrBusinessCardInfo;
            // Sex-based name colours are applied only when the current business card belongs to
            // the album owner; otherwise the label keeps its existing colours.
            if (businessCardInfo != null && businessCardInfo.CharId == PhotoAlbumMgr.Instance.CharId)
            {
                txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(businessCardInfo.Sex);
                txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(businessCardInfo.Sex);
            }
        }
    }

    private int TotalPhotoCount
    {
        set
        {
            string strFormat = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PHOTO_ALBUM_TOTAL_COUNT);
            if (null != txtTotalCount)
                txtTotalCount.text = StringFormat.Format(strFormat, value);
        }
    }

    /// <summary>
    /// Adds summaries only for picture ids not yet shown, without refreshing per picture, then
    /// sorts and loads thumbnails once at the end. Summaries whose pictures have left the list are
    /// not touched here.
    /// </summary>
    public void RefreshAlbum(List<ZenmeTec.Picture> listPhotoAlbumInfo)
    {
        PlayerName = PhotoAlbumMgr.Instance.Name;
        TotalPhotoCount = null != listPhotoAlbumInfo ? listPhotoAlbumInfo.Count : 0;

        if (listPhotoAlbumInfo == null || listPhotoAlbumInfo.Count == 0)
            return;

        foreach (ZenmeTec.Picture info in listPhotoAlbumInfo)
        {
            PhotoAlbumSummary summary = GetPhotoAlbumSummary(info.Pic);
            if (null == summary)
                AddNewPhoto(info, false);
        }

        RefreshPhotoList();
    }

    /// <summary>
    /// 添加新的相片记录,如果refresh为true，则会刷新相册列表
    /// </summary>
    public PhotoAlbumSummary AddNewPhoto(ZenmeTec.Picture info, bool refresh)
    {
        PhotoAlbumSummary summary = CreateNewPhotoAlbumSummary();
        if (null == summary)
            return null;

        // New entries follow the current delete mode so they match the rest of the grid.
        summary.showDelBtn = readyDelete;
        summary.photoAlbumInfo = info;
        listPhotoSummary.Add(summary);

        if (refresh)
            RefreshPhotoList();

        return summary;
    }

    public void DelePhoto(PhotoAlbumSummary summary, bool refresh)
    {
        if (!listPhotoSummary.Contains(summary))
            return;

        // Taken out of the list before destroying. DestroyImmediate ensures the following
        // Reposition no longer lays the object out.
        listPhotoSummary.Remove(summary);
        if (null != summary)
        {
            DestroyImmediate(summary.gameObject);
        }

        if (refresh)
            RefreshPhotoList();
    }

    public PhotoAlbumSummary GetPhotoAlbumSummary(string szPhotoId)
    {
        // Linear search; the first summary whose picture id matches is returned.
        foreach (PhotoAlbumSummary summary in listPhotoSummary)
        {
            if (null != summary && summary.photoAlbumInfo != null && summary.photoAlbumInfo.Pic == szPhotoId)
                return summary;
        }

        return null;
    }

    private void RefreshPhotoList()
    {
        List<ZenmeTec.Picture> listPicTemp = PhotoAlbumMgr.Instance.PhotoAlbumInfoList;
        foreach (PhotoAlbumSummary summary in listPhotoSummary)
        {
            if (null == summary)
                continue;

            ZenmeTec.Picture Picture = summary.photoAlbumInfo;
            int index = 1; // 用于重制名称，方便排序
            if (listPicTemp.Contains(Picture))
            {
                // Position 0 in the manager list becomes name "0002" and position 5 becomes
                // "0006"; pictures absent from that list keep "0001". "00000UploadBtn" sorts ahead
                // of all of them, and the manager inserts new uploads at index 0, so those appear
                // right after the button.
                index = listPicTemp.IndexOf(Picture) + 2;
                // 1为上传按钮的位置
            }

            summary.gameObject.name = StringFormat.Format("{0:0000}", index);
        }

        if (null != gridSummaryList)
        {
            // With sorted set, the grid orders its children by name before placing them.
            gridSummaryList.sorted = true;
            gridSummaryList.Reposition();
        }

        // Repositioning can bring other entries into view, so visible thumbnails are loaded again.
        OnPanelSpringFinished();
    }

    private void ClearPhotoList()
    {
        // Always takes index 0, because DelePhoto removes the entry from the list; iterating with
        // foreach would modify the list during enumeration.
        while (listPhotoSummary.Count > 0)
        {
            DelePhoto(listPhotoSummary[0], false);
        }
    }

    void Awake()
    {
        // Lets the static upload callback reach the live panel; cleared in OnDestroy.
        This = this;
        // 初始化相关控件
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Label/Name");
        txtTotalCount = NGUITools.FindChildComponent<UILabel>(gameObject, "Label/TotalCount");
        objUploadBtn = NGUITools.FindChild(gameObject, "PhotoList/Grid/00000UploadBtn");
        objDelPhotoBtn = NGUITools.FindChild(gameObject, "ButtonDel");
        // Upload and delete buttons appear only on the viewer's own album.
        objUploadBtn.SetActive(PhotoAlbumMgr.Instance.isSelf);
        if (null != objDelPhotoBtn)
        {
            objDelPhotoBtn.SetActive(PhotoAlbumMgr.Instance.isSelf);
        }
        objLoadWaitUI = NGUITools.FindChild(gameObject, "LoadWaitUI");
        showLoadWaitUI = false;// 初始化时，默认隐藏
		objPrePhotoPicker = NGUITools.FindChild(gameObject, "PrePhotoPicker");
		// Callbacks are wired before the picker is hidden, because GetComponentsInChildren without
		// includeInactive skips inactive objects.
		PrePhotoPickerEvent[] arrPhotoPicker = objPrePhotoPicker.GetComponentsInChildren<PrePhotoPickerEvent>();
		if (arrPhotoPicker != null)
        {
		    foreach (PrePhotoPickerEvent photoPick in arrPhotoPicker)
		    {
		        photoPick.callBack = OnTextureUploadCallBack;
		    }
		}
        if (null != objPrePhotoPicker)
            objPrePhotoPicker.SetActive(false);
        panel = NGUITools.FindChildComponent<UIPanel>(gameObject, "PhotoList");
        dragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(gameObject, "PhotoList");
        gridSummaryList = NGUITools.FindChildComponent<UIGrid>(gameObject, "PhotoList/Grid");
        if (null != dragPanel)
            dragPanel.onSpringFinished = OnPanelSpringFinished;

        cboPhotoSummaryTemplate = NGUITools.FindChildComponent<PhotoAlbumSummary>(gameObject, "PhotoList/Grid/Photo");
        // The template stays hidden so it is never laid out as a photo; CreateNewPhotoAlbumSummary
        // activates each clone.
        if (null != cboPhotoSummaryTemplate)
            cboPhotoSummaryTemplate.gameObject.SetActive(false);

        // 注册相关事件
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_AddNewPhoto, OnAddNewPhoto);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_RefreshPhotoList, OnRefreshPhotoList);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_PhotoActionUpdate, OnPhotoActionUpdate);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_PhotoActionDelete, OnPhotoActionDelete);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_ShowPrePickerCtrl, ShowPrePickerCtrl);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_ReadyDeletePhoto, OnReadyDeletePhoto);
    }

    void Start()
    {

    }

    void OnDestroy()
    {
        This = null;
        // Each registration made in Awake has its matching removal here.
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_AddNewPhoto, OnAddNewPhoto);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_RefreshPhotoList, OnRefreshPhotoList);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_PhotoActionUpdate, OnPhotoActionUpdate);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_PhotoActionDelete, OnPhotoActionDelete);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_ShowPrePickerCtrl, ShowPrePickerCtrl);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_ReadyDeletePhoto, OnReadyDeletePhoto);

        // Also destroys every summary object.
        ClearPhotoList();
    }

    void OnEnable()
    {
        // Reloads thumbnails of visible entries when the window is shown again, since OnDisable
        // unloaded them all.
        OnPanelSpringFinished();
    }

    void OnDisable()
    {
        foreach (PhotoAlbumSummary summary in listPhotoSummary)
        {
            if (null == summary)
                continue;

            // Frees the thumbnail of every entry, visible or not.
            summary.UnLoadPhotoThumbnail();
        }
    }

    private void OnRefreshPhotoList(object param)
    {
        // The parameter is ignored; the manager's current list is always used.
        RefreshAlbum(PhotoAlbumMgr.Instance.PhotoAlbumInfoList);
    }

    private void OnAddNewPhoto(object param)
    {
        ZenmeTec.Picture info = (ZenmeTec.Picture)param;
        if (info == null)
            return;

        // An existing summary, such as a placeholder made during upload, only takes the server's
        // picture record. A new one is added and gets its thumbnail at once instead of waiting for
        // a scroll.
        PhotoAlbumSummary summary = GetPhotoAlbumSummary(info.Pic);
        if (null == summary)
        {
            summary = AddNewPhoto(info, true);
            if (null != summary)
                summary.LoadPhotoThumbnail();
        }
        else
            summary.photoAlbumInfo = info;

        // Counted from the manager's list, which already holds the new picture.
        TotalPhotoCount = PhotoAlbumMgr.Instance.PhotoAlbumInfoList.Count;
    }

    private void OnPhotoActionUpdate(object param)
    {
        string szPhotoId = (string)param;
        if (string.IsNullOrEmpty(szPhotoId))
            return;

        PhotoAlbumSummary summary = GetPhotoAlbumSummary(szPhotoId);
        if (null != summary)
        {
            // Reassigns the summary's own picture after the manager changed that picture's counts.
            summary.photoAlbumInfo = summary.photoAlbumInfo;
        }
    }

    private void OnPhotoActionDelete(object param)
    {
        string szPhotoId = (string)param;
        if (string.IsNullOrEmpty(szPhotoId))
            return;

        PhotoAlbumSummary summary = GetPhotoAlbumSummary(szPhotoId);
        if (null != summary)
        {
            DelePhoto(summary, true);
        }

        // Recounted even when no summary matched the id.
        TotalPhotoCount = PhotoAlbumMgr.Instance.PhotoAlbumInfoList.Count;
    }

    private PhotoAlbumSummary CreateNewPhotoAlbumSummary()
    {
        // Clones the template under the grid, so both must have been found in Awake.
        GameObject objNew = NGUITools.AddCloneChild(gridSummaryList.gameObject, cboPhotoSummaryTemplate.gameObject);
        if (null == objNew)
            return null;

        objNew.SetActive(true);
        PhotoAlbumSummary photoSummary = objNew.GetComponent<PhotoAlbumSummary>();
        return photoSummary;
    }

    private void OnPanelSpringFinished()
    {
        foreach (PhotoAlbumSummary summary in listPhotoSummary)
        {
            // Only entries inside the panel's view load thumbnails and take the delete-mode state;
            // the rest are handled when scrolling brings them in.
            if (null != summary && summary.VisibleInPanel(panel))
            {
                summary.LoadPhotoThumbnail();
                summary.showDelBtn = readyDelete;
            }
        }
    }

    private void ShowPrePickerCtrl(object param)
    {
        // The parameter must be a boxed bool; the manager fires this event with its
        // showUploadPanel flag.
        bool bShow = (bool)param;
        if (null != objPrePhotoPicker)
            objPrePhotoPicker.SetActive(bShow);
    }

    private void OnReadyDeletePhoto(object param)
    {
        foreach (PhotoAlbumSummary summary in listPhotoSummary)
        {
            if (null == summary)
                continue;

            // Unlike OnPanelSpringFinished, this updates every entry, including off-screen ones.
            summary.showDelBtn = readyDelete;
        }
    }

    private static PhotoAlbumListPanel This = null;

    private void OnTextureUploadProcess(UploadPicParam param)
    {
        if (param == null)
            return;
        if (param.UploadType != EUploadPicType.Photo)
            return;

        string szPhotoId = param.GetSrvFileName(EUploadSubPicType.Photo); // 实际存储路径
        string szThumbnail = param.GetSrvFileName(EUploadSubPicType.PhotoThumbnail);
        // Both server names are needed to match or build the placeholder entry.
        if (string.IsNullOrEmpty(szPhotoId) || string.IsNullOrEmpty(szThumbnail))
            return;

        if (param.CurrState == EUploadPicState.Success)
        {
            // 上传成功，5秒后隐藏上传栏
            PhotoAlbumSummary summary = GetPhotoAlbumSummary(szPhotoId);
            if (null != summary)
            {
                summary.UploadProgress = 1f;
                summary.ShowUploadProgressDelay(false, 5f); 
            }
        }
        else if (param.CurrState == EUploadPicState.Failure)
        {
            // 上传失败
            PhotoAlbumSummary summary = GetPhotoAlbumSummary(szPhotoId);
            if (null != summary)
            {
                summary.ShowUploadProgress = true;
                // On failure the bar stays visible with progress set to -1.
                summary.UploadProgress = -1f;
            }
        }
        else if (param.CurrState == EUploadPicState.Uploading || param.CurrState == EUploadPicState.Ready)
        {
            PhotoAlbumSummary summary = GetPhotoAlbumSummary(szPhotoId);
            if (null == summary)
            {
                // On the first progress report, a placeholder holding only the two server names is
                // added. The later PhotoAlbum_AddNewPhoto event then finds it by id and fills it
                // in instead of adding a second entry.
                ZenmeTec.Picture picture = new ZenmeTec.Picture();
                picture.Pic = szPhotoId;
                picture.Thumbnails = szThumbnail;
                summary = AddNewPhoto(picture, true);
            }
            if (null != summary)
            {
                summary.ShowUploadProgress = true;
                summary.UploadProgress = param.Progress;
            }
        }
    }

    /// <summary>
    /// Static so it can be handed to the picker components. It forwards each state to the live
    /// panel when one exists; the server message and picker closing happen even without a panel.
    /// </summary>
    private static void OnTextureUploadCallBack(UploadPicParam param)
    {
        if (param == null)
            return;
        if (param.UploadType != EUploadPicType.Photo)
            return;

        string szPhotoId = param.GetSrvFileName(EUploadSubPicType.Photo); // 实际存储路径
        string szThumbnail = param.GetSrvFileName(EUploadSubPicType.PhotoThumbnail);

        if (param.CurrState == EUploadPicState.Success)
        {
            if (null != This)
                This.OnTextureUploadProcess(param);

            // The server is told about the photo only after the file upload reports success.
            if (!string.IsNullOrEmpty(szPhotoId) && !string.IsNullOrEmpty(szThumbnail))
                PhotoAlbumMgr.Instance.UploadPhoto(szPhotoId, szThumbnail);

            PhotoPickerMgr.Instance.CloseUI();
        }
        else if (param.CurrState == EUploadPicState.Failure)
        {
            if (null != This)
                This.OnTextureUploadProcess(param);
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.UPLOAD_PHOTO_FAILED, 3f);

            PhotoPickerMgr.Instance.CloseUI();
        }
        else if (param.CurrState == EUploadPicState.Uploading || param.CurrState == EUploadPicState.Ready)
        {
            if (null != This)
                This.OnTextureUploadProcess(param);

            // While uploading, the picker is hidden rather than closed.
            PhotoPickerMgr.Instance.HideUI();
        }
    }
}
