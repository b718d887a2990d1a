/*
 * Where an asset comes from and where a downloaded one is kept. An asset is read from the save
 * folder when a current copy was downloaded there, from the install folder when the installed
 * copy is current, and from the resource server otherwise (ConfigUpdate.GetAssetLocate decides).
 * Each asset type has its own folder, named by AssetLoader.GetAssetTypeName, and files end in
 * ".bytes".
 */
using System.IO;
using UnityEngine;

public class AssetDownloader
{
    /// <summary>
    /// CreateAssetWWW resolves AUTO to INSTALL, SAVE_PATH or SERVER. FULL_PATH takes the default
    /// branch there, where the name itself is the URL.
    /// </summary>
    public enum EAssetLoadType
    {
        ASSET_LOAD_AUTO,
        ASSET_LOAD_INSTALL,
        ASSET_LOAD_SAVE_PATH,
        ASSET_LOAD_SERVER,
        ASSET_LOAD_FULL_PATH,
    }

    private const string FILE_EXT = ".bytes";

    /// <summary>
    /// Example: for a type whose name is "ui", this returns persistentDataPath + "/ui". The folder
    /// may not exist yet; SaveAssetToDisk creates it.
    /// </summary>
    public static string GetAssetDownloadSaveDirectory(AssetLoader.EAssetType Type)
    {
        AssetLoader.Init();
        return Application.persistentDataPath + "/" + AssetLoader.GetAssetTypeName(Type);
    }

    public static string GetAssetDownloadSavePath(string szName, AssetLoader.EAssetType Type)
    {
        return GetAssetDownloadSaveDirectory(Type) + "/" + szName + FILE_EXT;
    }

    public static string GetAssetDownloadWWWPath(string szName, AssetLoader.EAssetType Type)
    {
        return "file://" + GetAssetDownloadSavePath(szName, Type);
    }

    private static string GetAssetInstallWWWPath(string szName, AssetLoader.EAssetType Type)
    {
        AssetLoader.Init();
        return "file://" + Application.streamingAssetsPath + "/" + AssetLoader.GetAssetTypeName(Type) + "/" + szName + FILE_EXT;
    }

    private static string GetAssetServerURL(string szName, AssetLoader.EAssetType Type)
    {
        // User sounds and pictures come from the upload service's URL, not from the data folders
        // below.
        if (Type == AssetLoader.EAssetType.ASSET_USERSOUND || Type == AssetLoader.EAssetType.ASSET_USERPIC)
        {
            return ConfigUpdate.Instance.GetUploadDownURL(Type, szName);
        }

        // The folder depends on the platform: iPhone uses AssetBundlesiOS, Android uses
        // GlobalValue.AndroidDataFolder, and every other platform, the editor included, uses
        // AssetBundlesWeb.
        string szFolder = "AssetBundlesWeb";
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            szFolder = "AssetBundlesiOS";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            szFolder = GlobalValue.AndroidDataFolder;
        }
        return ConfigUpdate.Instance.DataDownURL + "/" + szFolder + "/" + AssetLoader.GetAssetTypeName(Type) + "/" + szName + FILE_EXT;
    }

    public static bool IsFileExistLocal(string szName, AssetLoader.EAssetType Type)
    {
        // A null or empty name counts as absent, without any lookup.
        if (string.IsNullOrEmpty(szName))
        {
            return false;
        }
        // Names of types below ASSET_DATA_MAX are matched in lower case; other types are looked up
        // as given.
        if ((int)Type < (int)AssetLoader.EAssetType.ASSET_DATA_MAX)
        {
            szName = szName.ToLower();
        }
        // A locate of 0 means the install copy and a value above 0 means the saved copy, as
        // CreateAssetWWW maps them, so both count as local. A negative value leaves only the
        // server.
        return ConfigUpdate.Instance.GetAssetLocate(szName, Type) >= 0;
    }

    public static bool NetworkConnectCanDown(AssetLoader.EAssetType Type)
    {
        // Type is not used: any reachable network allows a download.
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    /// <summary>
    /// Types whose downloads the caller writes to disk itself.
    /// </summary>
    public static bool IsSelfSaveFileAssetType(AssetLoader.EAssetType Type)
    {
        return Type == AssetLoader.EAssetType.ASSET_DOWNCONFIG ||
               Type == AssetLoader.EAssetType.ASSET_USERSOUND ||
               Type == AssetLoader.EAssetType.ASSET_USERPIC ||
               Type == AssetLoader.EAssetType.ASSET_CHATRECORD;
    }

    public static bool IsSelfSaveFileAssetType(AssetLoader.AssetDownloadInfo Info)
    {
        return IsSelfSaveFileAssetType(Info.AssetType);
    }

    public static bool SaveAssetToDisk(string szName, AssetLoader.EAssetType Type, byte[] bytes)
    {
        try
        {
            // CreateDirectory does nothing when the folder already exists, and an existing file is
            // overwritten.
            Directory.CreateDirectory(GetAssetDownloadSaveDirectory(Type));
            File.WriteAllBytes(GetAssetDownloadSavePath(szName, Type), bytes);
            return true;
        }
        catch (IOException e)
        {
            // Only IOException is caught and turned into false; other exceptions, such as
            // UnauthorizedAccessException, reach the caller.
            ClientLog.Instance.LogError("SaveAssetToDisk [" + szName + "] : " + e.Message);
        }
        return false;
    }

    /// <summary>
    /// Starts reading the asset; bDownload tells whether it comes over the network.
    /// </summary>
    public static WWW CreateAssetWWW(string szName, AssetLoader.EAssetType Type, EAssetLoadType LoadType, out bool bDownload)
    {
        bDownload = false;
        if (LoadType == EAssetLoadType.ASSET_LOAD_AUTO)
        {
            int iLocate = ConfigUpdate.Instance.GetAssetLocate(szName, Type);
            // Example: a locate of 2 loads from the save folder, 0 from the install folder and -1
            // from the server.
            LoadType = iLocate > 0 ? EAssetLoadType.ASSET_LOAD_SAVE_PATH :
                       (iLocate == 0 ? EAssetLoadType.ASSET_LOAD_INSTALL : EAssetLoadType.ASSET_LOAD_SERVER);
        }

        string szURL;
        switch (LoadType)
        {
            case EAssetLoadType.ASSET_LOAD_INSTALL:
                szURL = GetAssetInstallWWWPath(szName, Type);
                break;
            case EAssetLoadType.ASSET_LOAD_SAVE_PATH:
                szURL = GetAssetDownloadWWWPath(szName, Type);
                break;
            case EAssetLoadType.ASSET_LOAD_SERVER:
                szURL = GetAssetServerURL(szName, Type);
                // bDownload is true only for server and full-path loads; loads from local files
                // leave it false.
                bDownload = true;
                break;
            default:
                szURL = szName;
                bDownload = true;
                break;
        }
        // The request starts as soon as the WWW is constructed.
        return new WWW(szURL);
    }
}
