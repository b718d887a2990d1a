/*
 * Compresses textures to JPEG and uploads them to the picture server in batches, reporting state
 * and progress through a callback. A caller opens a batch with BeginProcessTexture, adds one
 * picture per sub type with processTexture, and queues the batch with EndProcessTexture; only one
 * batch can be open at a time. LateUpdate then advances the queued batches, sending each batch's
 * pictures one after another and retrying a failed picture up to three more times. The static
 * SaveUserPicToFile also writes the local user-picture cache and trims it when it grows past fifty
 * files.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using BitMiracle.LibJpeg;

[AddComponentMenu("welroro/PhotoPicker/UserPicUploaderTools")]
public class UserPicUploaderTools : MonoBehaviour {
    public delegate void UploadUserPicCallBack (EUploadSubPicType subType, string fileName, bool bSuccess);

    /// <summary>
    /// Once the cache holds more than USER_PIC_FILE_COUNT_MAX .bytes files, the
    /// USER_PIC_FILE_DEL_COUNT least recently accessed ones are deleted before a write.
    /// </summary>
    private const int USER_PIC_FILE_COUNT_MAX = 50;
    private const int USER_PIC_FILE_DEL_COUNT = 10;

    /// <summary>
    /// Snapshot handed to the batch callback; srvFileNameDict maps each sub type to the file name
    /// it was added with.
    /// </summary>
    public class UploadPicParamImpl : UploadPicParam {
        public EUploadPicState currState;
        public float progress;
        public EUploadPicType uploadType;
        public Dictionary<EUploadSubPicType, string> srvFileNameDict = new Dictionary<EUploadSubPicType, string>();
        public override EUploadPicType UploadType {
            get { return uploadType; }
        }
        public override EUploadPicState CurrState {
            get { return currState; }
        }
        public override float Progress {
            get { return progress; }
        }
        public override string GetSrvFileName(EUploadSubPicType subType) {
            if( false == srvFileNameDict.ContainsKey( subType ) ) {
                return null;
            }
            return srvFileNameDict[subType];
        }
    }
    /// <summary>
    /// One picture in a batch: its JPEG bytes, its own upload state and WWW, and the retries it has
    /// left.
    /// </summary>
    private class UserPicData {
        public EUploadPicState state;
        public WWW uploadWWW;
        public EUploadSubPicType subType;
        public string name;
        public byte[] data;
        public int quality;
        public Texture2D texture2D;
        public int tryCount = 3;    // 最大重试次数
        public UserPicData(EUploadSubPicType type, string fileName, byte[] picData, Texture2D tex, int quality) {
            subType = type;
            name = fileName;
            data = picData;
            texture2D = tex;
            this.quality = quality;
        }
    }
    /// <summary>
    /// One batch: its pictures in upload order, how many have finished, and the shared parameter
    /// object passed to the callback.
    /// </summary>
    private class UploadCoroutine {
        public int uploadSuccessCounter;
        public UploadPicParamImpl uploadParam;
        public List<UserPicData> listUserPicData;
        public PhotoPickerMgr.UserPicUploadCallBack callBack;
    }

    /// <summary>
    /// The batch being filled between BeginProcessTexture and EndProcessTexture, or null when none
    /// is open.
    /// </summary>
    private UploadCoroutine tempAddUploadCoroutine;
    private List<UploadCoroutine> listUploadCoroutine = new List<UploadCoroutine>();
    private Jpeg JpegProcessor = new Jpeg ();

    #region Begin/End Process texture
    /// <summary>
    /// Calling this while a batch is still open logs an error and keeps the open batch.
    /// </summary>
    public void BeginProcessTexture (EUploadPicType type, PhotoPickerMgr.UserPicUploadCallBack callback) {
        if( null != tempAddUploadCoroutine ) {
            ClientLog.Instance.LogErrorEx ("UserPicUploaderTools Invalid Function Call.");
            return;
        }
        UploadPicParamImpl param = new UploadPicParamImpl();
        param.currState = EUploadPicState.Ready;
        param.progress = 0;
        param.uploadType = type;

        tempAddUploadCoroutine = new UploadCoroutine ();
        tempAddUploadCoroutine.uploadParam = param;
        tempAddUploadCoroutine.listUserPicData = new List<UserPicData> ();
        tempAddUploadCoroutine.callBack = callback;
    }
    /// <summary>
    /// Moves the open batch into the upload queue, where LateUpdate picks it up, and tells the
    /// callback that it is Ready.
    /// </summary>
    public void EndProcessTexture () {
        if( null == tempAddUploadCoroutine ) {
            ClientLog.Instance.LogErrorEx ("UserPicUploaderTools Invalid Function Call.");
            return;
        }

        listUploadCoroutine.Add( tempAddUploadCoroutine );

        tempAddUploadCoroutine.uploadParam.currState = EUploadPicState.Ready;
        tempAddUploadCoroutine.uploadParam.progress = 0;
        if( null != tempAddUploadCoroutine.callBack ) {
            DispathCallBack( tempAddUploadCoroutine.callBack, tempAddUploadCoroutine.uploadParam );
        }
        tempAddUploadCoroutine = null;
    }
    #endregion

    #region Process texture
    /// <summary>
    /// Rejected when no batch is open or the sub type was already added to it. The texture is
    /// compressed here, and later steps upload only the stored bytes.
    /// </summary>
    public void processTexture (EUploadSubPicType type, string fileName, Texture2D texture2D, int quality) {
        if( null == tempAddUploadCoroutine || null == tempAddUploadCoroutine.uploadParam
            || false == string.IsNullOrEmpty( tempAddUploadCoroutine.uploadParam.GetSrvFileName(type) ) ) {
            ClientLog.Instance.LogErrorEx ("UserPicUploaderTools Invalid Function Call.");
            return;
        }

        UserPicData data = new UserPicData(type, fileName, null, texture2D, quality);
        tempAddUploadCoroutine.listUserPicData.Add (data);
        SaveTextureCoroutine (data);

        tempAddUploadCoroutine.uploadParam.srvFileNameDict.Add( type, fileName );
    }
    
    private void SaveTextureCoroutine (UserPicData uploadData) {
        MemoryStream OutputStream = new MemoryStream ();

        // Quality is set on the shared Jpeg instance before each compress, since every picture
        // goes through the same processor.
        JpegProcessor.CompressionParameters.Quality = uploadData.quality;
        JpegProcessor.Compress(uploadData.texture2D, OutputStream);

        uploadData.data = OutputStream.ToArray();

        // With the PicReview switch on, the picture is not put in the local cache here.
        if( false == ServerInfoMgr.Instance.GetSystemSwitch( ESystemSwitch.PicReview ) ) {
            SaveUserPicToFile (uploadData.name, uploadData.data);
        }
    }

    private void processTextureImpl (UserPicData uploadData) {
        StartCoroutine (UploadToServer(uploadData));
    }

    private IEnumerator UploadToServer (UserPicData uploadData) {
        WWWForm TheForm = new WWWForm ();
        // The bytes are posted as a file field named PictureData, using the picture name plus
        // .bytes. LateUpdate, not this coroutine, watches uploadWWW for progress and errors.
        TheForm.AddBinaryData ("PictureData", uploadData.data, uploadData.name + ".bytes", "UserPicture");
        uploadData.uploadWWW = new WWW (ConfigUpdate.Instance.GetPicUploadURLServer (), TheForm);
        yield return uploadData.uploadWWW;
    }

    public static void SaveUserPicToFile (string FileName, byte[] DataBytes) {
	    // Nothing is written for an empty name, in the web player, or for data that is empty or
	    // larger than 1 MiB (1048576 bytes).
	    if ( null == FileName || FileName.Length < 1 )
	    {
		    return;
	    }
	    if( Application.isWebPlayer ) {
		    return;
	    }
	    if ( null == DataBytes || DataBytes.Length <= 0 || DataBytes.Length > 1024*1024 )
		    return;
	    int nDataBytesLength = DataBytes.Length;

        FileStream strmHandle = null;
        try {
		    string szSaveDirectory = AssetDownloader.GetAssetDownloadSaveDirectory (AssetLoader.EAssetType.ASSET_USERPIC);
		    if(!Directory.Exists(szSaveDirectory))
		    {
			    DirectoryInfo directoryInfo = Directory.CreateDirectory(szSaveDirectory);
			    if ( null == directoryInfo )
			    {
				    return;
			    }
		    }
		    else
		    {
			    int nCount = System.IO.Directory.GetFiles (szSaveDirectory, "*.bytes").Length;
			    if (nCount > USER_PIC_FILE_COUNT_MAX) {
				    DirectoryInfo directoryInfo = new DirectoryInfo (szSaveDirectory);
				    FileInfo[] files = directoryInfo.GetFiles ("*.bytes");
				    FileInfo[] selectFile = new FileInfo[USER_PIC_FILE_DEL_COUNT];
                    
				    // Each outer pass leaves the oldest remaining file, by last access time, in
				    // selectFile[i]. The first unused file fills the slot and is cleared from
				    // files, and any older file is swapped in, putting the displaced one back.
				    // With 51 files, the ten oldest are picked and deleted, leaving 41 before the
				    // new one is written.
				    for (int i = 0; i < USER_PIC_FILE_DEL_COUNT; i++) {
					    for (int j = 0; j < files.Length; j++) {
						    if (null == files [j]) {
							    continue;
						    }
						    if (null == selectFile [i]) {
							    selectFile [i] = files [j];
							    files [j] = null;
						    } else if (files [j].LastAccessTime.Ticks < selectFile [i].LastAccessTime.Ticks) {
							    FileInfo t = files [j];
							    files [j] = selectFile [i];
							    selectFile [i] = t;
						    }
					    }
				    }
				    for (int i = 0; i < USER_PIC_FILE_DEL_COUNT; i++) {
					    if (null != selectFile [i]) {
						    selectFile [i].Delete ();
					    }
				    }
                    
			    }
		    }
		    szSaveDirectory = szSaveDirectory + "/"  + FileName + ".bytes";
		    // An existing file with the same name is kept, not overwritten.
		    if(File.Exists(szSaveDirectory))
		    {
			    return;
		    }

		    strmHandle = File.Open(szSaveDirectory, FileMode.Create);
		    if ( null == strmHandle) {
			    return;
		    }
		
		    strmHandle.Write(DataBytes, 0, nDataBytesLength);
		    strmHandle.Flush();
		    strmHandle.Close();
            strmHandle.Dispose();
        } catch (System.Exception ex) {
		    if( null != strmHandle ) {
			    strmHandle.Close();
			    strmHandle.Dispose();
		    }
	    }
    }
    #endregion

    /// <summary>
    /// Wraps the callback so that an exception thrown by a listener is logged instead of stopping
    /// the upload loop.
    /// </summary>
    private void DispathCallBack (PhotoPickerMgr.UserPicUploadCallBack callBack, UploadPicParamImpl param) {
        if( null == callBack ) {
            return;
        }
        try {
            callBack( param );
        } catch (System.Exception ex) {
            ClientLog.Instance.LogErrorEx ("UserPicUploaderTools callback exception: " + ex.Message);
        }
    }

    /// <summary>
    /// Each frame walks the queue and stops at the first batch that did work, so only one batch
    /// advances per frame. Batches already marked Failure are passed over.
    /// </summary>
    void LateUpdate () {
        int nIndex = 0;
        while( nIndex < listUploadCoroutine.Count ) {
            UploadCoroutine item = listUploadCoroutine[nIndex];
            nIndex++;
            if( null == item ) {
                listUploadCoroutine.RemoveAt( nIndex );
                continue;
            }
            if( item.uploadParam.currState == EUploadPicState.Failure ) {
                continue;
            }
            bool bUploading = false;
            float engle = 1.0f / item.listUserPicData.Count;
            // Within a batch, the first picture not yet at Success decides the step, so pictures
            // upload one at a time in the order they were added.
            for( int i = 0; i < item.listUserPicData.Count; ++ i ) {
                UserPicData data = item.listUserPicData[i];
                // Ready starts the upload coroutine, and the next frame sees the picture as
                // Uploading.
                if( EUploadPicState.Ready == data.state ) {
                    data.state = EUploadPicState.Uploading;
                    processTextureImpl( data );
                    if( null != item.callBack ) {
                        DispathCallBack( item.callBack, item.uploadParam );
                    }
                    bUploading = true;
                    break;
                }
                else if( EUploadPicState.Uploading == data.state ) {
                    if( null != item.callBack ) {
                        DispathCallBack( item.callBack, item.uploadParam );
                    }
                    if( null == data.uploadWWW || null != data.uploadWWW.error ) {
                        ClientLog.Instance.LogErrorEx ("User Pic Upload Error : " + data.uploadWWW.error);
                        data.state = EUploadPicState.Failure;
                        item.uploadParam.currState = EUploadPicState.Uploading;
                    }
                    // Each picture gets an equal share of progress. With two pictures, one done
                    // and the second half sent, progress is 0.5 + 0.25 = 0.75.
                    item.uploadParam.progress = engle * item.uploadSuccessCounter + engle * data.uploadWWW.uploadProgress;
                    if( null != item.callBack ) {
                        DispathCallBack( item.callBack, item.uploadParam );
                    }
                    if( true == data.uploadWWW.isDone && null == data.uploadWWW.error ) {
                        item.uploadParam.currState = EUploadPicState.Uploading;
                        data.state = EUploadPicState.Success;
                        item.uploadSuccessCounter ++;
                        data.uploadWWW.Dispose();
                        data.uploadWWW = null;
                        bool bAllSuccess = (item.uploadSuccessCounter == item.listUserPicData.Count);
                        // When the last picture succeeds, the batch reports Success and leaves the
                        // queue.
                        if( bAllSuccess ) {
                            item.uploadParam.currState = EUploadPicState.Success;
                            if( null != item.callBack ) {
                                DispathCallBack( item.callBack, item.uploadParam );
                            }
                            listUploadCoroutine.Remove( item );
                        }
                    }
                    bUploading = true;
                    break;
                }
                else if( EUploadPicState.Success == data.state ) {
                    continue;
                }
                else if( EUploadPicState.Failure == data.state ) {
                    // A failed picture goes back to Ready while retries remain, three by default.
                    // After that, the whole batch reports Failure and is removed.
                    if( data.tryCount > 0 ) {
                        --data.tryCount;
                        data.state = EUploadPicState.Ready;
                        bUploading = true;
                    }
                    else {
                        item.uploadParam.currState = EUploadPicState.Failure;
                        if( null != item.callBack ) {
                            DispathCallBack( item.callBack, item.uploadParam );
                        }
                        listUploadCoroutine.Remove( item );
                        bUploading = true;
                    }
                    if( null != item.callBack ) {
                        DispathCallBack( item.callBack, item.uploadParam );
                    }
                    if( null != data.uploadWWW ) {
                        data.uploadWWW.Dispose();
                        data.uploadWWW = null;
                    }
                    break;
                }
            }
            if( bUploading ) {
                break;
            }
        }
    }
}
