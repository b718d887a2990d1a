/*
 * Passes music requests straight to AssetLoader under the music asset type, either as bundles or
 * as WWW loads, with no separate download step. Names that are null, empty or "0" are refused with
 * false. Any other name returns true without waiting for the load.
 */
using UnityEngine;


public static class MusicAssetMgr
{
    /// <summary>
    /// 加载特定的资源
    /// </summary>
    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback CallBack, ParamData paramData)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_MUSIC, CallBack, paramData);
        return true;
    }

    /// <summary>
    /// Same as the overload above, with a download progress callback passed through.
    /// </summary>
    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback CallBack, AssetLoader.AssetDownloadProgress DownProgress, ParamData paramData)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_MUSIC, CallBack, DownProgress, paramData);
        return true;
    }

    /// <summary>
    /// The WWW form takes an AssetLoadCallback2 and passes no progress callback.
    /// </summary>
    public static bool LoadWWW(string szName, AssetLoader.AssetLoadCallback2 CallBack, ParamData paramData)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.LoadWWW(szName, AssetLoader.EAssetType.ASSET_MUSIC, CallBack, null, paramData);
        return true;
    }

    public static bool LoadWWW(string szName, AssetLoader.AssetLoadCallback2 CallBack, AssetLoader.AssetDownloadProgress DownProgress, ParamData paramData)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.LoadWWW(szName, AssetLoader.EAssetType.ASSET_MUSIC, CallBack, DownProgress, paramData);
        return true;
    }

    public static bool DeleteAsset(string strName, bool bFlag)
    {
        if (strName == null || strName.Equals(string.Empty) || strName.Equals("0"))
        {
            return false;
        }

        // Releases by name through AssetInfoMgr and returns its result.
        bool bResult = AssetInfoMgr.Instance.DecRefCount(strName,bFlag);
        return bResult;
    }

    public static void DeleteAsset(AssetBundle ToDelete, bool unloadAllLoadedObjects)
    {
        // Unlike the name overload, this checks nothing and discards the result of DecRefCount.
        AssetInfoMgr.Instance.DecRefCount(ToDelete, unloadAllLoadedObjects);
    }
}
