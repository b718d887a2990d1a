/*
 * Works out the client's server addresses and drives the start-up data check. DownloadConfigFile
 * fetches the server's version number and then loads up to three CRC tables: the server's full
 * list, the local list of files already saved, and the install list. When the last of these loads
 * it calls OnVersionLoadDone, which either hands off to DataManager or downloads changed files in
 * a sliding window of ten. Any load error sets m_UpdateError and offline mode, and stops the flow.
 * It also builds the upload, download and delete URLs for user sounds and pictures, and shows the
 * app update prompt, limited by day of year.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// A single shared instance through Instance. The CRC maps, version numbers and error flag are
/// fields that the asynchronous load callbacks fill in one after another, so its methods depend on
/// the order in which those callbacks run.
/// </summary>
public class ConfigUpdate
{
    private static readonly ConfigUpdate s_Instance = new ConfigUpdate();
    public static ConfigUpdate Instance
    {
        get { return s_Instance; }
    }

    /// <summary>
    /// Picks the resource download base from build flags. When none of the flag checks match, the
    /// field keeps its initializer.
    /// </summary>
    public ConfigUpdate()
    {
        if (CommonDefines.IsDevTest2Version() ||
            CommonDefines.IsVersionOfDepartmentVersion())
        {
            // 内测二服 和 部门版本 测试服务器
            m_szDataDownURL = "http://10.248.33.34/client/Test2/Data_1.5.0.0";
        }
        else if (!CommonDefines.UseReleaseResDownURL() ||
                  CommonDefines.RELEASE_VERSION_USE_DEV_RES )
        {
            // 内网版本，默认都用内网资源下载地址
            m_szDataDownURL = "http://10.248.33.34/client/Data_1.5.0.0";
        }
    }

    /// <summary>
    /// Time mark for the load-time log lines. It is reset in DownloadConfigFile and again when the
    /// version file arrives, so each logged span covers one stage only.
    /// </summary>
    private float                   m_fBeginTime                = 0.0f;
    
    // 资源下载服务器地址
    private string                  m_szDataDownURL             = "http://resource.dance-game.example/Data_1.5.0.0";
    // 声音上传服务器地址
    private string                  m_szSoundUploadURLBegin     = "http://upsound";
    private string                  m_szUploadURLEnd            = ".dance-game.example";
    // 图片上传服务器地址
    private string                  m_szPicUploadURLBegin       = "http://uppic";
    // 声音下载服务器地址
    private string                  m_szSoundDownloadURLBegin   = "http://sound";
    private string                  m_szDownloadURLEnd          = ".dance-game.example";
    // 图片下载服务器地址
    private string                  m_szPicDownloadURLBegin     = "http://pic";
    // 检查奖励服务器地址
    private string                  m_szCheckAwardsURL          = string.Empty;
    // 官方网站地址
    private string                  m_szOfficialWebURL          = "http://www.dance-game.example/dance/";
    // 官方论坛地址
    private string                  m_szOfficialForumURL        = "http://www.dance-game.example/bbs/forum-647-1.html";
    // 帮助页面地址
    private string                  m_szOfficialHelpURL         = "http://www.dance-game.example/bbs/forum-647-1.html";
    // 关于页面地址
    private string                  m_szOfficialAboutURL        = "http://www.dance-game.example/bbs/forum-647-1.html";
    // 版本更新地址
    private string                  m_szVersionPKGURL           = string.Empty;

    /// <summary>
    /// Filled when the version file arrives. It is 0 when the saved data version string doesn't
    /// match this build's, so a stale store counts as a fresh install.
    /// </summary>
    public uint                     LocalCRCVersion         { get { return m_iLocalCRCVersion; } }

    //////////////// RES SERVER ////////////////

    public string GetUploadDownURL(AssetLoader.EAssetType Type, string szName)
    {
        // A null name gives an empty URL before any split is tried. External assets always give an
        // empty URL as well.
        if (szName == null)
        {
            return string.Empty;
        }
        string szDownURL = string.Empty;
        if (Type == AssetLoader.EAssetType.ASSET_EXT)
        {
            // 不能读取外部资源
            szDownURL = string.Empty;
        }
        else if (Type == AssetLoader.EAssetType.ASSET_USERPIC)
        {
            // The picture key splits into parts. Part 0 names the folder and part 4 is the server
            // id passed to MergePictureDownloadURL. Any other part count takes the flat layout,
            // with no folder and server "1".
            string[] szPicInfo = szName.Split(UserPicMgr.PICTURE_FILE_INFO_SPLITTER);
            if (szPicInfo.Length == 5)
            {
                // 合成URL
                szDownURL = MergePictureDownloadURL(szPicInfo[4]) +
                            "/UserUpload/UserPicture/" +
                            szPicInfo[0] + "/" +
                            szName + ".bytes"; // 服务器会强制增加一个.bytes
            }
            else
            {
                // 老数据格式，固定取服务器1的数据
                szDownURL = MergePictureDownloadURL("1") +
                            "/UserUpload/UserPicture/" +
                            szName + ".bytes"; // 服务器会强制增加一个.bytes
            }
        }
        else
        {
            // Sound keys have six parts. Part 0 names the folder, part 3 is the type flag and part
            // 4 is the server id. Example: part 3 "2" and part 4 "3" give
            // MergeSoundDownloadURL("3") + "/UserUpload/FriendSound/" + part0 + "/" + name +
            // ".bytes".
            string[] szSoundInfo = szName.Split(SpeakerData.SOUND_FILE_INFO_SPLITTER);
            if (szSoundInfo.Length == 6)
            {
                // 解析文件类型
                byte bTypeFlag = 1;
                // If parsing fails, TryParse sets the flag to 0, and 0 falls through to UserSound
                // just like 1.
                byte.TryParse(szSoundInfo[3], out bTypeFlag);

                // These folder names match the content_type values that DelUploadServerSound sends
                // for the same three voice types.
                string szTypeDir = "/UserUpload/UserSound/";
                if (bTypeFlag == 2)
                {
                    szTypeDir = "/UserUpload/FriendSound/";
                }
                else if (bTypeFlag == 3)
                {
                    szTypeDir = "/UserUpload/KeepSound/";
                }

                // 合成URL
                szDownURL = MergeSoundDownloadURL(szSoundInfo[4]) +
                            szTypeDir +
                            szSoundInfo[0] + "/" +
                            szName + ".bytes"; // 服务器会强制增加一个.bytes
            }
            else
            {
                // 老数据格式，固定取服务器1的数据
                szDownURL = MergeSoundDownloadURL("1") + 
                            "/UserUpload/UserSound/" +
                            szName + ".bytes"; // 服务器会强制增加一个.bytes
            }
        }

        return szDownURL;
    }

    /// <summary>
    /// Uploads go to the server whose id GlobalValue holds. Download and delete instead take the id
    /// from the file's own name key.
    /// </summary>
    public string GetPicUploadURLServer()
    {
        // 返回UploadServer的地址
        return MergePictureUploadURL(GlobalValue.PictureUploadServerId) + "/upload.do";
    }

    public string GetUploadURLServer()
    {
        // 返回UploadServer的地址
        return MergeSoundUploadURL(GlobalValue.VoiceUploadServerId) + "/upload.do";
    }

    // GAME_SOUND_UPLOAD_URL points this server at this machine; unset, the build's own host.
    public string MergeSoundUploadURL(string szServerId)
    {
        // A set variable replaces the whole base, so every server id maps to that one value and no
        // id or suffix is appended.
        return Environment.GetEnvironmentVariable("GAME_SOUND_UPLOAD_URL") ?? m_szSoundUploadURLBegin + szServerId + m_szUploadURLEnd;
    }

    // GAME_PICTURE_UPLOAD_URL points this server at this machine; unset, the build's own host.
    public string MergePictureUploadURL(string szServerId)
    {
        return Environment.GetEnvironmentVariable("GAME_PICTURE_UPLOAD_URL") ?? m_szPicUploadURLBegin + szServerId + m_szUploadURLEnd;
    }

    // GAME_SOUND_URL points this server at this machine; unset, the build's own host.
    public string MergeSoundDownloadURL(string szServerId)
    {
        return Environment.GetEnvironmentVariable("GAME_SOUND_URL") ?? m_szSoundDownloadURLBegin + szServerId + m_szDownloadURLEnd;
    }

    // GAME_PICTURE_URL points the uploaded pictures' server at this machine; unset, the resource server's place.
    public string MergePictureDownloadURL(string szServerId)
    {
        // The resource base comes from DataDownURL, which in turn falls back to the
        // StreamingAssets folder as a file URL.
        return Environment.GetEnvironmentVariable("GAME_PICTURE_URL") ?? DataDownURL;
    }

    /// <summary>
    /// The delete URL takes the key plus ".bytes" as file name and a content type. The type chosen
    /// here matches the download folder that GetUploadDownURL picks for the same voice type.
    /// </summary>
    public void DelUploadServerSound(string szSoundNameKey, CommonHeader.EVOICE_TYPE SoundType)
    {
        string szDelFileName = szSoundNameKey + ".bytes";

        string szType = "UserSound";

        if (SoundType == CommonHeader.EVOICE_TYPE.FRIEND)
        {
            szType = "FriendSound";
        }
        else if (SoundType == CommonHeader.EVOICE_TYPE.KEEP)
        {
            szType = "KeepSound";
        }

        // The server id comes from the sound key itself, so the delete goes to the host that holds
        // the file.
        string szSoundServerId = SpeakerData.ParseSoundNameKey(szSoundNameKey, SpeakerData.SOUND_NAME_KEY.SERVERID);

        string szCommonQueryURL = MergeSoundUploadURL(szSoundServerId) + "/delete.do?file_name=" + szDelFileName
            + "&content_type=" + szType;
        // This only starts the request; its result isn't read here.
        HttpUtil.Instance.RequestUrl(szCommonQueryURL);
    }

    public void DelUploadServerPicture(string szPictureNameKey)
    {
        string szDelFileName = szPictureNameKey + ".bytes";
        // Same scheme as for sounds, but the content type is always UserPicture and the id comes
        // from the picture key.
        string szSoundServerId = UserPicMgr.Instance.ParsePictureNameKey(szPictureNameKey, UserPicMgr.PICTURE_NAME_KEY.SERVERID);
        string szCommonQueryURL = MergePictureUploadURL(szSoundServerId) + "/delete.do?file_name=" + szDelFileName
            + "&content_type=UserPicture";
        HttpUtil.Instance.RequestUrl(szCommonQueryURL);
    }

    // GAME_DATA_URL points the resource server at this machine; unset, nothing is fetched over the network.
    public string DataDownURL { get { return Environment.GetEnvironmentVariable("GAME_DATA_URL") ?? "file://" + Application.streamingAssetsPath; } }
    /// <summary>
    /// In this setter and the four that follow, an empty string keeps the current value, so an
    /// empty field from the server can't blank out an address.
    /// </summary>
    public string CheckAwardsURL 
    {
        get { return m_szCheckAwardsURL; }
        set 
        {
            if (value.Length > 0)
            {
                m_szCheckAwardsURL = value;
            }
        }
    }

    public string OfficialWebURL 
    {
        get { return m_szOfficialWebURL; }
        set 
        {
            if (value.Length > 0)
            {
                m_szOfficialWebURL = value;
            }
        }
    }
    public string OfficialForumURL 
    {
        get { return m_szOfficialForumURL; }
        set
        {
            if (value.Length > 0)
            {
                m_szOfficialForumURL = value;
            }
        }
    }
    public string OfficialHelpURL 
    {
        get { return m_szOfficialHelpURL; }
        set
        {
            if (value.Length > 0)
            {
                m_szOfficialHelpURL = value;
            }
        }
    }
    public string OfficialAboutURL 
    {
        get { return m_szOfficialAboutURL; }
        set
        {
            if (value.Length > 0)
            {
                m_szOfficialAboutURL = value;
            }
        }
    }

    /// <summary>
    /// Same test as IsForceUpdate. Both read the type that Recv_CheckVersion last stored.
    /// </summary>
    public bool ForceUpdate
    {
        get { return m_VersionUpdateType == ZenmeTec.VersionUpdateType.Force; }
    }

    //////////////// RES MANAGER ////////////////

    ////////////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////// PROCESS FLOW //////////////////////////////////////////
    //////////////////////////////// AND SOME UTILS ////////////////////////////////////////
    ////////////////////////////////////////////////////////////////////////////////////////
    private bool                    m_bShowCheckResult          = false;        
    /// <summary>
    /// Set by ManualCheckUpdate when it has to ask the server. Recv_CheckVersion reads it once and
    /// clears it.
    /// </summary>
    private bool                    m_bManualCheckUpdate        = false;

    /// <summary>
    /// These three build per-asset-type file names as "&lt;type name&gt;_LocalVersion",
    /// "_LocalVersion2" and "_NewVersion".
    /// </summary>
    public static string GetLocalVersionFileName(AssetLoader.EAssetType Type)
    {
        return AssetLoader.GetAssetTypeName(Type) + "_LocalVersion";
    }
    public static string GetLocalVersionFileName2(AssetLoader.EAssetType Type)
    {
        return AssetLoader.GetAssetTypeName(Type) + "_LocalVersion2";
    }
    public static string GetNewVersionFileName(AssetLoader.EAssetType Type)
    {
        return AssetLoader.GetAssetTypeName(Type) + "_NewVersion";
    }

    /// <summary>
    /// Each platform has its own bundle folder, and Android's comes from GlobalValue. The tick
    /// value in the query makes each request URL unique, so a cached copy of an earlier response is
    /// not reused.
    /// </summary>
    private string GetServerVersionFile()
    {
        string szURL = string.Empty;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            szURL = DataDownURL + "/AssetBundlesiOS/DownConfig/Version.xml?p=" + DateTime.Now.Ticks.ToString();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            szURL = DataDownURL + "/" + GlobalValue.AndroidDataFolder + "/DownConfig/Version.xml?p=" + DateTime.Now.Ticks.ToString();
        }
        else
        {
            szURL = DataDownURL + "/AssetBundlesWeb/DownConfig/Version.xml?p=" + DateTime.Now.Ticks.ToString();
        }
        return szURL;
    }
    ////////////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////// DOWNLOAD CRC FILE /////////////////////////////////////
    //////////////////////////////// LOAD 2 CRC FILE ///////////////////////////////////////
    //////////////////////////////// AND COMPARE 2 FILES ///////////////////////////////////
    ////////////////////////////////////////////////////////////////////////////////////////
    public void DownloadConfigFile()
    {
        // Intranet builds skip every load and go straight to OnVersionLoadDone. With no CRC tables
        // loaded, that just signals DataManager and saves no version.
        if (CommonDefines.IsIntranetVersion())
        {
            OnVersionLoadDone();
            return;
        }
        // Also the starting point for the first log span in LoadVersionFileCallback.
        m_fBeginTime = Time.realtimeSinceStartup;
        // Adds to LogoLogic's count of pending loads. The gamefvalue and version-file callbacks
        // each report one finished load back.
        LogoLogic.AddTotalLoadCount(11);

        // gamefvalue.xml读取
        AssetLoader.LoadWWW("gamefvalue",
                            AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                            AssetDownloader.EAssetLoadType.ASSET_LOAD_INSTALL,
                            LoadGameFValueCallback,
                            ParamData.Empty);

        // The saved local CRC table loads with tag 2 only if it exists on disk.
        if (File.Exists(AssetDownloader.GetAssetDownloadSavePath("LocalCRC_Hash",
                                                                        AssetLoader.EAssetType.ASSET_DOWNCONFIG)))
        {
            // 保存路径是否有本地CRC文件
            AssetLoader.LoadWWW("LocalCRC_Hash",
                                AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                AssetDownloader.EAssetLoadType.ASSET_LOAD_SAVE_PATH,
                                LoadFileCRCCallback,
                                new ParamData(2));
            ClientLog.Instance.Log("==> Load LocalCRC.");
        }
        else
        {
            // With no saved table, the empty map still lets UpdateFileCRCToLocal record files and
            // OnVersionLoadDone run its install filter.
            mapLocalFileCRC = new Hashtable();
        }

        // 是否有版本XML文件
        string szURL = GetServerVersionFile();
        // The version file is fetched by full URL. Its callback starts the remaining table and
        // material loads.
        AssetLoader.LoadWWW(szURL,
                            AssetLoader.EAssetType.ASSET_DOWNCONFIG, 
                            AssetDownloader.EAssetLoadType.ASSET_LOAD_FULL_PATH, 
                            LoadVersionFileCallback,
                            ParamData.Empty);

        LogoLogic.SetLoadindType(ELoadingType.CheckRes);
    }

    /// <summary>
    /// Handles the server's reply to a client version check. A null message changes nothing.
    /// </summary>
    public void Recv_CheckVersion(ZenmeTec.SCCheckClientVersionMsg MsgData, bool bShowUpdateNow)
    {
        if (MsgData == null)
        {
            return;
        }

        // Stores the update type and package URL, which ShowVersionUpdate and InstallUpdateVersion
        // read later.
        m_VersionUpdateType = MsgData.VersionType;
        m_szVersionPKGURL = MsgData.TipInfo;

        // The flag is copied and cleared before use, so only the first reply after
        // ManualCheckUpdate is treated as manual.
        bool bManualCheckUpdate = m_bManualCheckUpdate;
        m_bManualCheckUpdate = false;

        // Manual checks ignore the daily limit by forcing the prompt. Other shows go through the
        // day-of-year limit in ShowVersionUpdate.
        if (bShowUpdateNow || bManualCheckUpdate)
        {
            if (bManualCheckUpdate)
            {
                // When a package update prompt appears, the data check is skipped. When none
                // appears (type None), control falls through to the data check below.
                if (ShowVersionUpdate(true))
                {
                    return;
                }
            }
            else
            {
                ShowVersionUpdate();
            }
        }

        if (bManualCheckUpdate)
        {
            CheckDataVersionUpdate(true);
        }
    }

    /// <summary>
    /// Counts one finished load whatever happens next, so a failed fetch still moves the loading
    /// bar.
    /// </summary>
    private void LoadGameFValueCallback(WWW www, ParamData Param, bool bDownload)
    {
        LogoLogic.AddLoadedCount();
        // These build types take the value compiled in and ignore the downloaded file.
        if (CommonDefines.IsSDKVersion() ||
            CommonDefines.IsAppStoreIOSVersion() ||
            CommonDefines.IsThirdPreviewVersion() ||
            CommonDefines.IsX1ServerVersion())
        {
            GlobalValue.GameFValue = CommonDefines.GetFValueByVersion();
        }
        else
        {
            // On a failed fetch or parse, GlobalValue.GameFValue keeps whatever it already held.
            if (www != null && www.error == null && www.bytes != null)
            {
                ClientDataLoader DataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
                GameFValue CurValue = DataLoader.ParseGameFValue(www.bytes);
                if (CurValue != null)
                {
                    GlobalValue.GameFValue = CurValue.szGameFValue;
                }
            }
        }

        // 后台统计
        string szFValueFull = FValueManager.Instance.FindFValue(GlobalValue.GameFValue);
        // Sets the stats channel from the resolved value before starting a session, so the session
        // is tagged with that channel.
        TXMTAStatControl.Instance.SetChannelName(szFValueFull);
        TXMTAStatControl.Instance.StartNewSession();
    }

    //////////// LOAD SERVER VERSION FILE /////////////
    private uint                    m_iLocalCRCVersion          = 0;
    private uint                    m_iServerCRCVersion         = 0;
    private bool                    m_UpdateError               = false;

    Dictionary<string, s_VersionCRC> mapFullCRCList             = null;
    Hashtable                       mapLocalFileCRC             = null;
    Hashtable                       mapInstallFileCRC           = null;
    Hashtable                       mapMatRefTexture            = null;
    List<s_VersionCRC>              listMiniInfo                = null;
    int                             m_iMiniDownCount            = 0;

    ZenmeTec.VersionUpdateType m_VersionUpdateType          = ZenmeTec.VersionUpdateType.None;

    /// <summary>
    /// Reads the server version and picks where each table comes from. MaterialRefTexture comes
    /// from the server (tag 1), the save path (tag 2) or the install (tag 3). The full CRC list
    /// comes from the save path or the server, both tag 1. FileCRC_Hash always loads from the
    /// install with tag 3, and that is the load whose callback ends the stage.
    /// </summary>
    private void LoadVersionFileCallback(WWW www, ParamData Param, bool bDownload)
    {
        LogoLogic.AddLoadedCount();

        // The version string is compared with this build's data version. If it differs, the saved
        // CRC is treated as 0.
        string szDataVersion = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_DATA_VERSION);
        bool bCurVersionEqual = "1.5.0.0".Equals(szDataVersion);
        // The raw saved CRC is kept apart from m_iLocalCRCVersion because the last-check test
        // below compares against it even when the data version differs.
        uint uiClientCRC = (uint)ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_CRC_VERSION);
        if (bCurVersionEqual)
        {
            m_iLocalCRCVersion = uiClientCRC;
        }
        else
        {
            m_iLocalCRCVersion = 0;
        }
        m_iServerCRCVersion = 0; 

        // The first four bytes of the file are read as an unsigned number in machine byte order.
        if (www != null && www.error == null && www.bytes != null && www.bytes.Length > 0)
        {
            m_iServerCRCVersion = BitConverter.ToUInt32(www.bytes, 0);
        }
        else
        {
            // A missing or empty version file raises the error path. The table loads below still
            // start with the server version at 0.
            OnConfigDownloadError();
        }

        // CheckVersionFileCallback may have saved a newer server version during play. Example:
        // saved CRC 100, file says 100 and last check holds 120, so the server version becomes 120
        // and differs from local, which forces a fresh list download.
        if (m_iServerCRCVersion > 0 && m_iServerCRCVersion == uiClientCRC)
        {
            uint uiLastCheck = (uint)ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_LAST_CHECK_VERSION);
            if (uiLastCheck != 0)
            {
                m_iServerCRCVersion = uiLastCheck;
            }
        }

        ClientLog.Instance.Log("==>Local CRC : [" +
                                    m_iLocalCRCVersion.ToString() + 
                                    "], Download Server CRC : [" +
                                    m_iServerCRCVersion.ToString() + "]");

        // Logs the time since DownloadConfigFile and restarts the clock for the CRC stage that
        // OnVersionLoadDone logs.
        float fUseTime = Time.realtimeSinceStartup - m_fBeginTime;
        m_fBeginTime = Time.realtimeSinceStartup;
        ClientLog.Instance.LogWarning("Download version xml file, Use time : " + fUseTime.ToString());

        // 加载材质引用资源列表
        string szMatRefCRCName = "MaterialRefTexture";
        // The map is fetched from the server when versions differ or when the file for the server
        // version is missing on disk. Example: local 100, server 120 gives MaterialRefTexture_120
        // from the server.
        if (m_iServerCRCVersion > 0)
        {
            if (m_iLocalCRCVersion != m_iServerCRCVersion ||
                !File.Exists(AssetDownloader.GetAssetDownloadSavePath("MaterialRefTexture_" + m_iServerCRCVersion.ToString(),
                                                                        AssetLoader.EAssetType.ASSET_DOWNCONFIG)))
            {
                szMatRefCRCName = "MaterialRefTexture_" + m_iServerCRCVersion.ToString ();
                AssetLoader.LoadWWW(szMatRefCRCName,
                                    AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                    AssetDownloader.EAssetLoadType.ASSET_LOAD_SERVER,
                                    LoadMaterialRefCallback,
                                    new ParamData(1));
                ClientLog.Instance.Log("==> Load MaterialRefTexture from server.");
            }
        }
        // The name stays at its default only when no server fetch started. The fallback then tries
        // the save-path copy for the local version, then the install copy.
        if (szMatRefCRCName == "MaterialRefTexture")
        {
            szMatRefCRCName = "MaterialRefTexture_" + m_iLocalCRCVersion.ToString();
            if (File.Exists(AssetDownloader.GetAssetDownloadSavePath(szMatRefCRCName,
                                                                        AssetLoader.EAssetType.ASSET_DOWNCONFIG)))
            {
                AssetLoader.LoadWWW(szMatRefCRCName,
                                    AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                    AssetDownloader.EAssetLoadType.ASSET_LOAD_SAVE_PATH,
                                    LoadMaterialRefCallback,
                                    new ParamData(2));
                ClientLog.Instance.Log("==> Load MaterialRefTexture from save path.");
            }
            else
            {
                szMatRefCRCName = "MaterialRefTexture";
                AssetLoader.LoadWWW(szMatRefCRCName,
                                    AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                    AssetDownloader.EAssetLoadType.ASSET_LOAD_INSTALL,
                                    LoadMaterialRefCallback,
                                    new ParamData(3));
                ClientLog.Instance.Log("==> Load MaterialRefTexture from Install.");
            }
        }

        // 加载保存路径下的内容
        if (m_iLocalCRCVersion != 0 &&
            m_iLocalCRCVersion == m_iServerCRCVersion &&
            File.Exists(AssetDownloader.GetAssetDownloadSavePath("FullCRC_Dic",
                                                                 AssetLoader.EAssetType.ASSET_DOWNCONFIG)))
        {
            // The saved decompressed list is reused only if the local version is non-zero, equals
            // the server version and the file exists. It uses tag 1 like a server load.
            AssetLoader.LoadWWW("FullCRC_Dic",
                                AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                AssetDownloader.EAssetLoadType.ASSET_LOAD_SAVE_PATH,
                                LoadFileCRCCallback,
                                new ParamData(1));

            ClientLog.Instance.Log("==> Load FullCRC from save path.");
        }
        else
        {
            // With server version 0 the unsuffixed name is requested. Example: server version 120
            // asks for FileCRC_Compressed_120.
            string szCRCName = "FileCRC_Compressed";
            if (m_iServerCRCVersion != 0)
            {
                szCRCName = "FileCRC_Compressed_" + m_iServerCRCVersion.ToString();
            }

            AssetLoader.LoadWWW( szCRCName,
                                 AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                 AssetDownloader.EAssetLoadType.ASSET_LOAD_SERVER,
                                 LoadFileCRCCallback,
                                 new ParamData(1));
            ClientLog.Instance.Log("==> Load FullCRC from server.");
        }

        // 加载安装目录下的内容
        AssetLoader.LoadWWW("FileCRC_Hash", 
                            AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                            AssetDownloader.EAssetLoadType.ASSET_LOAD_INSTALL, 
                            LoadFileCRCCallback,
                            new ParamData(3));
    }

    /// <summary>
    /// Tag 3 is the install table, tag 2 the saved local table and tag 1 the full server list.
    /// bDownload tells a fresh server fetch apart from the saved copy.
    /// </summary>
    void LoadFileCRCCallback(WWW www, ParamData Param, bool bDownload)
    {
        // A failed load leaves that map as it was, usually null, except for the error handling
        // below.
        if (www != null && www.error == null && www.bytes != null && www.bytes.Length > 0)
        {

            if (Param.iParam == 3)
            {
                // 读取安装目录下的
                BinaryFormatter bf = new BinaryFormatter();
                // The binder limits which types the formatter will build. Anything else throws out
                // of Deserialize.
                bf.Binder = new CRCTableBinder();
                MemoryStream ms = new MemoryStream(www.bytes);
                mapInstallFileCRC = (Hashtable)bf.Deserialize(ms);
            }
            else if (Param.iParam == 2)
            {
                // 读取本地目录下的
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new CRCTableBinder();
                MemoryStream ms = new MemoryStream(www.bytes);
                mapLocalFileCRC = (Hashtable)bf.Deserialize(ms);
                // A null result becomes an empty map, keeping the non-null state that
                // UpdateFileCRCToLocal and WriteLocalCRCStream require.
                if (mapLocalFileCRC == null)
                {
                    mapLocalFileCRC = new Hashtable();
                }
            }
            else if (Param.iParam == 1)
            {
                // 读取服务器下的资源文件
                if (bDownload)
                {
                    // Only server downloads are compressed. The saved FullCRC_Dic holds the
                    // decompressed bytes, which the branch below reads directly.
                    byte[] arrayContent = SevenZipUtility.Instance.DecompressData(www.bytes);
                    if (arrayContent == null)
                    {
                        ClientLog.Instance.LogError("==> Decompress downloaded file crc list error!");
                        return;
                    }

                    FileVersionCRCArray arrayCRC = new FileVersionCRCArray();
                    ZenmeTec.ClientThriftSerialize.DeSerialize(arrayCRC, arrayContent);
                    mapFullCRCList = arrayCRC.MapVersionCRC;
                    // Only a list that deserializes to a non-null map is saved as FullCRC_Dic.
                    if (mapFullCRCList != null)
                    {
                        AssetDownloader.SaveAssetToDisk("FullCRC_Dic",
                                                        AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                                        arrayContent);
                        // Deletes the compressed list file named with the local version from the
                        // download folder.
                        string szCompressedCRC = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_DOWNCONFIG)
                            + "/FileCRC_Compressed_" + m_iLocalCRCVersion.ToString() + ".bytes"; 
                        if (File.Exists(szCompressedCRC))
                        {
                            File.Delete(szCompressedCRC);
                        }
                    }
                }
                else
                {
                    FileVersionCRCArray arrayCRC = new FileVersionCRCArray();
                    ZenmeTec.ClientThriftSerialize.DeSerialize(arrayCRC, www.bytes);
                    mapFullCRCList = arrayCRC.MapVersionCRC;
                }
            }
        }
        else
        {
            // Only a failed server fetch of the full list counts as an error. A missing saved or
            // install table doesn't.
            if (Param.iParam == 1 && bDownload)
            {
                OnConfigDownloadError();
            }
        }

        // The install table's callback always ends the stage, whether or not its own load
        // succeeded.
        if (Param.iParam == 3)
        {
            OnVersionLoadDone();
        }
    }

    // 只允许CRC表中用到的基础类型
    private sealed class CRCTableBinder : SerializationBinder
    {
        /// <summary>
        /// Resolves the name with Type.GetType and allows only Hashtable, string and primitive
        /// types. Any other type, or a name that can't be resolved, throws SerializationException.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type != null && (type == typeof(Hashtable) || type == typeof(string) || type.IsPrimitive))
            {
                return type;
            }
            throw new SerializationException("Unexpected type in CRC table : " + typeName);
        }
    }

    /// <summary>
    /// Fills mapMatRefTexture. If parsing returns null, the map becomes null and
    /// GetMaterialInObject returns null for every name.
    /// </summary>
    private void LoadMaterialRefCallback(WWW www, ParamData Param, bool bDownload)
    {
        if (www != null && www.error == null && www.bytes != null && www.bytes.Length > 0)
        {
            mapMatRefTexture = ParseThriftMatRefTextureList(www.bytes);

            // After a successful server fetch, the copy saved for the old local version is
            // deleted, but only when the server version is set and differs from it.
            if (Param.iParam == 1)
            {
                string szRemoveFile = AssetDownloader.GetAssetDownloadSavePath("MaterialRefTexture_" + m_iLocalCRCVersion.ToString(),
                                                                                 AssetLoader.EAssetType.ASSET_DOWNCONFIG);

                if ( m_iServerCRCVersion > 0 &&
                     m_iLocalCRCVersion != m_iServerCRCVersion && 
                     File.Exists(szRemoveFile) )
                {
                    File.Delete(szRemoveFile);
                }
            }
        }
        else if (Param.iParam == 1)
        {
            // A failed server fetch sets the update error, which stops OnVersionLoadDone. The
            // material map is still loaded from the save path or the install. Failures at tags 2
            // and 3 do nothing.
            OnConfigDownloadError();

            string szMatRefCRCName = "MaterialRefTexture_" + m_iLocalCRCVersion.ToString();
            if (File.Exists(AssetDownloader.GetAssetDownloadSavePath(szMatRefCRCName,
                                                                AssetLoader.EAssetType.ASSET_DOWNCONFIG)))
            {
                AssetLoader.LoadWWW(szMatRefCRCName,
                                    AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                    AssetDownloader.EAssetLoadType.ASSET_LOAD_SAVE_PATH,
                                    LoadMaterialRefCallback, 
                                    new ParamData(2));
                ClientLog.Instance.Log("==> Reload MaterialRefTexture from save path.");
            }
            else
            {
                szMatRefCRCName = "MaterialRefTexture";
                AssetLoader.LoadWWW(szMatRefCRCName,
                                    AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                                    AssetDownloader.EAssetLoadType.ASSET_LOAD_INSTALL,
                                    LoadMaterialRefCallback, 
                                    new ParamData(3));
                ClientLog.Instance.Log("==> Reload MaterialRefTexture from Install.");
            }
        }
    }

    /// <summary>
    /// Runs once the install table has loaded, or straight from DownloadConfigFile on intranet
    /// builds.
    /// </summary>
    void OnVersionLoadDone()
    {
        float fUseTime = Time.realtimeSinceStartup - m_fBeginTime;
        ClientLog.Instance.LogWarning("Load or download CRC file, Use time : " + fUseTime.ToString());

        // 如果是全新安装的话，要过滤掉AssetBundle的东西
        if (m_iLocalCRCVersion <= 0 && mapInstallFileCRC != null && mapLocalFileCRC != null)
        {
            // 从安装目录下的列表中移去在本地列表中存在的内容
            foreach (string szAsstName in mapInstallFileCRC.Keys)
            {
                // On a fresh or version-changed install, any name listed in the install table is
                // dropped from the local table. GetAssetLocate then checks those assets against
                // the install CRCs instead of the saved ones.
                if (mapLocalFileCRC.Contains(szAsstName))
                {
                    mapLocalFileCRC.Remove(szAsstName);
                }
            }
        }

        // After any load error, DataManager is never told the config is ready. The error dialog
        // has already been shown.
        if (m_UpdateError)
        {
            return;
        }

        // False means no download was needed. The server version is then saved at once; otherwise
        // DownloadFullResCallback saves it after the last file.
        if (!DownloadFullRes())
        {
            // Saving needs a non-empty server list, so a run with no list keeps the old saved
            // version. Clearing the last-check value stops the substitution in
            // LoadVersionFileCallback on the next start.
            if (m_iServerCRCVersion > 0 && HasFullCRCList())
            {
                m_iLocalCRCVersion = m_iServerCRCVersion;
                ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_DATA_VERSION, "1.5.0.0");
                ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_CRC_VERSION, (int)m_iLocalCRCVersion);
                ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_LAST_CHECK_VERSION, 0);
            }

            DataManager.Instance.OnConfigLoadDone();
        }
    }

    /// <summary>
    /// Picks the dialog. An interrupted update (LAST_UPDATING 1, set by DownloadFullRes) or a data
    /// version mismatch means local data can't be used, so only quitting is offered. Otherwise
    /// offline play is offered, once.
    /// </summary>
    void OnConfigDownloadError()
    {
        string szDataVersion = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_DATA_VERSION);
        bool bCurVersionEqual = "1.5.0.0".Equals(szDataVersion);
        int  iUpdating = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_LAST_UPDATING);

        if (iUpdating == 1 || !bCurVersionEqual)
        {
            LogoLogic.ShowUpdateQuitOnly();
        }
        else
        {
            if (!m_UpdateError)
            {// 如果已经出错了 就不用重复
                LogoLogic.ShowUpdateQuitOffline();
            }
        }
        // Set after the test above, so the offline dialog isn't shown a second time on later
        // errors.
        m_UpdateError = true;
        OfflinePlay.Offline = true;
    }

    ////////////////////   Parse MaterialRefTex List
    public Hashtable ParseThriftMatRefTextureList(byte[] txtBytes)
    {
        // A null input gives null. Data that fails to decompress is logged and also gives null,
        // while an empty decoded list gives an empty map.
        if (txtBytes == null)
        {
            return null;
        }

        byte[] arrayContent = SevenZipUtility.Instance.DecompressData(txtBytes);
        if (arrayContent == null)
        {
            ClientLog.Instance.LogError("==> Decompress MatRefTexture file error!");
            return null;
        }

        Hashtable mapObject = new Hashtable();
        MaterialRefTexture arrayRef = new MaterialRefTexture();
        ZenmeTec.ClientThriftSerialize.DeSerialize(arrayRef, arrayContent);
        if (arrayRef.ListObjectMaterial != null && arrayRef.ListObjectMaterial.Count > 0)
        {
            int iCount = arrayRef.ListObjectMaterial.Count;
            for (int i = 0; i < iCount; ++i)
            {
                MaterialInObject objData = arrayRef.ListObjectMaterial[i];
                // The map is keyed by object name. Hashtable.Add throws if a name occurs twice.
                mapObject.Add(objData.SzObjectName, objData);
            }
        }

        return mapObject;
    }

    //////////////// CLIENT ASSET MANAGER ////////////////
    ////////////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////// FULL PATH TO INSTALL PATH /////////////////////////////
    //////////////////////////////// OR TO SAVE PATH ///////////////////////////////////////
    ////////////////////////////////////////////////////////////////////////////////////////
    
    // 是否有从服务器获得资源CRC列表
    public bool HasFullCRCList()
    {
        // Non-empty is required, so an empty deserialized list counts as having no server list.
        if (mapFullCRCList != null && mapFullCRCList.Count > 0)
        {
            return true;
        }
        return false;
    }
    // 是否有从安装包里面获得CRC列表
    public bool HasInstallCRCList()
    {
        return (null != mapInstallFileCRC);
    }
    // 是否有从本地读取获得的CRC列表
    public bool HasLocalCRCList()
    {
        return (null != mapLocalFileCRC);
    }


    /// <summary>
    /// The result is 1 for the saved copy, 0 for the install copy, and -1 when the file must be
    /// downloaded. Types at or past ASSET_DATA_MAX are decided only by whether the file exists in
    /// the save path.
    /// </summary>
    public int GetAssetLocate(string szName, AssetLoader.EAssetType Type)
    {
        if ((int)Type >= (int)AssetLoader.EAssetType.ASSET_DATA_MAX)
        {
            if (File.Exists(AssetDownloader.GetAssetDownloadSavePath(szName, Type)))
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            // Without a server list, the local table alone decides: a listed file gives 1,
            // anything else gives 0.
            if (!HasFullCRCList())
            {
                if (mapLocalFileCRC != null && mapLocalFileCRC.Contains(szName))
                {
                    return 1;
                }
                return 0;
            }

            // The CRCs are held as long. The table entries are unboxed as long, which is the type
            // UpdateFileCRCToLocal stores.
            long iServerCRC = 0;
            long iLocalCRC = 0;
            long iInstallCRC = 0;

            s_VersionCRC CRC = null;
            if (mapFullCRCList.TryGetValue(szName, out CRC) && CRC != null)
            {
                iServerCRC = CRC.ICRC;
            }

            // A name missing from the server list, or listed with CRC 0, is treated as an install
            // asset.
            if (iServerCRC != 0)
            {
                // The local copy wins when its CRC matches the server's, then the install copy
                // when its CRC matches. Example: server 55, local 54, install 55 gives 0, and any
                // mismatch on both gives -1.
                if (mapLocalFileCRC != null && mapLocalFileCRC.Contains(szName))
                {
                    iLocalCRC = (long)mapLocalFileCRC[szName];
                    if (iServerCRC == iLocalCRC)
                    {
                        return 1;
                    }
                }
                if (mapInstallFileCRC != null && mapInstallFileCRC.Contains(szName))
                {
                    iInstallCRC = (long)mapInstallFileCRC[szName];
                    if (iServerCRC == iInstallCRC)
                    {
                        return 0;
                    }
                }
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Returns null when the map hasn't loaded or has no entry for the name.
    /// </summary>
    public MaterialInObject GetMaterialInObject(string szObjName)
    {
        if (mapMatRefTexture == null)
        {
            return null;
        }

        if (!mapMatRefTexture.Contains(szObjName))
        {
            return null;
        }

        MaterialInObject objItem = (MaterialInObject)mapMatRefTexture[szObjName];

        return objItem;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////// CRC FUNCTIONS /////////////////////////////////////////
    //////////////////////////////// UPDATE CRC LIST ///////////////////////////////////////
    ////////////////////////////////////////////////////////////////////////////////////////
    public void UpdateFileCRCToLocal(string szName)
    {
        // Needs both the local table and the server list. A name missing from the server list
        // leaves the local table unchanged.
        if (mapLocalFileCRC == null)
        {
            return;
        }
        if (!HasFullCRCList())
        {
            return;
        }

        s_VersionCRC CRC = null;
        if (mapFullCRCList.TryGetValue(szName, out CRC) && CRC != null)
        {
            long iServerCRC = CRC.ICRC;
            if (mapLocalFileCRC.Contains(szName))
            {
                mapLocalFileCRC.Remove(szName);
            }
            ClientLog.Instance.LogErrorEx("UpdateFileCRCToLocal : name : " + szName + "  crc : " + iServerCRC.ToString());
            // Remove comes first because Hashtable.Add throws on an existing key. The stored value
            // is a boxed long, which GetAssetLocate expects.
            mapLocalFileCRC.Add(szName, iServerCRC);
        }
    }

    /// <summary>
    /// Writes the local table in the same BinaryFormatter form that LoadFileCRCCallback reads with
    /// tag 2. It does nothing when the table is null.
    /// </summary>
    public void WriteLocalCRCStream(Stream TheStream)
    {
        if (mapLocalFileCRC == null)
        {
            return;
        }

        // 写入本地
        BinaryFormatter bf = new BinaryFormatter();
        bf.Serialize(TheStream, mapLocalFileCRC);
    }


	////////////////////////////////////////////////////////////////////////////////////////
	//////////////////////////////// CHECK FOR UPDATE //////////////////////////////////////
	////////////////////////////////////////////////////////////////////////////////////////
    public void CheckDataVersionUpdate(bool bShowCheckResult)
    {
        // The flag is kept in a field because the result arrives later in
        // CheckVersionFileCallback.
        m_bShowCheckResult = bShowCheckResult;
        string szURL = GetServerVersionFile();
        AssetLoader.LoadWWW(szURL,
                            AssetLoader.EAssetType.ASSET_DOWNCONFIG,
                            AssetDownloader.EAssetLoadType.ASSET_LOAD_FULL_PATH,
                            CheckVersionFileCallback,
                            ParamData.Empty);
    }

    /// <summary>
    /// A later version check while playing. A failed fetch leaves the server CRC at 0, which is
    /// treated as up to date.
    /// </summary>
    private void CheckVersionFileCallback(WWW www, ParamData Param, bool bDownload)
    {
        uint uiLocalCRC = 0;
        uint uiServerCRC = 0;

        string szDataVersion = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_DATA_VERSION);
        bool bCurVersionEqual = "1.5.0.0".Equals(szDataVersion);
        if (bCurVersionEqual)
        {
            uiLocalCRC = (uint)ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_CRC_VERSION);
        }
        else
        {
            uiLocalCRC = 0;
        }

        if (www != null && www.error == null && www.bytes != null && www.bytes.Length > 0)
        {
            uiServerCRC = BitConverter.ToUInt32(www.bytes, 0);
        }

        // Example: local 100, server 120 saves 120 as the last check and shows the version error.
        // On the next start LoadVersionFileCallback then uses 120 even if the file again says 100.
        if (uiServerCRC != 0 && uiServerCRC != uiLocalCRC)
        {
            ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_LAST_CHECK_VERSION, (int)uiServerCRC);
            GlobalScriptInstanceMgr.Instance._NetWork.ShowVersionErrorMsg(MESSAGE_ID.VERSION_ERROR,5.0f );
        }   
        else if (m_bShowCheckResult)
        {
            // The up-to-date tip shows once per request, then the flag is cleared.
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.VERSION_ALREADY_NEW, 2.0f);
            m_bShowCheckResult = false;
        }
    }


    ////////////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////// FORCE VERSION UPDATE //////////////////////////////////
    ////////////////////////////////////////////////////////////////////////////////////////
    public void ManualCheckUpdate()
    {
        // 91版本不清楚如何检查版本，所以直接检查Data资源版本
        if (CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion())
        {
            // These builds only check the data version, with a result tip.
            CheckDataVersionUpdate(true);
        }
        else
        {
            // A prompt for an already known update type ends here. Otherwise the server is asked,
            // and Recv_CheckVersion finishes the check.
            if (Instance.ShowVersionUpdate(true) == false)
            {
                m_bManualCheckUpdate = true;

                ZenmeTec.CSCheckClientUpdateMsg msgCheckUpdate = new ZenmeTec.CSCheckClientUpdateMsg();
                GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msgCheckUpdate);
            }
        }
    }

    public bool IsForceUpdate()
    {
        return (ZenmeTec.VersionUpdateType.Force == m_VersionUpdateType);
    }

    /// <summary>
    /// The overload without arguments applies the day-based limit to optional updates.
    /// </summary>
    public bool ShowVersionUpdate()
    {
        return ShowVersionUpdate(false);
    }
    public bool ShowVersionUpdate(bool bForceShow)
    {
        // With no known update type, nothing is shown. Callers read false as "no prompt".
        if (m_VersionUpdateType == ZenmeTec.VersionUpdateType.None)
        {
            return false;
        }

        // Only optional updates shown without force are limited. Forced update types always reach
        // the dialog.
        if (m_VersionUpdateType == ZenmeTec.VersionUpdateType.NoForce && bForceShow == false)
        {
            int iLastShowDay    = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SHOW_UPDATE_TIME);
            int iLastShowLimit  = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SHOW_UPDATE_LIMIT);
            int iDayOfYear      = System.DateTime.Now.DayOfYear;

            BaseCfg TheBaseCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
            // With no update config, the limit is 0, so any day gap passes.
            int iUpdateDayLimit = TheBaseCfg.UpdateCfg != null ? TheBaseCfg.UpdateCfg.ShowUpdateDay : 0;


            // The limit applies only when both stored values are non-zero. Example: last day 360
            // and today day 3 give -357, plus 365 is 8. With a limit of 7 the prompt shows.
            if (iLastShowDay != 0 && iLastShowLimit != 0)
            {
                int iDayGap = iDayOfYear - iLastShowDay;
                if (iDayGap < 0) // 跨年了
                {
                    iDayGap += 365;
                }
                if (iDayGap < iUpdateDayLimit)
                {
                    return false;
                }
            }

            // Records today as the last show and writes 0 as the stored limit value.
            ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SHOW_UPDATE_TIME, iDayOfYear);
            ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SHOW_UPDATE_LIMIT, 0);
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.UpdateMessageBox, GUIBase.EUIShowType.Loading);

        return true;
    }

    public void InstallUpdateVersion()
    {
        // With no known update type, there is no package URL to fetch.
        if (m_VersionUpdateType == ZenmeTec.VersionUpdateType.None)
        {// 不需要更新
            return;
        }

        // The package is saved in the download-config folder, which is created first if needed.
        string szFilePath = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_DOWNCONFIG);

        if (!Directory.Exists(szFilePath))
        {
            if (Directory.CreateDirectory(szFilePath) == null)
            {
                return;    
            }
        }

        ClientDataLoader DataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;        

        // Hands the server's package URL, the target path and the localized error and progress
        // texts to the platform layer, which carries out the download.
        PlatformControl.AndroidUpdateBundle updateBundle = new PlatformControl.AndroidUpdateBundle();
        updateBundle.downloadLink = m_szVersionPKGURL;
        updateBundle.downloadfilePath = szFilePath + "/renrenxiuwu.apk";
        
        updateBundle.errorTitle = DataLoader.GetMessageTxtString(MESSAGE_ID.ANDROID_DOWNLOAD_ERR_TITLE);
        updateBundle.errorMessage = DataLoader.GetMessageTxtString(MESSAGE_ID.ANDROID_DOWNLOAD_ERR_CONTENT);
        updateBundle.errorPositiveMsg = DataLoader.GetMessageTxtString(MESSAGE_ID.ANDROID_DOWNLOAD_ERR_RETRY);
        updateBundle.errorNegativeMsg = DataLoader.GetMessageTxtString(MESSAGE_ID.ANDROID_DOWNLOAD_ERR_CANCEL);
        updateBundle.downloadProcessTitle = DataLoader.GetMessageTxtString(MESSAGE_ID.ANDROID_DOWNLOAD_TITLE);

        PlatformControl.AndroidCheckUpdateBundle(updateBundle);
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////// DOWNLOAD FROM SERVER //////////////////////////////////
    //////////////////////////////// BASED ON CRC LIST /////////////////////////////////////
    ////////////////////////////////////////////////////////////////////////////////////////
    bool DownloadFullRes()
    {
        // Returns false when there is no server list or nothing to fetch. OnVersionLoadDone then
        // finishes right away.
        if (mapFullCRCList == null || mapFullCRCList.Count < 1)
        {
            return false;
        }

        // The queue of files waiting for one of the ten slots.
        listMiniInfo = new List<s_VersionCRC>();

        int iDownCount = 0;
        long iTotalSize = 0;

        foreach (s_VersionCRC VersionCRC in mapFullCRCList.Values)
        {
            s_VersionCRC Version = VersionCRC;
            if (Version == null)
            {
                continue;
            }
            // Only entries marked DownloadInit 1 that aren't already saved locally are fetched.
            if (Version.DownloadInit != 1)
            {// 不用下载
                continue;
            }

            if (AssetDownloader.IsFileExistLocal(Version.SzName, (AssetLoader.EAssetType)Version.AssetType))
            {
                continue;
            }

            iDownCount++;
            iTotalSize += Version.Size;
            // The first ten start at once and the rest wait. Example: 25 files start 10 downloads
            // and queue 15.
            if (iDownCount <= 10)
            {
                m_iMiniDownCount++;
                AssetLoader.DownloadAsset(Version.SzName, 
                                          (AssetLoader.EAssetType)Version.AssetType,
                                          DownloadFullResCallback,
                                          new ParamData(Version.Size));
            }
            else
            {
                listMiniInfo.Add(Version);
            }
        }

        if (iDownCount < 1)
        {
            return false;
        }

        // Marks an update in progress, so a later error shows only the quit dialog.
        // DownloadFullResCallback clears it after the last file.
        ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_LAST_UPDATING, 1);
        LogoLogic.InitDownSize((UInt64)iTotalSize);
        ClientLog.Instance.Log("==> Begin super mini download, total size : " + iTotalSize.ToString());
        return true;
    }

    /// <summary>
    /// Each file reports back here. The param carries its size for the progress bar.
    /// </summary>
    void DownloadFullResCallback(bool bDownloadError, ParamData Param)
    {
        // After the first error, further callbacks are ignored, so completion is never signalled.
        if (m_UpdateError)
        {// 如果已经出错了，不用走下面的逻辑了
            return;
        }

        if (!bDownloadError)
        {
            LogoLogic.AddLoadedSizeByte(Param.iParam);
        }
        else
        {
            // One failed file stops the update. Queued files are never started.
            m_UpdateError = true;

            LogoLogic.ShowUpdateQuitOnly();
            return;
        }

        // A finished slot is refilled from the queue, so at most ten downloads run. Example: with
        // 25 files the queue empties after 15 completions, then the last 10 run down to 0.
        --m_iMiniDownCount;
        if (listMiniInfo.Count > 0)
        {
            ++m_iMiniDownCount;
            s_VersionCRC Version = listMiniInfo[0];
            listMiniInfo.RemoveAt(0);
            AssetLoader.DownloadAsset(Version.SzName,
                                      (AssetLoader.EAssetType)Version.AssetType,
                                      DownloadFullResCallback,
                                      new ParamData(Version.Size));
        }
        else if (m_iMiniDownCount <= 0)
        {
            // Only when the last download is done are the server version saved and the in-progress
            // flag cleared. DataManager is signalled the same way OnVersionLoadDone does when
            // nothing had to be downloaded.
            if (m_iServerCRCVersion > 0 && HasFullCRCList())
            {
                m_iLocalCRCVersion = m_iServerCRCVersion;
                ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_DATA_VERSION, "1.5.0.0");
                ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_CRC_VERSION, (int)m_iLocalCRCVersion);
                ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_LAST_CHECK_VERSION, 0);
            }

            ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_LAST_UPDATING, 0);
            DataManager.Instance.OnConfigLoadDone();
        }

        // Frees memory when the queue length is a multiple of ten. Once the queue is empty, this
        // runs on every remaining callback.
        if (listMiniInfo.Count % 10 == 0)
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }
    }
};
