/*
 * Shows one album entry: its thumbnail, upload count, upload progress text and delete button, all
 * looked up by child name in Awake. Assigning photoAlbumInfo sets the count and shows it only when
 * UpCount is above zero. LoadPhotoThumbnail and UnLoadPhotoThumbnail load and release the
 * thumbnail widget, and OnDestroy releases it too. A thumbnail click opens the detail panel at
 * this entry's index in PhotoAlbumMgr. The delete button asks for confirmation before
 * PhotoAlbumMgr deletes the picture.
 */
using System.Collections;
using UnityEngine;

[AddComponentMenu("rrmusic/PhotoAlbum/PhotoAlbumSummary")]
public class PhotoAlbumSummary : MonoBehaviour
{
    public int TotalCount
    {
        set
        {
            if (cboTotalCount)
            {
                cboTotalCount.Count = value;
            }
        }
    }

    private bool TotalCountVisible
    {
        set
        {
            if (cboTotalCount)
            {
                cboTotalCount.Visible = value;
            }
        }
    }

    void CheckTotalCountVisible()
    {
        if (mPhotoAlbumInfo != null)
        {
            // The count stays hidden for zero or negative UpCount.
            TotalCountVisible = mPhotoAlbumInfo.UpCount > 0;
        }
    }

    public ZenmeTec.Picture photoAlbumInfo
    {
        set
        {
            mPhotoAlbumInfo = value;
            if (mPhotoAlbumInfo != null)
            {
                TotalCount = mPhotoAlbumInfo.UpCount;
                CheckTotalCountVisible();
            }
        }

        get
        {
            return mPhotoAlbumInfo;
        }
    }

    /// <summary>
    /// progress:0~0.99999-->顯示上傳進度
    ///                < 0.0-->顯示上傳失敗
    ///              >= 0.99999-->顯示上傳成功
    /// </summary>
    public float UploadProgress
    {
        // Worked values: -0.1 shows the failure text, 1.0 shows the success text, and 0.5 formats
        // the uploading text with 0.5. If the chosen message text is empty, the label keeps its
        // old text.
        set
        {
            string progress = string.Empty;
            if (value < 0f)
            {
                progress = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PHOTO_UPLOAD_FAILURE);
            }
            else if (value >= 0.99999)
            {
                progress = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PHOTO_UPLOAD_SUCCESS);
            }
            else
            {
                progress = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PHOTO_UPLOADING);
                if (!string.IsNullOrEmpty(progress))
                {
                	progress = StringFormat.Format(progress, value);
                }
            }

            if (txtUpProgress && !string.IsNullOrEmpty(progress))
            {
                txtUpProgress.text = progress;
            }
        }
    }

    public bool ShowUploadProgress
    {
        set
        {
            if (txtUpProgress)
            {
                txtUpProgress.gameObject.SetActive(value);
            }
        }
    }

    /// <summary>
    /// The delay is passed to WaitForSeconds, which counts in seconds.
    /// </summary>
    IEnumerator SetUploadProgressVisible(bool visible, float timeMS)
    {
        yield return new WaitForSeconds(timeMS);
        ShowUploadProgress = visible;
    }

    public void ShowUploadProgressDelay(bool show, float fTimeMS)
    {
        StartCoroutine(SetUploadProgressVisible(show, fTimeMS));
    }

    public bool showDelBtn
    {
        set
        {
            btnDelete.gameObject.SetActive(value);
        }
    }


    public void LoadPhotoThumbnail()
    {
        if (mPhotoAlbumInfo == null)
        {
            return;
        }

        // Rechecks count visibility, since Start hides the count.
        CheckTotalCountVisible();

        // Reuses or replaces the previous widget, so repeated calls do not stack widgets.
        thumbnailWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(thumbnailWidget, mPhotoAlbumInfo.Thumbnails, texThumbnail);
    }

    public void UnLoadPhotoThumbnail()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(thumbnailWidget);
        thumbnailWidget = null;
    }

    public bool VisibleInPanel(UIPanel panel)
    {
        // False when there is no panel. Otherwise it is true only if the thumbnail texture is
        // inside the panel's visible area.
        return null != panel && panel.IsVisible(texThumbnail);
    }

    private ZenmeTec.Picture mPhotoAlbumInfo;

    private UILabel txtUpProgress;
    private CountTip cboTotalCount;
    private UIButton btnDelete;
    private UITexture texThumbnail;
    private UserHeadIconWidget thumbnailWidget;

    void Awake()
    {
        txtUpProgress = NGUITools.FindChildComponent<UILabel>(gameObject, "UploadProgress");
        cboTotalCount = NGUITools.FindChildComponent<CountTip>(gameObject, "InfoNumber");
        btnDelete = NGUITools.FindChildComponent<UIButton>(gameObject, "CloseButton");
        texThumbnail = NGUITools.FindChildComponent<UITexture>(gameObject, "Thumbnail");
        // The progress label starts hidden until an upload shows it.
        ShowUploadProgress = false;
    }

    void Start()
    {
        // Hides the count first, then shows it again if info was already assigned with UpCount
        // above zero.
        TotalCountVisible = false;
        CheckTotalCountVisible();
    }

    void OnDestroy()
    {
        UnLoadPhotoThumbnail();
    }

    void OnThumbnailClick()
    {
        EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_ShowPhotoDetailPanel, true);        
        // The detail panel is opened before the lookup. The photo is shown only when this entry's
        // info is found in the list.
        int index = PhotoAlbumMgr.Instance.PhotoAlbumInfoList.IndexOf(this.photoAlbumInfo);
        if (index == -1)
        {
            return;
        }
        EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_ShowDetailPhoto, index);
    }

    void OnDelBtnClick()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.DEL_PHOTO_CONFIRM, OnDelMsgCallBack, null);
    }

    void OnDelMsgCallBack(bool ok, object param)
    {
        // Deletes only when the dialog was confirmed.
        if (ok)
        {
            PhotoAlbumMgr.Instance.PhotoActionDel(photoAlbumInfo.Pic);
        }
    }

    void OnThumbnailLoadOK()
    {
    }
}
