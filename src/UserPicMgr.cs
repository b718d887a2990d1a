/*
 * Keeps one shared cache of user pictures keyed by name, with a reference count and a queue of
 * widget callbacks for each picture still loading. LoadUserPic answers from the cache, queues the
 * caller, or starts a download or local load. DownloadUserPicCallback and UserPicLoadCallback
 * finish that path by storing the texture, running the queued callbacks and pushing
 * UserIconLoadOK. UnLoadUserPic undoes one load and destroys the texture when the count falls to
 * zero. Picture names are five underscore-separated fields, and the name helpers build or rewrite
 * these fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UserPicMgr
{
    /// <summary>
    /// One cache entry: m_nRef counts LoadUserPic calls not yet matched by UnLoadUserPic, and
    /// m_listWidget holds the callers waiting for m_Tex.
    /// </summary>
    public class PicItem
    {
        public string m_strName;
        public Texture2D m_Tex;
        public int m_nRef;
        /// <summary>
        /// Set when a download fails, so the next LoadUserPic for this name retries it.
        /// </summary>
        public bool m_bDownloadError;
        private List<TextureCallBackPair> m_listWidget = new List<TextureCallBackPair>();

        public PicItem (string name, Texture2D tex, int nRef) {
            m_strName = name;
            m_Tex = tex;
            m_nRef = nRef;
        }

        public void AddTextureCallBackPair (UITexture widget, UserHeadIconWidget.PicLoadCallBack callBack) {
            TextureCallBackPair Pair = new TextureCallBackPair(widget, callBack);
            m_listWidget.Add(Pair);
        }
        public void DelTextureCallBackPair (UITexture widget, UserHeadIconWidget.PicLoadCallBack callBack) {
            // Removes only the first pair that matches both widget and callback. The break is
            // needed because changing the list inside foreach would throw on the next step.
            foreach( var Pair in m_listWidget ) {
                if( Pair.widget == widget
                    && Pair.callBack == callBack ) {
                    m_listWidget.Remove( Pair );
                    break;
                }
            }
        }
        /// <summary>
        /// Every waiting callback gets the same texture, then the queue is emptied so later loads
        /// answer straight from m_Tex.
        /// </summary>
        public void DispatchCallBack () {
            foreach( var Pair in m_listWidget ) {
                if( null != Pair.callBack ) {
                    Pair.callBack( Pair.widget, m_Tex );
                }
            }
            m_listWidget.Clear();
        }
    }

    /// <summary>
    /// Field indexes within a split picture name; COUNT_MAX is the field count, 5.
    /// </summary>
    public enum PICTURE_NAME_KEY
    {
        DATE          = 0,
        TIME          = 1,
        ACCOUNTID     = 2,
        TYPE          = 3,
        SERVERID      = 4,
        COUNT_MAX     = 5,
    };

    private UserPicMgr () {
        mPicList = new List<PicItem>();
    }

    public static readonly char[] PICTURE_FILE_INFO_SPLITTER = { '_' };    // 文件名分割字符
    private static UserPicMgr mInstance = null;
    /// <summary>
    /// Created lazily on first access.
    /// </summary>
    public static UserPicMgr Instance {
        get {
            if( null == mInstance ) {
                mInstance = new UserPicMgr();
            }
            return mInstance;
        }
    }
    private List<PicItem> mPicList;

    private PicItem GetPicItem (string name) {
        if( string.IsNullOrEmpty( name ) ) {
            return null;
        }
        foreach( var pair in mPicList ) {
            if( pair.m_strName == name ) {
                return pair;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the photo name with its type field set to head_icon_min, or unchanged if it does not
    /// split into five fields.
    /// </summary>
    public string GenHeadIconName (string szPhotoName) {
        if( string.IsNullOrEmpty( szPhotoName ) ) {
            ClientLog.Instance.LogErrorEx ("PhotoName Can Not Be null.");
            return null;
        }
        string Name = ReplacePictureNameKey( szPhotoName, (int)EPhotoType.head_icon_min + "", PICTURE_NAME_KEY.TYPE );
        return Name;
    }
    public string GetHeadIconTopOneName (string headIconName) {
        if( string.IsNullOrEmpty( headIconName ) ) {
            ClientLog.Instance.LogErrorEx ("Invlaid headIconName.");
            return null;
        }
        
	    // Built-in icons are resolved through the PlayerIcon table, falling back to the given name
	    // when no row exists. Other names get their type field rewritten.
	    if(UserHeadIconLoader.isInteralHeadIcon( headIconName ))
        {
		    PlayerIcon pi = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerIcon( headIconName );
		    if( null == pi )
		    {
			    return headIconName;
		    }
		    return pi.FirstIconPKG;
	    }
				
        string sIconName = ReplacePictureNameKey( headIconName, (int)EPhotoType.head_icon + "", PICTURE_NAME_KEY.TYPE );
        return sIconName;
    }
    public string GetHeadIconSecondName (string headIconName) {
        if( string.IsNullOrEmpty( headIconName ) ) {
            ClientLog.Instance.LogErrorEx ("Invlaid headIconName.");
            return null;
        }
        
	    if(UserHeadIconLoader.isInteralHeadIcon( headIconName ))
        {
		    PlayerIcon pi = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerIcon( headIconName );
		    if( null == pi )
		    {
			    return headIconName;
		    }
		    return pi.SecondIconPKG;
	    }
		
        string sIconName = ReplacePictureNameKey( headIconName, (int)EPhotoType.head_big_icon + "", PICTURE_NAME_KEY.TYPE );
        return sIconName;
    }
    /// <summary>
    /// Field order: server date as yyyyMMdd, time as HHmmss, the controlled player's CharId, the
    /// photo type number and the upload server id, joined with underscores.
    /// </summary>
    public string GenPhotoName ()
    {
        String nPictureKeyFlag = new string(PICTURE_FILE_INFO_SPLITTER);

        DateTime CurDate = GlobalValue.ServerSysDateTime;
        string DataUploaded = CurDate.ToString("yyyyMMdd") + nPictureKeyFlag 
                            + CurDate.ToString("HHmmss") + nPictureKeyFlag  
                            + GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId + nPictureKeyFlag
                            + (int)EPhotoType.photo + nPictureKeyFlag
                            + GlobalValue.PictureUploadServerId;
        return DataUploaded;
    }
    public string GetPhotoThumbnailName (string photoName) {
        string name = ReplacePictureNameKey( photoName, (int)EPhotoType.photo_preview + "", PICTURE_NAME_KEY.TYPE );
        return name;
    }

    public string ParsePictureNameKey (string szPicNameKey, PICTURE_NAME_KEY Key) {
        if ( string.IsNullOrEmpty(szPicNameKey) )
            return string.Empty;

        string[] arrFileInfo = szPicNameKey.Split(PICTURE_FILE_INFO_SPLITTER);
        // A key beyond the split length, such as TIME on a name without underscores, yields an
        // empty string.
        if( (int)Key < arrFileInfo.Length ) {
            return arrFileInfo[(int)Key];
        }
        return string.Empty;
    }

    public string ReplacePictureNameKey (string szPicNameKey, string szReplace, PICTURE_NAME_KEY Key) {
        if( string.IsNullOrEmpty( szPicNameKey ) ) {
            return szPicNameKey;
        }

        string[] arrFileInfo = szPicNameKey.Split( PICTURE_FILE_INFO_SPLITTER );
        // Only names with exactly five fields are rewritten. For example, "a_b_c_d_e" with TYPE
        // and "7" becomes "a_b_c_7_e", while "a_b" comes back unchanged.
        if( 5 == arrFileInfo.Length ) {
            string szRet = string.Empty;
            string spliter = new string( PICTURE_FILE_INFO_SPLITTER );
            for( int i = 0; i < (int)PICTURE_NAME_KEY.COUNT_MAX; ++i ) {
                if( i != (int)Key ) {
                    szRet += arrFileInfo[i];
                }
                else {
                    szRet += szReplace;
                }
                if( i != (int)PICTURE_NAME_KEY.COUNT_MAX - 1 ) {
                    szRet += spliter;
                }
            }
            return szRet;
        }
        else {
            return szPicNameKey;
        }
    }

    public void LoadUserPic (string szImgName, UserHeadIconWidget.PicLoadCallBack callBack, UITexture widget) {
        if( null == callBack || string.IsNullOrEmpty( szImgName ) ) {
            ClientLog.Instance.LogErrorEx ("You Must Assign a Specific CallBack and FileName.");
            return;
        }
        // There are three cases. A cached texture answers at once. A cached entry that is still
        // loading just queues the caller and retries a failed download. An unknown name gets a new
        // entry with count 1 and is downloaded, or loaded locally if it is already on disk.
        PicItem item = GetPicItem( szImgName );
        if( null != item ) {
            item.m_nRef++;
            if( null != item.m_Tex ) {
                if( null != callBack ) {
                    callBack( widget, item.m_Tex );
                }
		        EventMgr.Instance.PushEvent( EEventType.UserIconLoadOK, szImgName );
            }
            else {
                item.AddTextureCallBackPair( widget, callBack );
                if( item.m_bDownloadError ) {
                    // The error flag clears only when DownloadAsset reports that it started.
                    item.m_bDownloadError = !AssetLoader.DownloadAsset(szImgName, AssetLoader.EAssetType.ASSET_USERPIC, DownloadUserPicCallback, ParamData.Empty);
                }
            }
        }
        else {
            item = new PicItem( szImgName, null, 1 );
            item.AddTextureCallBackPair( widget, callBack );
            mPicList.Add( item );
	        if( false == AssetDownloader.IsFileExistLocal(szImgName, AssetLoader.EAssetType.ASSET_USERPIC) ) {
                AssetLoader.DownloadAsset(szImgName, AssetLoader.EAssetType.ASSET_USERPIC, DownloadUserPicCallback, ParamData.Empty);
            }
            else {
                AssetLoader.LoadWWW(szImgName, AssetLoader.EAssetType.ASSET_USERPIC, UserPicLoadCallback, ParamData.Empty);
            }
        }
    }

    /// <summary>
    /// Each call drops one reference, and a name that was never loaded is ignored. At zero the
    /// texture is destroyed and the entry forgotten, so a later load starts over.
    /// </summary>
    public void UnLoadUserPic (string szImgName, UITexture widget, UserHeadIconWidget.PicLoadCallBack callBack) {
        PicItem item = GetPicItem( szImgName );
        if( null == item ) {
            return;
        }
        item.m_nRef--;
        item.DelTextureCallBackPair( widget, callBack );
        if( item.m_nRef <= 0 ) {
            if( null != item.m_Tex ) {
                GameObject.DestroyImmediate(item.m_Tex);
            }
            mPicList.Remove( item );
        }
    }
    private void UserPicLoadCallback(WWW www,ParamData paramData,bool bDownload) {
 	    if(null == paramData || null != www.error){
            ClientLog.Instance.LogErrorEx ("UserPicParamData Invalid.");
		    return;
	    }

	    // Freshly downloaded bytes are also written to the local picture cache.
	    if(bDownload && null == www.error) {
		    UserPicUploaderTools.SaveUserPicToFile(paramData.szAssetName, www.bytes);
	    }
        Texture2D tex = www.texture;
        PicItem item = GetPicItem( paramData.szAssetName );
        // If every user unloaded the picture while it was loading, the new texture has no owner
        // and is destroyed.
        if( null == item ) {
            GameObject.DestroyImmediate( tex );
            tex = null;
            return;
        }

        item.m_Tex = tex;
        item.m_Tex.name = paramData.szAssetName;
        item.DispatchCallBack();
		EventMgr.Instance.PushEvent( EEventType.UserIconLoadOK, paramData.szAssetName );
    }

    private void DownloadUserPicCallback(bool bDownloadError, ParamData Param) {
	    // On failure the entry stays in the cache without a texture, marked so that LoadUserPic
	    // retries. On success the picture is loaded through LoadWWW, which reaches
	    // UserPicLoadCallback.
	    if( bDownloadError ){
		    PicItem item = GetPicItem( Param.szAssetName );
		    if( null != item ) {
		        item.m_bDownloadError = true;
		    }
		    return;
	    }
	    AssetLoader.LoadWWW(Param.szAssetName, AssetLoader.EAssetType.ASSET_USERPIC, UserPicLoadCallback, ParamData.Empty);
    }
}
