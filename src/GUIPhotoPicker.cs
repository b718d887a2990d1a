/*
 * Drives the screen where a player picks a picture, crops it and uploads it as a head icon, album
 * photo or guild icon. OnInitMainUI wires events and Android chooser callbacks, then TakePhoto
 * fetches a picture from the album, the camera or an existing photo id. The loaded texture reaches
 * photoPickHandleCtrl.photoSource through OnTextureLoaded or PhotoLoadCallBack. OnClipOver turns
 * the crop into textures and names according to PhotoPickerMgr.Instance.uploadType. The Upload
 * methods pass these to userPicUploaderTools, at once for stored photo ids or when the matching
 * DoUpload event fires. photoPickHandleCtrl.isLoading blocks rotate, retake and clip while a load
 * runs, and OnDestroyUI undoes each registration and frees the textures.
 */
using System;
using System.IO;
using UnityEngine;

public class GUIPhotoPicker : GUIBase 
{
    /// <summary>
    /// CRC of the last file chosen for an album-photo upload, set in imagePickerChoseImage and
    /// reset to 0 after a failed read or load. It is static, so it is kept beyond one picker
    /// instance and can be read through LastStoreLoadTextueCRC.
    /// </summary>
    private static uint lastStoreLoadTextueCRC = 0;
    public static uint LastStoreLoadTextueCRC
    {
        get
        {
            return lastStoreLoadTextueCRC;
        }
    }

    private PCPhotoSimulator pcPhotoSimulator;
    private UserPicUploaderTools userPicUploaderTools;
    private TextureTrandformRender textureTrandformRender;

    private PhotoPickHandleCtrl photoPickHandleCtrl;

    private GameObject objPhotoClip;
    private GameObject objClipMask;
    private GameObject objDarkMask;
    private UserHeadIconWidget textureWidget;

    // PhotoName
    private string headIconName, headIconTopOneName, headIconSecondName;
    private string photoName, photoThumbnailName;

    // Texture
    private Texture2D lastStoreLoadTextue;
    /// <summary>
    /// Crop results owned by this picker. DestroyTempStoreTexture destroys them before each new
    /// pick or clip and when the UI closes.
    /// </summary>
    private Texture2D lastStoreTextuePhoto;
    private Texture2D lastStoreTextuePhotoThunmbnail;
    private Texture2D lastStoreTextueHead;
    private Texture2D lastStoreTextueHeadRankingTopOne;
    private Texture2D lastStoreTextueHeadRankingSecond;

    /// <summary>
    /// Chat widget visibility as it was on open, restored in OnDestroyUI because the picker hides
    /// the widget while shown.
    /// </summary>
    private bool bShowChatWidget = false;

    // temp
    string uploadHeadIconName = null;
    /// <summary>
    /// Names reported back by the upload result handlers, kept beside the expected names above.
    /// ClearUserPicName resets both sets together.
    /// </summary>
    string uploadHeadIconTopOneName = null;
    string uploadHeadIconSecondName = null;
    string uploadPhotoName = null;
    string uploadPhotoThumbnailName = null;

	public override void OnInitMainUI( AssetBundle AssetData ) 
    {
        EventMgr.Instance.FireEvent(EEventType.PhotoPick_ShowPhotoPick, true);
        EventMgr.Instance.FireEvent(EEventType.PhotoPick_ShowPrePickerCtrl, false);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_DoUploadHeadIcon, DoUploadHeadIcon);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_DoUploadPhoto, DoUploadPhoto);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_DoUploadGuildIcon, DoUploadGuildIcon);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_OnClipOver, OnClipOver);
        // Saves the current chat widget state before hiding it, so that closing the picker puts it
        // back.
        bShowChatWidget = PublicUIMgr.Instance.ShowChatWidget;
        PublicUIMgr.Instance.ShowChatWidget = false;
        objPhotoClip = NGUITools.FindChild(m_UIObject, "Main/PhotoClip");
        objClipMask = NGUITools.FindChild(m_UIObject, "Main/PhotoClip/ForeMask");
        objDarkMask = NGUITools.FindChild(m_UIObject, "Main/PhotoClip/ForeMask2");
        pcPhotoSimulator = NGUITools.FindChildComponent<PCPhotoSimulator>(m_UIObject, "Main/Plugins/PCSimulator");
        userPicUploaderTools = GlobalScriptInstanceMgr.Instance._UserPicUploaderTools;
        textureTrandformRender = NGUITools.FindChildComponent<TextureTrandformRender>(m_UIObject, "Main/Plugins/TextureTrandformRender");
        photoPickHandleCtrl = NGUITools.FindChildComponent<PhotoPickHandleCtrl>(m_UIObject, "Main/PhotoClip");

        // Hands the mask found above to the crop control. If the control is missing, Rotate,
        // TakePhoto and OnClipOver return early.
        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.ObjClipMask = objClipMask;
        }

        // Album and camera choosers report through the same two handlers. These static events
        // would keep calling this picker if OnDestroyUI did not remove the subscriptions.
        EtceteraAndroidManager.albumChooserSucceededEvent += imagePickerChoseImage;
        EtceteraAndroidManager.photoChooserSucceededEvent += imagePickerChoseImage;
        EtceteraAndroidManager.albumChooserCancelledEvent += imagePickerCancelled;
        EtceteraAndroidManager.photoChooserCancelledEvent += imagePickerCancelled;

		// Opens the chooser straight away, so the screen starts with a pick in progress.
		TakePhoto();
	}
	
	public override void OnDestroyUI() 
    {
        EventMgr.Instance.FireEvent(EEventType.PhotoPick_ShowPhotoPick, false);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_DoUploadHeadIcon, DoUploadHeadIcon);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_DoUploadPhoto, DoUploadPhoto);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_DoUploadGuildIcon, DoUploadGuildIcon);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_OnClipOver, OnClipOver);
        PublicUIMgr.Instance.ShowChatWidget = bShowChatWidget;

        // Textures are destroyed before the thumbnail widget is released and the crop control
        // reference dropped.
        DestroyTempLoadTexture();
        DestroyTempStoreTexture();

        if (null != textureWidget)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(textureWidget);
        }
        
        photoPickHandleCtrl = null;

        EtceteraAndroidManager.albumChooserSucceededEvent -= imagePickerChoseImage;
        EtceteraAndroidManager.photoChooserSucceededEvent -= imagePickerChoseImage;
        EtceteraAndroidManager.albumChooserCancelledEvent -= imagePickerCancelled;
        EtceteraAndroidManager.photoChooserCancelledEvent -= imagePickerCancelled;
    }
	
	public override void OnFocus( object obj ) 
    {}

    public bool showUI
    {
        // Showing the clip area again hides the pre-picker control and starts a fresh pick through
        // TakePhoto.
        set 
        {
            if (null != objPhotoClip)
            {
                objPhotoClip.SetActive(value);
            }
            if (value)
            {
                EventMgr.Instance.FireEvent(EEventType.PhotoPick_ShowPrePickerCtrl, false);
                TakePhoto();
            }
        }

        get
        {
            if (null == objPhotoClip)
            {
                return false;
            }
            return objPhotoClip.activeInHierarchy;
        }
    }

    public void Rotate()
    {
        if (null == photoPickHandleCtrl)
        {
            return;
        }

        if (photoPickHandleCtrl.isLoading)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PHOTO_LOADING_NOW, 2f);
            return;
        }

        // Each call adds 90 degrees, so four calls reach 360. The value is not wrapped here.
        photoPickHandleCtrl.Rotate = photoPickHandleCtrl.Rotate + 90;
    }

    public void TakePhoto()
    {
        if (null == photoPickHandleCtrl)
        {
            return;
        }

        if (photoPickHandleCtrl.isLoading)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PHOTO_LOADING_NOW, 2f);
            return;
        }

        // Crops from the previous pick are destroyed before a new picture is requested.
        DestroyTempStoreTexture();

        // Head and guild icons are cropped with the clip mask and dark overlay shown. Album photos
        // are cropped without them.
        if (PhotoPickerMgr.Instance.uploadType == EUploadPicType.HeadIcon ||
            PhotoPickerMgr.Instance.uploadType == EUploadPicType.Guild)
        {
            if (null != objClipMask)
            {
                objClipMask.SetActive(true);
            }
            if (null != objDarkMask)
            {
                objDarkMask.SetActive(true);
            }
        }
        else
        {
            if (null != objClipMask)
            {
                objClipMask.SetActive(false);
            }
            if(null != objDarkMask)
            {
                objDarkMask.SetActive(false);
            }
        }

        switch (PhotoPickerMgr.Instance.SrcType)
        {
            case PhotoPickerMgr.ESrcType.EAlbum:
                EtceteraAndroid.promptForPictureFromAlbum("albumImage.jpg");
                break;
            case PhotoPickerMgr.ESrcType.ECamera:
                EtceteraAndroid.promptToTakePhoto("photo.jpg");
                break;
            case PhotoPickerMgr.ESrcType.EFile:
				// EFile reloads a photo already stored under photoId. isLoading stays true until
				// PhotoLoadCallBack, so Rotate, TakePhoto and OnClipOver wait meanwhile.
				if (null != photoPickHandleCtrl)
				{
                    photoPickHandleCtrl.isLoading = true;
                    string photoId = PhotoPickerMgr.Instance.photoId;
                    this.textureWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(this.textureWidget, photoId, photoPickHandleCtrl.photoTextureWidget, PhotoLoadCallBack);
                }  
                break;
            default:
                break;
        }
    }

    void OnClipOver(object param)
    {
        if (null == photoPickHandleCtrl || null == photoPickHandleCtrl.photoSource)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PHOTO_CLIP_NEEN_PHOTO, 2f);
            return;
        }

        if (photoPickHandleCtrl.isLoading)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PHOTO_LOADING_NOW, 2f);
            return;
        }

        if (PhotoPickerMgr.Instance.uploadType == EUploadPicType.HeadIcon)
        {
            // Head icons need two confirmations. The first only marks the head clip range and
            // returns; the second also marks the top-one range and produces the textures.
            if (!photoPickHandleCtrl.recordHeadClipRange)
            {
                photoPickHandleCtrl.recordHeadClipRange = true;
                return;
            }
            photoPickHandleCtrl.recordHeadTopOneClipRange = true;
            
            ClearUserPicName();
            DestroyTempStoreTexture();

            // Three crops come from one selection: the main icon at the configured pick size, a
            // 512x256 top-one ranking image and a 256x256 second image.
            lastStoreTextueHead = photoPickHandleCtrl.getClipHeadTexture(PhotoPickerMgr.Instance.pickWidth, PhotoPickerMgr.Instance.pickHeight);
			lastStoreTextueHeadRankingTopOne = photoPickHandleCtrl.getClipHeadTopOneTexture(512, 256);
			lastStoreTextueHeadRankingSecond = photoPickHandleCtrl.getClipHeadTexture(256, 256);

            // Camera and album picks get a newly generated photo name from
            // GetPhotoAndThumbnailToPhotoAlbum. A stored photo reuses its photoId, and the head
            // icon names are derived from that name.
            if (PhotoPickerMgr.Instance.SrcType != PhotoPickerMgr.ESrcType.EFile)
            {
                GetPhotoAndThumbnailToPhotoAlbum();
            }
            else
            {
                photoName = PhotoPickerMgr.Instance.photoId;
            }

            headIconName = UserPicMgr.Instance.GenHeadIconName(photoName);
            headIconTopOneName = UserPicMgr.Instance.GetHeadIconTopOneName(headIconName);
            headIconSecondName = UserPicMgr.Instance.GetHeadIconSecondName(headIconName);

            EventMgr.Instance.FireEvent(EEventType.PhotoPick_HeadIconClipOK, new HeadIconClipResult(headIconName, lastStoreTextueHead));

            // A stored photo uploads at once. Other sources wait for the
            // PhotoPick_DoUploadHeadIcon event.
            if (PhotoPickerMgr.Instance.SrcType == PhotoPickerMgr.ESrcType.EFile)
            {
                UploadHeadIconTexture();
            }
        }
        else if (PhotoPickerMgr.Instance.uploadType == EUploadPicType.Photo)
        {
            DestroyTempStoreTexture();
            ClearUserPicName();

            // The CRC of the chosen file is checked against earlier uploads, so the same image is
            // refused with a tip instead of being added twice.
            bool bRepeat = PhotoAlbumMgr.Instance.CheckRepeatUpload(LastStoreLoadTextueCRC);
            if (bRepeat)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PHOTOALBUM_UPLOAD_REPEAT, 3.0f);
                return;
            }

            GetPhotoAndThumbnailToPhotoAlbum();
            // photoName is still null here when the crop failed, because ClearUserPicName ran
            // above.
            if (null == photoName)
            {
                return;
            }

            EventMgr.Instance.FireEvent(EEventType.PhotoPick_PhotoClipOK, new PhotoClipResult(photoName, lastStoreTextuePhotoThunmbnail));
            UploadPhotoTexture();
        }
        else if (PhotoPickerMgr.Instance.uploadType == EUploadPicType.Guild)
        {
            // Guild icons need a single confirmation and produce only one texture.
            photoPickHandleCtrl.recordHeadClipRange = true;

            ClearUserPicName();
            DestroyTempStoreTexture();

            lastStoreTextueHead = photoPickHandleCtrl.getClipHeadTexture(PhotoPickerMgr.Instance.pickWidth, PhotoPickerMgr.Instance.pickHeight);

            if (PhotoPickerMgr.Instance.SrcType != PhotoPickerMgr.ESrcType.EFile)
            {
                GetPhotoAndThumbnailToPhotoAlbum();
            }
            else
            {
                photoName = PhotoPickerMgr.Instance.photoId;
            }

            headIconName = UserPicMgr.Instance.GenHeadIconName(photoName);

            EventMgr.Instance.FireEvent(EEventType.PhotoPick_GuildIconClipOK, new HeadIconClipResult(headIconName, lastStoreTextueHead));

            if (PhotoPickerMgr.Instance.SrcType == PhotoPickerMgr.ESrcType.EFile)
            {
                UploadGuildIconTexture();
            }
        }
    }

    void GetPhotoAndThumbnailToPhotoAlbum()
    {
        // Crops the full photo plus a 150x150 thumbnail. Names are generated only when the crop
        // succeeds, so callers test photoName for null.
        bool bCliped = photoPickHandleCtrl.getClipPhotoTexture(out lastStoreTextuePhoto, out lastStoreTextuePhotoThunmbnail, 150, 150);
        if (!bCliped)
        {
            ClientLog.Instance.LogError("Photo Take Failed......");
            return;
        }

        photoName = UserPicMgr.Instance.GenPhotoName();
        photoThumbnailName = UserPicMgr.Instance.GetPhotoThumbnailName(photoName);
    }

    void UploadHeadIconTexture()
    {
        // A reused stored photo is encoded at quality 100, and new camera or album pictures at 65.
        int quality = (PhotoPickerMgr.Instance.SrcType == PhotoPickerMgr.ESrcType.EFile) ? 100 : 65;

        // BeginProcessTexture, the processTexture calls and EndProcessTexture run in this order,
        // with results reported to PhotoPickerMgr.Instance.UploadCallBack.
        userPicUploaderTools.BeginProcessTexture(EUploadPicType.HeadIcon, PhotoPickerMgr.Instance.UploadCallBack);
        userPicUploaderTools.processTexture(EUploadSubPicType.HeadIcon, headIconName, lastStoreTextueHead, quality);

        userPicUploaderTools.processTexture(EUploadSubPicType.HeadIconTopOne, headIconTopOneName, lastStoreTextueHeadRankingTopOne, quality);
        userPicUploaderTools.processTexture(EUploadSubPicType.HeadIconSecond, headIconSecondName, lastStoreTextueHeadRankingSecond, quality);
        userPicUploaderTools.EndProcessTexture();
    }

    void UploadPhotoTexture()
    {
        userPicUploaderTools.BeginProcessTexture(EUploadPicType.Photo, PhotoPickerMgr.Instance.UploadCallBack);
        userPicUploaderTools.processTexture(EUploadSubPicType.PhotoThumbnail, photoThumbnailName, lastStoreTextuePhotoThunmbnail, 65);
        // The thumbnail is encoded at 65 and the full photo at 45.
        userPicUploaderTools.processTexture(EUploadSubPicType.Photo, photoName, lastStoreTextuePhoto, 45);
        userPicUploaderTools.EndProcessTexture();
    }

    void UploadGuildIconTexture()
    {
        userPicUploaderTools.BeginProcessTexture(EUploadPicType.Guild, PhotoPickerMgr.Instance.UploadCallBack);
        userPicUploaderTools.processTexture(EUploadSubPicType.GuildIcon, headIconName, lastStoreTextueHead, 65);
        userPicUploaderTools.EndProcessTexture();
    }

    void DoUploadHeadIcon(object param)
    {
        // Uploads whatever textures and names the last OnClipOver left in the fields.
        UploadHeadIconTexture();
    }

    void DoUploadPhoto(object param)
    {
        UploadPhotoTexture();
    }

    void DoUploadGuildIcon(object param)
    {
        UploadGuildIconTexture();
    }

    void ClearUserPicName()
    {
        // Expected and reported names are both cleared, so a new clip starts with no names at all.
        headIconName = null;
        headIconTopOneName = null;
        headIconSecondName = null;
        photoName = null;
        photoThumbnailName = null;

        uploadHeadIconName = null;
        uploadHeadIconTopOneName = null;
        uploadHeadIconSecondName = null;
        uploadPhotoName = null;
        uploadPhotoThumbnailName = null;
    }

    void DestroyTempStoreTexture()
    {
        // Unity's object test is false for destroyed textures as well as for null. Each field is
        // nulled afterward, so a repeated call does nothing.
        if (lastStoreTextuePhoto)
        {
            DestroyImmediate(lastStoreTextuePhoto);
        }
        lastStoreTextuePhoto = null;

        if (lastStoreTextuePhotoThunmbnail)
        {
            DestroyImmediate(lastStoreTextuePhotoThunmbnail);
        }
        lastStoreTextuePhotoThunmbnail = null;

        if (lastStoreTextueHead)
        {
            DestroyImmediate(lastStoreTextueHead);
        }
        lastStoreTextueHead = null;

		if (lastStoreTextueHeadRankingTopOne)
        {
			DestroyImmediate(lastStoreTextueHeadRankingTopOne);
        }
		lastStoreTextueHeadRankingTopOne = null;

		if (lastStoreTextueHeadRankingSecond)
        {
			DestroyImmediate(lastStoreTextueHeadRankingSecond);
        }
		lastStoreTextueHeadRankingSecond = null;
    }

    void DestroyTempLoadTexture()
    {
       if (lastStoreLoadTextue)
        {
            DestroyImmediate(lastStoreLoadTextue);
        }
        lastStoreLoadTextue = null;
    }

    void imagePickerReadyChoseImage()
    {
        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.isLoading = true;
        }
    }

    void imagePickerChoseImage(string imagePath)
    {
        // Loading is marked at once, so actions are refused until OnTextureLoaded or
        // OnTextureLoadFailed clears the flag.
        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.isLoading = true;
        }

		// 重複檢查
		if (PhotoPickerMgr.Instance.uploadType == EUploadPicType.Photo)
		{
		    try
		    {
		        string temppath = imagePath;
                temppath = imagePath.Replace("file:///", string.Empty);
                temppath = temppath.Replace("file://", string.Empty);

                if (!File.Exists(temppath))
                {
                    OnTextureLoadFailed("File Not Exist!");
                    return;
                }

                FileStream stream = File.Open(temppath, FileMode.Open, FileAccess.Read);
                if (null == stream)
                {
                    OnTextureLoadFailed("File Not Exist!");
                    return;
                }

                // Reads the whole file into memory; a short read is treated as a load failure.
                long nLen = stream.Length;
                byte[] bytes = new byte[nLen];
                int nBytesRead = stream.Read(bytes, 0, (int)nLen);
                if (nBytesRead != nLen)
                {
                    OnTextureLoadFailed("File Read Error!");
                    return;
                }
                stream.Close();

                // CRC over the raw file bytes, kept for the duplicate check in OnClipOver.
                lastStoreLoadTextueCRC = SevenZip.CRC.CalculateDigest(bytes, 0, (uint)nLen);

                bytes = null;
		    }
            catch (Exception e)
            {
                Debug.Log("imagePickerChoseImage: " + e.Message);
                // Any I/O exception resets the CRC to 0 and falls through to the normal texture
                // load below.
                lastStoreLoadTextueCRC = 0;
            }
		}

        if (null == pcPhotoSimulator)
        {
            return;
        }
        // The load reports back through OnTextureLoaded on success or OnTextureLoadFailed on
        // error.
        pcPhotoSimulator.LoadAndroidTexture(imagePath, OnTextureLoaded, OnTextureLoadFailed);
    }

    /// <summary>
    /// Public entry that forwards the texture to OnTextureLoaded; the path is ignored.
    /// </summary>
    public void AndriodTextureLoaded(string imagePath, Texture2D texture)
    {
        OnTextureLoaded(texture);
    }

    void imagePickerCancelled()
    {
        // Cancelling ends loading and clears the source, so OnClipOver will ask for a photo.
        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.gameObject.SetActive(true);
            photoPickHandleCtrl.isLoading = false;
            photoPickHandleCtrl.photoSource = null;
        }
    }
 
    void OnTextureLoaded(Texture2D texture)
    {
        // Stops the loader's timeout check and ends loading. The previously loaded texture is
        // destroyed before the new one is kept, so one loaded texture is owned at a time.
        if (null != pcPhotoSimulator)
        {
            pcPhotoSimulator.StopTimeOutCheck();
        }

        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.isLoading = false;
        }

        DestroyTempLoadTexture();

        this.lastStoreLoadTextue = texture;

        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.gameObject.SetActive(true);
            photoPickHandleCtrl.photoSource = texture;
        }
    }

    void PhotoLoadCallBack(UITexture texWidget, Texture2D tex2D)
    {
        // The source is set even when tex2D is null. That clears the crop source, and the failure
        // tip is then shown.
        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.gameObject.SetActive(true);
            photoPickHandleCtrl.isLoading = false;
            photoPickHandleCtrl.photoSource = tex2D;
        }

        if(null == texWidget || null == tex2D)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PHOTO_LOAD_FAILED, 2f);
        }
    }

    void OnTextureLoadFailed(string error)
    {
        // Resetting the CRC keeps a previous file's value from reaching the duplicate check.
        lastStoreLoadTextueCRC = 0;

        if (null != photoPickHandleCtrl)
        {
            photoPickHandleCtrl.isLoading = false;
            photoPickHandleCtrl.photoSource = null;
        }

        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PHOTO_LOAD_FAILED, 2f);
    }

    void OnHeadIconUploadOK(EUploadSubPicType subType, string fileName, bool bUploadSuccess)
    {
        // A failed sub-upload clears every name. A success stores the returned name under its
        // sub-image type.
        if (!bUploadSuccess)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.UPLOAD_FAILED, 3f);
            ClearUserPicName();
            return;
        }

        if (subType == EUploadSubPicType.HeadIcon)
        {
            uploadHeadIconName = fileName;
        }
        if (subType == EUploadSubPicType.HeadIconTopOne)
        {
            uploadHeadIconTopOneName = fileName;
        }
        if (subType == EUploadSubPicType.HeadIconSecond)
        {
            uploadHeadIconSecondName = fileName;
        }

        if (uploadHeadIconName == headIconName && uploadHeadIconTopOneName == headIconTopOneName && uploadHeadIconSecondName == headIconSecondName)
        {
        }
    }

    void OnPhotoUploadOK(EUploadSubPicType subType, string fileName, bool bUploadSuccess)
    {
        // A failed sub-upload clears every name. A success stores the returned name for the photo
        // or its thumbnail.
        if (!bUploadSuccess)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.UPLOAD_FAILED, 3f);
            ClearUserPicName();
            return;
        }

        if (subType == EUploadSubPicType.Photo)
        {
            uploadPhotoName = fileName;
        }
        if (subType == EUploadSubPicType.PhotoThumbnail)
        {
            uploadPhotoThumbnailName = fileName;
        }

        if (uploadPhotoName == photoName && uploadPhotoThumbnailName == photoThumbnailName)
        {
        }
    }
}
