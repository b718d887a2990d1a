/*
 * Records voice messages through calls to the current Android activity, saves each recording in
 * the user-sound download directory under a key-based file name, uploads it as a form post, and
 * plays recordings back by loading or downloading them first. StartRecord schedules the real start
 * 0.3 s later; EndRecord or CancelRecord stops it, and Update stops it on its own after 10 s. The
 * flags m_bRecording and m_bPlaying drive the per-frame callbacks in Update. PlayRecordSound goes
 * through the asset loader callbacks, which install the play callbacks and start platform
 * playback. Music is turned down while recording or playing and back up afterwards.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using ZenmeTec;

/// <summary>
/// 游戏声音记录类
/// 用于游戏的录音,播放,上传服务器等操作
/// 
/// </summary>
[AddComponentMenu("welroro/Chat/SoundRecord")]
public class SoundRecord : MonoBehaviour
{
	#region public delegates
	/// <summary>
	/// Receives the sound name key once UploadToServer has opened the recorded file, before the
	/// upload is sent.
	/// </summary>
	public delegate void SoundRecordFinishedCallBack(string szSoundKey);
	/// <summary>
	/// Called each frame while recording, with the seconds elapsed since recording actually began.
	/// </summary>
	public delegate void SoundRecordingCallBack(float time);
	/// <summary>
	/// Called each frame while playing, with the wall-clock seconds since playback began, not a
	/// position read from the audio.
	/// </summary>
	public delegate void SoundPlayCallBack(float timePos);
	/// <summary>
	/// Every call in this class passes false, both when playback ends and when a newer sound
	/// replaces it.
	/// </summary>
	public delegate void SoundFinishCallBack(bool pause);
	#endregion

	#region private const

	// 语音文件超过20个要清除最久没有使用的10个文件
	private const int AUDIO_FILE_COUNT_MAX = 20;
	private const int AUDIO_FILE_DEL_COUNT = 10;

	#endregion

	#region private member

	/// <summary>
	/// Set in EndRecord and read later by the UploadToServer coroutine for the file name and the
	/// finish callback.
	/// </summary>
	private string					m_szRecordNameKey = string.Empty;
	private string					m_szRecordAudioName = string.Empty;

	private PlayerChat				m_PlayerChat;
	private DynamicUI				m_DynamicUI;

	//状态变量
	private bool					m_bRecording = false;
	private bool					m_bPlaying = false;
	/// <summary>
	/// The upload request in flight. It is disposed once the request completes.
	/// </summary>
	private WWW						m_UploadWWW = null;
	private CommonHeader.EVOICE_TYPE m_RecordType = CommonHeader.EVOICE_TYPE.COMMON;

	//录录时间
	private float					m_fStartRecordTime = 0f;
	/// <summary>
	/// Update subtracts this from the current real time to report the play position.
	/// </summary>
	private float					m_fPlayBeginTime = 0f;

	private SoundRecordingCallBack  recordingCallBack = null;
	private SoundRecordFinishedCallBack recordFinishedCallBack = null;

	private SoundPlayCallBack		CurSoundPlayCallBack = null;
	private SoundFinishCallBack		CurSoundFinishCallBack = null;
    /// <summary>
    /// The most recent request that needed a download. DownloadRecordSoundCallback continues only
    /// for this request, so an older download that finishes late does not start playing.
    /// </summary>
    private RecordSoundLoadParam    LastDownloadSound = null;

	#endregion

	#region property

	public bool isPlaying
	{
		get
		{
			return m_bPlaying;
		}
	}

	public bool isRecording
	{
		get
		{
			return m_bRecording;
		}
	}

	public bool isRunning
	{
		get
		{
			return isPlaying || isRecording;
		}
	}

	#endregion

    #region mono

	// Use this for initialization
	void Start () 
	{
		// Both lookups use absolute scene paths. If either object is absent, the field stays null.
		GameObject ChatObj = GameObject.Find( "/CommonScript/Chat" );
		if( null != ChatObj )
		{
			m_PlayerChat = ChatObj.GetComponent<PlayerChat>();
		}

		GameObject GameLogicObj = GameObject.Find( "/CommonScript/GameLogic" );
		if( null != GameLogicObj )
		{
			m_DynamicUI = GameLogicObj.GetComponent<DynamicUI>();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( m_bRecording )
		{
			float fRecordTime = Time.realtimeSinceStartup - m_fStartRecordTime;
			if( recordingCallBack != null )
			{
				recordingCallBack(fRecordTime);
			}
		}
		// Hard cap on recording length. EndRecord(false) then records the length as exactly 10.
		if( m_bRecording && Time.realtimeSinceStartup - m_fStartRecordTime >= 10f )
		{
			EndRecord(false);
		}
		if( CurSoundPlayCallBack != null && m_bPlaying )
		{
			// Uses realtimeSinceStartup, so Time.timeScale does not affect the reported position.
			float fPosTime = Time.realtimeSinceStartup - m_fPlayBeginTime;
			CurSoundPlayCallBack(fPosTime);
		}

    }
	#endregion
	#region public method

	/// <summary>
	/// 开始录音
	/// </summary>
	public void StartRecord( SoundRecordingCallBack recordingCB, SoundRecordFinishedCallBack finishCB, CommonHeader.EVOICE_TYPE VoiceType)
	{
        // If permission is missing, it is requested and this call records nothing. The caller must
        // call StartRecord again once permission is granted.
        if (!Application.HasUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone))
        {
            Application.RequestUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone);
            return;
        }

		if( m_bRecording )
		{
			return;
		}

		// 降低主音量
 		SysMusicVolumeDown();
		// 记录回调函数
		recordingCallBack = recordingCB;
		recordFinishedCallBack = finishCB;

		//记录语音类型
		m_RecordType = VoiceType;

		//开始录音
		Invoke( "realStartRecord", 0.3F );
	}

	/// <summary>
	/// Runs through Invoke 0.3 s after StartRecord. EndRecord and CancelRecord cancel it, so
	/// stopping within that window never starts the platform recorder. Recording time counts from
	/// here, not from StartRecord.
	/// </summary>
	private void realStartRecord()
	{
		m_bRecording = true;
		m_fStartRecordTime = Time.realtimeSinceStartup;

		// Requests mono recording at an 8000 Hz sampling rate.
		platformStartRecord(1, 8000);
	}
	
	/// <summary>
	/// 结束录音
	/// </summary>
	public void EndRecord( bool bStopManual )
	{
		// 恢复主音量
		SysMusicVolumeUp();
		// Volume is restored and the pending start is cancelled before the flag check, so this
		// cleanup happens even when recording never began.
		CancelInvoke("realStartRecord");

		if( !m_bRecording )
		{
			return;
		}

		m_bRecording = false;

		float fTimeLen = 0f;
		// A manual stop must reach the configured minimum length, or 0.3 s when no config exists.
		// For example, with a minimum of 1 and a release after 0.6 s, the recorder is stopped with
		// an empty file name and nothing is saved or uploaded.
		if( bStopManual )
		{
			float fMinTime = 0.3f;
			ClientCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg();
			if( null != cfg && null != cfg.chatOption )
			{
				fMinTime =  (float)cfg.chatOption.nMinimalRecordTime;
			}

			float fTime = Time.realtimeSinceStartup - m_fStartRecordTime;
			if( fTime < fMinTime )
			{
				platformStopRecord(string.Empty);
				return;
			}

			fTimeLen = fTime;
		}
   		else
		{
			// Only the 10 s cap in Update passes false, so the length is set to that cap.
			fTimeLen = 10f;
		}

		// 发送到服务器
		m_szRecordNameKey = SpeakerData.MakeSoundNameKey( fTimeLen, m_RecordType );
		m_szRecordAudioName = SpeakerData.MakeAudioFileName( m_szRecordNameKey );
		string szDir = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND);
		string szSaveSoundFile = szDir + "/" + m_szRecordAudioName;
		
		if (!Directory.Exists(szDir))
		{
			Directory.CreateDirectory(szDir);
		}

		// The platform writes the recording to this path, and UploadToServer later reads the same
		// file.
		platformStopRecord(szSaveSoundFile);
		// When offline, the file stays local and recordFinishedCallBack is not called, because
		// only UploadToServer raises it.
		if (!OfflinePlay.Offline)
		{
			StartCoroutine(UploadToServer());
		}
    }

	/// <summary>
	/// 取消录音
	/// </summary>
	public void CancelRecord()
	{
		// 恢复主音量
		SysMusicVolumeUp();
		CancelInvoke("realStartRecord");

		if( !m_bRecording )
		{
			return;
		}
		
		m_bRecording = false;

        platformStopRecord(string.Empty);
	}
	#endregion
	#region private method
	/// <summary>
	/// Reads the whole recorded file into memory and fires the finish callback with the key before
	/// the upload starts. It then posts the bytes as form field "AudioData" with a type label
	/// chosen by voice type, waits for the request, and disposes it. The response is not examined.
	/// </summary>
	private IEnumerator UploadToServer()
	{
		string szDir = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND);

		if (!Directory.Exists(szDir))
		{
			Directory.CreateDirectory(szDir);
		}

		FileStream recordVoiceStream = File.OpenRead( szDir + "/" + m_szRecordAudioName );
		byte[] bData = null;
        if ( null != recordVoiceStream )
		{
			bData = new byte[recordVoiceStream.Length];
			if( recordFinishedCallBack != null )
			{
				recordFinishedCallBack( m_szRecordNameKey );
			}
		}
		recordVoiceStream.Read( bData, 0, bData.Length );
		recordVoiceStream.Close();
		
		WWWForm TheForm = new WWWForm();
		// FRIEND and KEEP have their own labels. Every other voice type is sent as "UserSound".
		if (m_RecordType == CommonHeader.EVOICE_TYPE.FRIEND)
		{
			TheForm.AddBinaryData("AudioData", bData, m_szRecordAudioName, "FriendSound");
		}
		else if (m_RecordType == CommonHeader.EVOICE_TYPE.KEEP)
		{
			TheForm.AddBinaryData("AudioData", bData, m_szRecordAudioName, "KeepSound");
		}
		else
		{
			TheForm.AddBinaryData("AudioData", bData, m_szRecordAudioName, "UserSound");
		}

		m_UploadWWW = new WWW( ConfigUpdate.Instance.GetUploadURLServer() , TheForm );
		
		yield return m_UploadWWW;
		m_UploadWWW.Dispose();
	}

	// 将二进制数据保存到文件
	public void SaveAudioToFile(byte[] DataBytes, int iDataLen, string FileName)
	{
		// Under the web player nothing is written.
		if (Application.isWebPlayer)
		{
			return;
		}

		// Rejects a null or empty buffer, a length larger than the buffer, or more than 1048576
		// bytes (1 MiB). An iDataLen of 0 passes and produces an empty file.
		if (null == DataBytes || DataBytes.Length <= 0 || iDataLen > DataBytes.Length || iDataLen > 1048576)
		{
			return;
		}

		string szDir = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND);
		if (!Directory.Exists(szDir))
		{
			if (null == Directory.CreateDirectory(szDir))
			{
				return;
			}
		}
		else
		{
			//删除旧的语音文件
			int iCount = Directory.GetFiles(szDir, "*.bytes").Length;
			// Cleanup runs only when the directory already existed and holds more than 20 ".bytes"
			// files. For example, 21 files trigger deletion of the 10 with the oldest last-access
			// times.
			if (iCount > AUDIO_FILE_COUNT_MAX)
			{
				DirectoryInfo TheFolder = new DirectoryInfo(szDir);
				FileInfo[] InfoArray = TheFolder.GetFiles("*.bytes");
				FileInfo[] DeleteInfoArray = new FileInfo[AUDIO_FILE_DEL_COUNT];
				// Each outer pass is a selection step. The first remaining file becomes the
				// candidate and its slot is cleared. Any older file is swapped with the candidate,
				// which returns to the array. After the pass the slot holds the oldest file not
				// yet chosen, so pass i picks the i-th oldest.
				for (int i = 0; i < AUDIO_FILE_DEL_COUNT; ++i)
				{
					// 查找需要删除的文件
					for (int j = 0; j < InfoArray.Length; ++j)
					{
						if (null == InfoArray[j])
						{
							continue;
						}
						if (null == DeleteInfoArray[i])
						{
							DeleteInfoArray[i] = InfoArray[j];
							InfoArray[j] = null;
						}
						else
						{
							if (InfoArray[j].LastAccessTime.Ticks < DeleteInfoArray[i].LastAccessTime.Ticks)
							{
								FileInfo TmpInfo = InfoArray[j];
								InfoArray[j] = DeleteInfoArray[i];
								DeleteInfoArray[i] = TmpInfo;
							}
						}
					}
				}

				// 删除查到的语音文件
				for (int i = 0; i < AUDIO_FILE_DEL_COUNT; ++i)
				{
					// Slots stay null if fewer files were found than AUDIO_FILE_DEL_COUNT.
					if (null != DeleteInfoArray[i])
					{
                    		DeleteInfoArray[i].Delete();
					}
				}
			}
		}
		// 保存文件
		string szSoundDir = szDir;
		szDir = szDir + "/" +FileName;
		// FileName may contain path segments. A name such as "../x.bytes" resolves outside the
		// sound directory and is refused.
		if (!IsPathInDirectory(szSoundDir, szDir))
		{
			return;
		}

		// FileMode.Create replaces any existing file with the same name.
		FileStream SaveFile = File.Open(szDir, FileMode.Create);
		if (null == SaveFile)
		{
			return;
		}
		
		SaveFile.Write(DataBytes,0,iDataLen);
		SaveFile.Flush();
		SaveFile.Close();
		SaveFile.Dispose();
	}

	/// <summary>
	/// Nothing plays within this call. The name is validated and the callbacks are bundled. A sound
	/// missing locally is downloaded and then loaded by DownloadRecordSoundCallback; a local sound
	/// is loaded directly. Either path ends in RecordSoundLoadCallback, which starts playback.
	/// </summary>
	public void PlayRecordSound( string szNameKey, SoundPlayCallBack playCallback, SoundFinishCallBack finishCallBack )
	{
        string szSoundDir = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND);
        if (!IsPathInDirectory(szSoundDir, szSoundDir + "/" + SpeakerData.MakeAudioFileName(szNameKey)))
        {
            ClientLog.Instance.LogError("Sound Name Invalid...");
            return;
        }

        RecordSoundLoadParam loadParam = new RecordSoundLoadParam();
        loadParam.SoundPlayCallBack = playCallback;
        loadParam.SoundFinishCallBack = finishCallBack;

        if (!AssetDownloader.IsFileExistLocal(szNameKey, AssetLoader.EAssetType.ASSET_USERSOUND))
		{
            LastDownloadSound = loadParam;
            AssetLoader.DownloadAsset(szNameKey, AssetLoader.EAssetType.ASSET_USERSOUND, DownloadRecordSoundCallback, new ParamData(loadParam));
		}
		else
		{
            AssetLoader.LoadWWW(szNameKey, AssetLoader.EAssetType.ASSET_USERSOUND, RecordSoundLoadCallback, new ParamData(loadParam));
		}
	}

	/// <summary>
	/// Resolves both paths to full form and makes the base end in exactly one separator. This keeps
	/// "/a/snd" from matching "/a/sndX/f". The comparison is ordinal, an empty directory counts as
	/// the root, and any exception from GetFullPath, such as invalid characters, returns false.
	/// </summary>
	private static bool IsPathInDirectory(string szDir, string szPath)
	{
		try
		{
			string szBase = Path.GetFullPath(string.IsNullOrEmpty(szDir) ? "/" : szDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(szPath).StartsWith(szBase, StringComparison.Ordinal);
		}
		catch (System.Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// Does not call or clear the play and finish callbacks. Only the flag change stops Update from
	/// reporting the position.
	/// </summary>
	public void StopPlayRecord()
	{
		// 恢复主音量
		SysMusicVolumeUp();	
		
		platformStopPlay();
		m_bPlaying = false;
	}

	/// <summary>
	/// Passes the configured music volume and fVolume times it to SoundTools.TweenMusicVol. The
	/// default fVolume of 0 makes the second value 0.
	/// </summary>
	public static void SysMusicVolumeDown()
	{
		SysMusicVolumeDown(0f);
	}

	public static void SysMusicVolumeDown(float fVolume)
	{
		SoundTools.TweenMusicVol( SysSettingsLogic.Instance.SysSettingData.MusicVolume,  fVolume * SysSettingsLogic.Instance.SysSettingData.MusicVolume, 0.001f);
	}

	public static void SysMusicVolumeUp()
	{
		SysMusicVolumeUp(0f);
	}

	/// <summary>
	/// The reverse of SysMusicVolumeDown: the scaled value comes first and the full configured
	/// volume second.
	/// </summary>
	public static void SysMusicVolumeUp(float fVolume)
	{
		SoundTools.TweenMusicVol(fVolume * SysSettingsLogic.Instance.SysSettingData.MusicVolume, SysSettingsLogic.Instance.SysSettingData.MusicVolume, 0.001f);
	}
    #endregion

    #region AssetLoadCallback
    /// <summary>
    /// Carries one play request's callbacks through the asset loader inside ParamData. Its
    /// reference identity is what gets compared with LastDownloadSound.
    /// </summary>
    private class RecordSoundLoadParam : BaseLoadParam
    {
        public SoundPlayCallBack SoundPlayCallBack;
        public SoundFinishCallBack SoundFinishCallBack;
    }

    /// <summary>
    /// Download errors end the request silently. Otherwise the sound is loaded only if this is
    /// still the latest download request.
    /// </summary>
    private void DownloadRecordSoundCallback( bool bDownloadError, ParamData Param )
    {
        if (bDownloadError)
        {
            return;
        }

        if (LastDownloadSound == (RecordSoundLoadParam)Param.LoadParam)
        {
            AssetLoader.LoadWWW(Param.szAssetName, AssetLoader.EAssetType.ASSET_USERSOUND, RecordSoundLoadCallback, Param);
        }
    }

    /// <summary>
    /// A freshly downloaded sound is saved to disk first. A sound that is still playing and has a
    /// finish callback is told false and stopped. The new callbacks are then installed, music is
    /// turned down, and the platform plays the file from the sound directory.
    /// </summary>
    private void RecordSoundLoadCallback( WWW www, ParamData paramData, bool bDownload )
    {
        if (null == www || null != www.error)
        {
            ClientLog.Instance.LogError("Sound DownLoad Failed...");
            return;
        }

        string szDir = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND);
        string szSaveSoundFile = szDir + "/" + paramData.szAssetName + ".bytes";
        if (!IsPathInDirectory(szDir, szSaveSoundFile))
        {
            ClientLog.Instance.LogError("Sound Name Invalid...");
            return;
        }

        // 这里保存下载的文件
        if (bDownload && null == www.error && www.bytes.Length > 0)
        {
            SaveAudioToFile(www.bytes, www.bytes.Length, paramData.szAssetName + ".bytes");
        }

        if (m_bPlaying && CurSoundFinishCallBack != null)
        {
            CurSoundFinishCallBack(false);
            platformStopPlay();
        }

        RecordSoundLoadParam loadParam = (RecordSoundLoadParam)paramData.LoadParam;
        CurSoundPlayCallBack = loadParam.SoundPlayCallBack;
        CurSoundFinishCallBack = loadParam.SoundFinishCallBack;

        ClientLog.Instance.Log("Sound Begin Play...");
        SoundRecord.SysMusicVolumeDown();

        m_bPlaying = true;
        m_fPlayBeginTime = Time.realtimeSinceStartup;

        platformStartPlay(szSaveSoundFile);
    }
    #endregion

	#region android inveroke
	private void platformStartRecord( int channels, int samplingRate )
	{
		CallAndroidAPI("startRecord", channels, samplingRate);
	}
	
	/// <summary>
	/// An empty file name is used by the discard paths (too short, cancelled). Otherwise it names
	/// the save path.
	/// </summary>
	private void platformStopRecord( string fileName )
	{
		CallAndroidAPI("stopRecord", fileName);
	}
	
	private void platformStartPlay( string fileName )
	{
		CallAndroidAPI("startPlay", fileName);
	}
	
	private void platformStopPlay()
	{
		CallAndroidAPI("stopPlay");
	}

	/// <summary>
	/// msg is only logged. It acts only when playing with a finish callback set: it clears the
	/// flag, restores music, reports false, and drops both callbacks so Update stops reporting.
	/// </summary>
	public void OnPlatformPlayFinish(string msg)
	{
        Debug.Log("logcat OnPlatformPlayFinish msg=" + msg);
		if( m_bPlaying && CurSoundFinishCallBack != null )
		{
			m_bPlaying = false;
			SysMusicVolumeUp();
			CurSoundFinishCallBack(false);
			CurSoundPlayCallBack = null;
			CurSoundFinishCallBack = null;
		}
		
	}

	/// <summary>
	/// Any exception gives default(T), so a failed call cannot be told apart from a call that
	/// really returned null or zero.
	/// </summary>
	private T CallAndroidAPIWithReturn<T>(string apiName, params object[] args)
	{
		try
		{
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					return jo.Call<T>(apiName, args);
				}
			}
		}
		catch(System.Exception)
		{
		}
		
		return default(T);

	}
	
    /// <summary>
    /// Exceptions from the Java bridge are swallowed. A failed platform call leaves no trace, while
    /// the flags in this class still change as if it had worked.
    /// </summary>
    private void CallAndroidAPI(string apiName, params object[] args)
    {
    	try
    	{
		    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
		        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
		            jo.Call(apiName, args);
		        }
		    }
		}
		catch(System.Exception)
		{
		}
	}
	#endregion
}
